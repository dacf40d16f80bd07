/*
 * Packet 418 that names a script id and function, then writes a byte 2, an int 16 and the line
 * number from the constructor. The script id and function name are public and can be changed after
 * construction.
 */
using System;

namespace tlbb.Entity.Game.Request
{
	public class CGExecuteScript_ChangeLine : Super.GAbsPack
	{
		public int mScriptID = 401000;
		public string mFunName = "TransmitFunc";
		public int line = 1;

		public CGExecuteScript_ChangeLine(int line)
		{
			this.line = line;
		}
		public override byte[] GetPackContent()
		{
			WriteInt(mScriptID);
			WriteStringByte(mFunName);
			WriteByte(2);
			WriteInt(16);
			WriteInt(line);
			return base.GetPackContent();
		}
		public override UInt16 GetPackId()
		{
			return 418;
		}

	}
}

/*
 * Builds packet 205 for a scene change: the source scene id and destination scene id as shorts,
 * then a fixed run of seven bytes that no field or argument controls.
 */
using System;

namespace tlbb.Entity.Game.Request
{
	public class CGAskChangeScene : Super.GAbsPack
	{
		public short mSourSceneID;
		public short mDestSceneID;




		public CGAskChangeScene(short mSourSceneID, short mDestSceneID)
		{
			this.mSourSceneID = mSourSceneID;
			this.mDestSceneID = mDestSceneID;
		}

		public override byte[] GetPackContent()
		{
			WriteShort(mSourSceneID);
			WriteShort(mDestSceneID);
			WriteByte(0x80);
			WriteByte(0x80);
			WriteByte(0x00);
			WriteByte(0x00);
			WriteByte(0x00);
			WriteByte(0x00);
			WriteByte(0x80);
			return base.GetPackContent();
		}

		public override UInt16 GetPackId()
		{
			return 205;
		}


	}
}

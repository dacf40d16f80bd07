/*
 * Packet 365 carrying an object id as an int, followed by a one-byte type that is 3 unless the
 * caller changes it.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGCharAskBaseAttrib : Super.GAbsPack
    {
        public int m_ObjID;
        public byte m_nType = 3;

        public override byte[] GetPackContent()
        {
            WriteInt(m_ObjID);
            WriteByte(m_nType);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 365;
        }
    }
}

/*
 * Guild packet 746 with sub-type CG_GUILDINVITE, which is 29 when cast to byte. It is followed by
 * the serial, the sender's object id, a name-size byte and the target guid.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    /// <summary>
    /// 邀请加入帮派
    /// </summary>
    public class CGGuild_CGW_INVITE : Super.GAbsPack
    {
        public Response.PACKET_TYPE m_PacketType = Response.PACKET_TYPE.CG_GUILDINVITE;
        public UInt32 m_Serial;
        public Int32 m_SrcObjID;
        private byte m_DestNameSize = 0;
        public UInt64 m_DestGUID;

        public override byte[] GetPackContent()
        {
            WriteByte((byte)m_PacketType);
            WriteUInt(m_Serial);
            WriteInt(m_SrcObjID);
            // m_DestNameSize is private and never assigned, so this byte is always 0, and no name
            // bytes are written after it.
            WriteByte(m_DestNameSize);
            WriteGUID(m_DestGUID);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 746;
        }
    }
}

/*
 * Guild packet 746 with sub-type CG_EXPEL, which is 7 when cast to byte. It is followed by the
 * serial and the guid of the member to expel.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGGuild_CGW_EXPEL : Super.GAbsPack
    {
        public Response.PACKET_TYPE m_PacketType = Response.PACKET_TYPE.CG_EXPEL;
        public UInt32 m_Serial;
        public UInt64 m_DestGUID;

        public override byte[] GetPackContent()
        {
            WriteByte((byte)m_PacketType);
            WriteUInt(m_Serial);
            WriteGUID(m_DestGUID);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 746;
        }
    }
}

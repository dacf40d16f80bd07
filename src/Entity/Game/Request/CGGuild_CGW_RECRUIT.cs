/*
 * Guild packet 746 with sub-type CG_RECRUIT, which is 6 when cast to byte. It is followed by the
 * serial and the target guid, the same layout as CGGuild_CGW_EXPEL apart from the sub-type byte.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    /// <summary>
    /// 推荐加入帮派
    /// </summary>
    public class CGGuild_CGW_RECRUIT : Super.GAbsPack
    {
        public Response.PACKET_TYPE m_PacketType = Response.PACKET_TYPE.CG_RECRUIT;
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

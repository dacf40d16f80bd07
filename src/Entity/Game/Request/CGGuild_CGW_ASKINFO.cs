/*
 * Guild packet 746. The first byte is the sub-type CG_ASKINFO, cast to byte as 3, and it is
 * followed by the serial, the guild id, the ASKINFO_TYPE code and the on-login byte. Every
 * CGGuild_CGW packet shares id 746 and is told apart by that first byte.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGGuild_CGW_ASKINFO : Super.GAbsPack
    {
        public Response.PACKET_TYPE m_PacketType = Response.PACKET_TYPE.CG_ASKINFO;
        public UInt32 m_Serial;
        public Int16 m_GuildID;
        public ASKINFO_TYPE m_Type;
        public byte m_IsOnLogin;

        public override byte[] GetPackContent()
        {
            WriteByte((byte)m_PacketType);
            WriteUInt(m_Serial);
            WriteShort(m_GuildID);
            WriteByte((byte)m_Type);
            WriteByte(m_IsOnLogin);
            return base.GetPackContent();
        }
        public override UInt16 GetPackId()
        {
            return 746;
        }
    }
}

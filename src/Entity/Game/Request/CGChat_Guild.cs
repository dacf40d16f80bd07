/*
 * Guild chat under packet id 469, the same id as CGChat. It writes the type, time, message and
 * loudspeaker name in the same order as CGChat. It then writes the guild id and the at-all int,
 * which defaults to -1, and seven fixed bytes, one more than CGChat sends.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    // 社团聊天
    public class CGChat_Guild : Super.GAbsPack
    {
        public byte m_ChatType = 6; // 聊天类型 6 社团 8 国
        public UInt32 m_DClientTime; // 客户端TICK
        public string m_Contex = string.Empty; // 聊天内容
        public string m_ActTargetName = string.Empty; // 大喇叭目标名称
        public Int16 m_GuildID; // 社团ID
        public int m_atAllType = -1; // 艾特全体


        public Byte[] unkBytes = new byte[] { 0x00, 0x00, 0x01, 0x00, 0x00,0x00, 0x81 };
        public override byte[] GetPackContent()
        {
            WriteByte(m_ChatType);

            // The remainder modulo ticks per minute, divided by ticks per second, leaves the
            // second of the current minute. For example, 09:15:42.3 gives 42. Whatever the field
            // held before is replaced on each build.
            TimeSpan ts = DateTime.Now - DateTime.Parse("1970-1-1");
            m_DClientTime = (UInt32)((ts.Ticks % TimeSpan.TicksPerMinute) / TimeSpan.TicksPerSecond);
            WriteUInt(m_DClientTime);

            WriteStringVarInt(m_Contex);
            WriteStringByte(m_ActTargetName);

            WriteShort(m_GuildID);
            WriteInt(m_atAllType);

            WriteBytes(unkBytes);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 469;
        }
    }
}

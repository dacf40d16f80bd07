/*
 * Builds chat packet 469 in a fixed order: the chat type, a time value recomputed on every build,
 * the message, two names, the target's guid, zone, sect id and level, and then six fixed trailing
 * bytes. CGChat_Guild uses the same id 469 and the same opening fields. After the two strings it
 * writes guild fields in place of the target block, so the bytes that follow the strings decide
 * which layout is meant.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGChat : Super.GAbsPack
    {
        public byte m_ChatType = 3; // 聊天类型
        public UInt32 m_DClientTime; // 客户端TICK
        public string m_Contex = string.Empty; // 聊天内容
        public string m_ActTargetName = string.Empty; // 大喇叭目标名称
        public string m_TargetName = string.Empty; // 密聊目标名称
        public UInt64 m_TargetGuid; // 私聊目标GUID
        public Int16 m_TargetZoneWorldID; // 目标服务器ID
        public Int32 m_TargetMenpaiID; // 目标门派
        public Int32 m_TargetLevel; // 目标等级
        /// <summary>
        /// These bytes are appended after every field. They are public and can be replaced; no
        /// length check is made.
        /// </summary>
        public Byte[] unkBytes = new byte[] {0x00,0x00,0x00,0x00,0x00,0x81 };
        public override byte[] GetPackContent()
        {
            WriteByte(m_ChatType);

            // Sends the seconds within the current local minute, 0 to 59, so 12:34:56.7 gives 56.
            // Any preset value is overwritten.
            TimeSpan ts = DateTime.Now - DateTime.Parse("1970-1-1");
            m_DClientTime = (UInt32)((ts.Ticks % TimeSpan.TicksPerMinute) / TimeSpan.TicksPerSecond);
            WriteUInt(m_DClientTime);

            // The message goes through WriteStringVarInt, while both names go through
            // WriteStringByte, so the two kinds of string are encoded by different writers.
            WriteStringVarInt(m_Contex);
            WriteStringByte(m_ActTargetName);
            WriteStringByte(m_TargetName);
            WriteGUID(m_TargetGuid);
            WriteShort(m_TargetZoneWorldID);
            WriteInt(m_TargetMenpaiID);
            WriteInt(m_TargetLevel);
            WriteBytes(unkBytes);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 469;
        }
    }
}

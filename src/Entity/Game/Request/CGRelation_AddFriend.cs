/*
 * Packet 333 fixed to relation type 4. It writes type byte 4 and a zero int, then the target guid,
 * the world id and the name, and ends with bytes 0xC and 0x0. This matches CGRelation built with
 * mType 4 and mFrom 0, since 12 equals 0xC.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGRelation_AddFriend : Super.GAbsPack
    {
        public ulong mTargetGuid; // 目标GUID/MPID
        public short mTargetZoneWorldID; // 目标服务器
        public string mTargetName; // 昵称

        public override byte[] GetPackContent()
        {
            WriteByte(0x4);
            WriteInt(0x00000000);
            WriteGUID(mTargetGuid);
            WriteShort(mTargetZoneWorldID);
            WriteStringByte(mTargetName);
            WriteByte(0xC);
            WriteByte(0x0);
            return base.GetPackContent();
        }
        public override UInt16 GetPackId()
        {
            return 333;
        }
    }
}

/*
 * Packet 333, where a type byte and the mFrom int form a common header, and mType then picks the
 * rest. Type 3 adds the guid, world id and sign byte. Type 4 adds the guid, world id, name and two
 * fixed bytes. Type 9 adds only the guid and world id. Any other type sends just the header. With
 * mFrom 0, type 4 produces the same bytes as CGRelation_AddFriend.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGRelation : Super.GAbsPack
    {
        public Int32 mFrom;
        public UInt64 mTargetGUID;
        public Int16 mTargetWorldID;
        public string mTargetName;

        public byte mType = 3;
        public byte mSign = 5;


        /// <summary>
        /// The constructor does not set mTargetName. Assign it before building a type 4 packet,
        /// because only that type writes the name.
        /// </summary>
        public CGRelation(UInt64 mTargetGUID, Int16 mTargetWorldID, byte mType = 3, Int32 mFrom = 0, byte mSign = 5)
        {
            this.mTargetGUID = mTargetGUID;
            this.mTargetWorldID = mTargetWorldID;
            this.mType = mType;
            this.mFrom = mFrom;
            this.mSign = mSign;
        }

        public override byte[] GetPackContent()
        {
            WriteByte(mType);
            WriteInt(mFrom);

            // 发送动作表情
            if (mType == 3)
            {
                WriteGUID(mTargetGUID);
                WriteShort(mTargetWorldID);
                // mSign, which defaults to 5, is written only for type 3.
                WriteByte(mSign);
            }

            //加入好友
            if (mType == 4)
            {
                WriteGUID(mTargetGUID);
                WriteShort(mTargetWorldID);
                WriteStringByte(mTargetName);
                WriteByte(12);
                WriteByte(0);
            }

            // 查看装备
            if (mType == 9)
            {
                WriteGUID(mTargetGUID);
                WriteShort(mTargetWorldID);
            }

            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 333;
        }

    }
}

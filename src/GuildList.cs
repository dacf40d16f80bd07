using System;
using System.Collections.Generic;
using System.Text;
using tlbb.Entity.Game.Response;

namespace tlbb
{
    class MemberInfo:AbsPacket
    {
        public string name;
        public byte[] guid;
        public byte inOfOffLine;
        public byte Job;
        public override int get_PacketID()
        {
            return -1;
        }

        /// <summary>
        /// Fixed layout per member. Every field must be read, even unused ones, because varint
        /// fields vary in length and the next member starts where this one ends.
        /// </summary>
        public void readStream(byte[] buf, ref int index)
        {
            // The 30-byte name keeps its zero padding, which intoList trims.
            name = System.Text.Encoding.Default.GetString(readStringByLen(buf, 30, ref index));

            guid = readGuid(buf, ref index);

            readByte(buf, ref index);   // 01
            readByte(buf, ref index);   // 00

            readInt(buf, ref index);     // 持有贡献度
            readInt(buf, ref index);     // 总贡献度
            readInt(buf, ref index);     // 历史帮贡
            readInt(buf, ref index);
            readInt(buf, ref index);     // 等级(数量)

            readInt(buf, ref index);     // 忠诚度

            inOfOffLine = readByte(buf, ref index); // 01/00 成员 上/线 离线

            Job = readByte(buf, ref index);    // 0x0a 08 04 03 帮主 长老 精英 帮众

            readByte(buf, ref index);    // 00或点

            readInt(buf, ref index);
            readInt(buf, ref index);
            readInt(buf, ref index);
            readByte(buf, ref index);
            readByte(buf, ref index);
            readInt(buf, ref index);

            readStringByLen(buf, 30, ref index);

            readInt(buf, ref index);
            readInt(buf, ref index);
            readInt(buf, ref index);

            readInt(buf, ref index);
            readByte(buf, ref index);
        }
    }

    class RetGuild:AbsPacket
    {
        public short maxCount = 150;

        public short memCount;

        public byte type;   // 0x57

        public static int m_Serial;

        public MemberInfo[] mf;

        /// <summary>
        /// Returns null for any type other than GC_MEMBER_LIST. Otherwise m_Serial is refreshed
        /// from the packet, and later guild requests increment it.
        /// </summary>
        public List<GameMgr.GuildMemberInfo> readStream(byte[] buf)
        {
            int index = 0;
            type = readByte(buf, ref index);

            if(type != (byte)PACKET_TYPE.GC_MEMBER_LIST)
            {
                return null;
            }

            

            m_Serial = BytesConvertInt(readInt(buf, ref index));

            readUint16(buf, ref index);     // 帮派id
            memCount = readUint16(buf, ref index);

            maxCount = readUint16(buf, ref index);

            readByte(buf, ref index);
            readByte(buf, ref index);

            // The three fixed string blocks take 0x66 + 0x18 + 0x20 = 158 bytes.
            readStringByLen(buf, 0x66, ref index);  // 帮贡/帮派宗旨/帮派公告

            readStringByLen(buf, 0x18, ref index);  // 帮派名

            readStringByLen(buf, 0x20, ref index); // 帮主名

            readInt(buf, ref index);
            readInt(buf, ref index);    // 帮派名声

            readByte(buf, ref index);
            readByte(buf, ref index);

            // A memCount above 0x7FFF reads as negative, and creating the array then throws.
            mf = new MemberInfo[memCount];

            for(int i = 0;i < memCount;i++)
            {
                mf[i] = new MemberInfo();
                mf[i].readStream(buf, ref index);
            }

            return intoList(mf);
        } 

        public List<GameMgr.GuildMemberInfo> intoList(MemberInfo[] mi)
        {
            List<GameMgr.GuildMemberInfo> list = new List<GameMgr.GuildMemberInfo>();

            foreach(MemberInfo m in mi)
            {
                // The guid is read as a UInt64 in host byte order.
                GameMgr.GuildMemberInfo item = new GameMgr.GuildMemberInfo(BitConverter.ToUInt64(m.guid, 0), m.name.Trim('\0'));

                list.Add(item);

                item.inOfOffLine = m.inOfOffLine == 0x00 ? "离线" : "在线";

                // 0x0A and 0x09 are the roles marked as whitelisted. Unknown codes show as a
                // decimal number, so 0x05 becomes "5".
                switch (m.Job)
                {
                    case 0x03:
                        item.job = "帮众";
                        break;

                    case 0x0A:
                        item.job = "帮主";
                        item.isWhite = "白名单";
                        break;

                    case 0x04:
                        item.job = "精英";
                        break;

                    case 0x08:
                        item.job = "长老";
                        break;

                    case 0x09:
                        item.job = "副帮主";
                        item.isWhite = "白名单";
                        break;

                    case 0x01:
                        item.job = "申请加入";
                       
                        break;

                    default:
                        
                        item.job = m.Job + "";
                        break;
                }
            }

            return list;
        }

        public override int get_PacketID()
        {
            return -1;
        }
    }
}

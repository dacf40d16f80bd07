/*
 * Base of every request packet. A subclass's GetPackContent appends its fields through these
 * writers into one MemoryStream and returns the bytes. Fixed-width numbers use BitConverter's byte
 * order. Integers without a fixed width are 7-bit varints, plain or zigzag. Strings are either
 * fixed-width fields or length-prefixed with a trailing zero.
 */
using System;
using System.IO;
using System.Text;

namespace tlbb.Entity.Super
{
    // 请求包的基类: 子类在 GetPackContent 里按顺序写入各字段
    public abstract class GAbsPack
    {
        /// <summary>
        /// Holds the body across writer calls; every writer appends at the end, so field order on
        /// the wire is call order.
        /// </summary>
        protected MemoryStream ms = new MemoryStream();

        public abstract UInt16 GetPackId();

        // 返回目前写入的包体
        public virtual byte[] GetPackContent()
        {
            return ms.ToArray();
        }

        public void WriteByte(byte value)
        {
            ms.WriteByte(value);
        }

        public void WriteBytes(byte[] buf)
        {
            ms.Write(buf, 0, buf.Length);
        }

        public void WriteShort(Int16 value)
        {
            WriteBytes(BitConverter.GetBytes(value));
        }

        public void WriteUShort(UInt16 value)
        {
            WriteBytes(BitConverter.GetBytes(value));
        }

        public void WriteFloat(float value)
        {
            WriteBytes(BitConverter.GetBytes(value));
        }

        public void WriteGUID(UInt64 value)
        {
            WriteBytes(BitConverter.GetBytes(value));
        }

        // 每次7位, 低位在前, 最后一个字节置 0x80
        public void WriteUInt(UInt32 value)
        {
            do
            {
                byte curByte = (byte)(value & 0x7f);
                value >>= 7;
                // Worked example: 300 goes out as 0x2C and then 0x82, low 7 bits first. The top
                // bit marks the last byte, not a following one, and GResPack.ReadInt relies on
                // this when it stops.
                WriteByte(value == 0 ? (byte)(curByte | 0x80) : curByte);
            } while (value != 0);
        }

        // zigzag 后按 WriteUInt 写入
        public void WriteInt(Int32 value)
        {
            // value >> 31 is 0 or -1, so 0, -1, 1, -2 map to 0, 1, 2, 3; 5 becomes 10 (0x8A) and
            // -65 becomes 129 (0x01 0x81).
            WriteUInt((UInt32)((value << 1) ^ (value >> 31)));
        }

        // 定长字段, 见 TLString.ToCharArray
        public void WriteString(string str, int len)
        {
            WriteBytes(TLString.ToCharArray(str, len));
        }

        // 一个字节的长度(含结尾 0x00) + 字符串 + 0x00
        public void WriteStringByte(string str)
        {
            byte[] buf = Encoding.Default.GetBytes(str);
            WriteByte((byte)(buf.Length + 1));
            WriteBytes(buf);
            WriteByte(0x00);
        }

        // WriteInt 的长度(含结尾 0x00) + 字符串 + 0x00
        public void WriteStringVarInt(string str)
        {
            byte[] buf = Encoding.Default.GetBytes(str);
            // For "hi" the length is 3, zigzagged to 6, so the bytes are 0x86 'h' 'i' 0x00, as the
            // chat tests expect.
            WriteInt(buf.Length + 1);
            WriteBytes(buf);
            WriteByte(0x00);
        }
    }
}

/*
 * Base of every reply packet. A subclass's Read walks one byte array with a shared ref index, and
 * each reader takes its value at index and moves index past it. The readers undo GAbsPack's
 * encodings, so a field written with WriteInt reads back with ReadInt.
 */
using System;
using System.Text;

namespace tlbb.Entity.Super
{
    // 回复包的基类: 读取方法与 GAbsPack 的写入方法对应
    public abstract class GResPack
    {
        public abstract void Read(byte[] content, ref int index);

        public byte ReadByte(byte[] content, ref int index)
        {
            return content[index++];
        }

        public short ReadShort(byte[] content, ref int index)
        {
            short ret = BitConverter.ToInt16(content, index);
            index += 2;
            return ret;
        }

        // zigzag 的变长整数
        public int ReadInt(byte[] content, ref int index)
        {
            UInt32 value = 0;
            int shift = 0;
            byte curByte;
            do
            {
                curByte = content[index++];
                value |= (UInt32)(curByte & 0x7f) << shift;
                shift += 7;
            } while (curByte < 0x80);

            // Example: 0x01 0x81 collects 1 | 1 << 7 = 129; 129 >> 1 is 64, and the set low bit
            // XORs it with -1, giving -65.
            return (int)(value >> 1) ^ -(int)(value & 1);
        }

        // 定长字段: 取第一个 0x00 之前的文字, index 移到字段之后
        public string ReadString(byte[] content, ref int index, int len)
        {
            int end = Array.IndexOf(content, (byte)0x00, index, len);
            if (end < 0)
            {
                end = index + len;
            }

            string ret = Encoding.Default.GetString(content, index, end - index);
            // The index moves by the whole field even when the text ends early, so a 30-byte name
            // field holding "hero" still advances 30 bytes.
            index += len;
            return ret;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace tlbb
{
    public class AbsUtil:AbsPacket
    {
        public override int get_PacketID()
        {
            return -7;
        }

        
    }

    /// <summary>
    /// Base of all packets. The body builds up in ms, and each reader advances index past the bytes
    /// it consumed.
    /// </summary>
    public abstract class AbsPacket
    {
        public abstract int get_PacketID();

        protected MemoryStream ms = new MemoryStream();

        /// <summary>
        /// GetBuffer returns the whole internal buffer, which can be longer than what was written.
        /// Only the first DataLen bytes are packet data.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return ms.GetBuffer();
            }
        }

        public int DataLen
        {
            get
            {
                return (int)ms.Position;
            }
        }

        // 0x00 结尾的字符串
        public void WriteString(string str, int Writelen = 0x40)
        {
            // ToCharArray returns null when the string plus its terminator exceeds Writelen, and
            // this write then throws.
            byte[] buf = TLString.ToCharArray(str, Writelen);
            ms.Write(buf, 0, buf.Length);
        }

        // 按长度读取的字符串
        public byte[] readStringByLen(byte[] buf, int len, ref int index)
        {
            byte[] reBuf = new byte[len];

            Array.Copy(buf, index, reBuf, 0, len);
            index += len;

            return reBuf;
        }

        // 0x00 结尾的字符串
        // index 会指向结尾的 0x00
        public string readString(byte[] buf, ref int index)
        {
            List<byte> list = new List<byte>();

            while(index < buf.Length)
            {
                if (buf[index] == 0)
                {
                    break;
                }
                else
                {
                    list.Add(buf[index]);
                }

                index++;
            }

            byte[] rebuf = list.ToArray();

            return System.Text.Encoding.Default.GetString(rebuf);
        }

        // 获取guid
        public byte[] readGuid(byte[] buf, ref int index)
        {
            byte[] reBuf = new byte[8];

            Array.Copy(buf, index, reBuf, 0, 8);
            index += 8;
            return reBuf;
        }

        /// <summary>
        /// Copies bytes up to and including the first one with the high bit set, which ends the
        /// value.
        /// </summary>
        public byte[] readInt(byte[] buf, ref int index)
        {
            List<byte> list = new List<byte>();
            do
            {
                list.Add(buf[index]);
            } while (buf[index++] < 0x80);

            return list.ToArray();
        }

        public byte readByte(byte[] buf, ref int index)
        {
            return buf[index++];
        }

        

        /// <summary>
        /// Little-endian, so bytes 0x34 0x12 give 0x1234. Values above 0x7FFF come out negative.
        /// </summary>
        public short readUint16(byte[] buf, ref int index)
        {
            short ret = (short)((buf[index + 1] << 8) | buf[index]);

            index += 2;

            return ret;
        }

        // 返回指定字节在指定字节数组中 最早出现的位置(没有就返回-1)
        public int getBytesIndex(byte[] sourceBytes, byte[] dstBytes)
        {
            // An empty dstBytes matches at 0. One longer than sourceBytes gives -1.
            for(int i = 0;i <= sourceBytes.Length - dstBytes.Length;i++)
            {
                int j = 0;
                for(;j < dstBytes.Length;j++)
                {
                    if (dstBytes[j] != sourceBytes[i + j])
                    {
                        break;
                    } 
                }

                if(j == dstBytes.Length)
                {
                    return i;
                }

            }

            return -1;
        }

        /// <summary>
        /// Inverse of IntConvertBytes: 0x05 0x81 decodes to 5 + (1 &lt;&lt; 7) = 133.
        /// </summary>
        public int BytesConvertInt(byte[] buf)
        {
            int index = 0;
            int ret = 0;

            do
            {
                ret += ((buf[index] & 0x7f) << (7 * index));

                if (index >= buf.Length)
                {
                    // 超出数组范围break
                    break;
                }
            } while (buf[index++] <= 0x7f);

            return ret;
        }

        /// <summary>
        /// Seven bits per byte, lowest first, and the high bit marks the last byte rather than a
        /// continuation. 133 gives 0x05 0x81 and 0 gives 0x80. beInt must be non-negative, since
        /// the loop ends only when the shifted value reaches zero.
        /// </summary>
        public byte[] IntConvertBytes(int beInt)
        {
            MemoryStream ms = new MemoryStream();

            int tmp = beInt;

            int result = 0x00;

            do
            {
                byte curByte = (byte)(tmp & 0x7f);
                tmp >>= 7;

                if (tmp != 0)
                {
                    result = tmp;
                    ms.WriteByte((byte)(curByte & 0x7f));
                }
                else
                {
                    result = 0;
                    ms.WriteByte((byte)(curByte | 0x80));
                }

                tmp = result;

            } while (result != 0x00);

            byte[] buf = new byte[ms.Position];

            Array.Copy(ms.GetBuffer(), 0, buf, 0, ms.Position);


            return buf;
        }

        





    }

    
}

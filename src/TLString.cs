using System;
using System.Text;
using System.IO;

namespace tlbb
{
    class TLString
    {
        /// <summary>
        /// Pads to exactly resultlen with a 0x00 terminator, then 0xff bytes, so "ab" with 5 gives
        /// 61 62 00 FF FF. Returns null when the string and terminator don't fit.
        /// </summary>
        public static byte[] ToCharArray(string str, int resultlen)
        {
            // 缓冲数组大小 大于 字符串实际大??
            byte[] buf = System.Text.Encoding.Default.GetBytes(str);
            MemoryStream ms = new MemoryStream();

            ms.Write(buf, 0, buf.Length);
            ms.WriteByte(0x00);
            int len = resultlen - buf.Length - 0x01;
            if(len >= 0)
            {
                // 以0xff(-1)填充空??
                for(int i = 0;i < len;i++)
                {
                    ms.WriteByte(0xff);
                }

                byte[] reBuf = new byte[resultlen];

                Array.Copy(ms.GetBuffer(), 0, reBuf, 0, resultlen);

                return reBuf;
            }
            else
            {
                return null;

            }
           
        }


    }
}

using System;
using System.IO;

namespace tlbb
{
    public abstract class AbsRequestPacket:AbsPacket
    {
        /// <summary>
        /// Each dot-separated part is doubled and encoded by IntConvertBytes, so "1.2" gives 0x82
        /// 0x84. A non-numeric part throws.
        /// </summary>
        public byte[] getClientVersion(string version)
        {
            string[] arr = version.Split('.');

            MemoryStream ms = new MemoryStream();

            byte[] buf = null;
            for(int i = 0;i < arr.Length;i++)
            {
                buf = IntConvertBytes(int.Parse(arr[i]) * 0x02);
                ms.Write(buf, 0, buf.Length);
            }

            buf = new byte[ms.Position];

            Array.Copy(ms.GetBuffer(), 0, buf, 0, buf.Length);

            return buf;
        }
    }
}

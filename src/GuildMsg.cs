using System;
using System.IO;
using System.Text;

namespace tlbb
{
    class GuildMsg:AbsRequestPacket
    {
        public byte type = 0x06;
        public byte[] wei = new byte[] { 0x01, 0x00, 0x11, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x81 };
        public Random rd = new Random();
        /// <summary>
        /// The length is doubled, then encoded as IntConvertBytes does, so 6 gives 0x8C and 100
        /// gives 0x48 0x81.
        /// </summary>
        public byte[] JsMsgLen(int len)
        {
            MemoryStream ms = new MemoryStream();

            len *= 2;
            while (true)
            {
                if (len < 0x80)
                {
                    ms.WriteByte((byte)(len | 128));
                    break;
                }

                ms.WriteByte((byte)(len & 0x7f));
                len >>= 7;

            }

           

            byte[] buf = new byte[ms.Position];

            Array.Copy(ms.GetBuffer(), 0, buf, 0, ms.Position);
            return buf;
        }


        public void writeStream(string msg)
        {
            // The second byte is random in 0x81..0xBF, because Next excludes its upper bound.
            ms.Write(new byte[] { type, (byte)rd.Next(0x81, 0xc0) }, 0, 0x02);

            byte[] buf = System.Text.Encoding.Default.GetBytes(msg);

            // The length counts the terminator. WriteString gets exactly that length, so no 0xff
            // padding follows.
            byte[] JslenBuf = JsMsgLen(buf.Length + 1);

            ms.Write(JslenBuf, 0, JslenBuf.Length);

            WriteString(msg, buf.Length + 1);

            ms.Write(wei, 0, wei.Length);
        }

       

        public override int get_PacketID()
        {
            return 469;
        }
    }
}

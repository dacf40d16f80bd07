using System;
using System.Text;

namespace tlbb
{
    class ExpelGuildMember : AbsRequestPacket
    {
        public byte type = 0x07;
        public void WriteStream(UInt64 id)
        {

            lock (GameLogic.sObj)
            {
                ms.WriteByte(type);

                byte[] body = IntConvertBytes(RetGuild.m_Serial++);

                ms.Write(body, 0, body.Length);

                body = BitConverter.GetBytes(id);

                ms.Write(body, 0, 8);
            }
        }

        public override int get_PacketID()
        {
            return 746;
        }
    }
}

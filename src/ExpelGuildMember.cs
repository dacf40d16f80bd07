using System;
using System.Text;
using tlbb.Entity.Game.Response;

namespace tlbb
{
    class ExpelGuildMember : AbsRequestPacket
    {
        public byte type = (byte)PACKET_TYPE.CG_EXPEL;
        public void WriteStream(UInt64 id)
        {

            // Same layout as AgreeGuildMember: the type byte, the next serial from the last member
            // list, then the 8-byte id.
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

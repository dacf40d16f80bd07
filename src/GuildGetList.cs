using tlbb.Entity.Game.Response;

namespace tlbb
{
    class GuildGetList:AbsRequestPacket
    {
        public byte type = (byte)PACKET_TYPE.CG_ASKINFO;

        public void writeStream()
        {
            ms.WriteByte(type);

            ms.Write(new byte[] { 0x5A, 0x81 }, 0, 0x02);

            ms.Write(new byte[] { 0x52, 0x00, 0x00, 0x00 }, 0, 0x04);
        }

        public override int get_PacketID()
        {
            // Shares ID 746 with the other guild packets. The leading type byte tells them apart.
            return 746;
        }
    }
}

namespace tlbb
{
    class AskPlayerInfo:AbsRequestPacket
    {
        public byte[] ObjId = new byte[4];
        public byte type = 0x03;
        public int len = 0x00;

        public AskPlayerInfo(int len)
        {
            this.len = len;
        }

        public void WriteStream()
        {
            // Only the first len bytes go out. A len above the 4-byte ObjId makes this write
            // throw.
            ms.Write(ObjId, 0, len);
            ms.WriteByte(type);
        }

        public override int get_PacketID()
        {
            return 365;
        }
    }
}

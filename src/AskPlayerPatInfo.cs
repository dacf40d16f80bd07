namespace tlbb
{
    class AskPlayerPatInfo:AbsRequestPacket
    {
        public byte[] ObjId = new byte[3];

        public int len = 0x00;

        public AskPlayerPatInfo(int len)
        {
            this.len = len;
        }

        public void WriteStream()
        {
            // Writes only the first len bytes of ObjId, so len must not exceed 3.
            ms.Write(ObjId, 0, len);
        }

        public override int get_PacketID()
        {
            return 547;
        }
    }
}

namespace tlbb
{
    class CGAskChangeScene:AbsRequestPacket
    {
        public byte[] wei = new byte[] { 0x80,0x80,0x00, 0x00,0x00,0x00, 0x80};


        public void WriteStream(int sourceLine, int dstLine)
        {
            if(sourceLine == 0x01)
            {
                ms.Write(new byte[] { 0x01, 0x00 }, 0, 0x02);
            }
            else
            {
                ms.Write(new byte[] { (byte)(sourceLine + 79), 0x02 }, 0, 0x02);
            }

            if (dstLine == 0x01)
            {
                ms.Write(new byte[] { 0x01, 0x00 }, 0, 0x02);
            }
            else
            {
                byte value = (byte)(dstLine + 79);
                ms.Write(new byte[] { value, 0x02 }, 0, 0x02);
            }

            // Static, so it holds the last destination requested by any instance.
            CGAskChangeScene.dstLine = dstLine;

            ms.Write(wei, 0, wei.Length);

        }

        public static int dstLine = 0x01;

        public override int get_PacketID()
        {
            return 205;
        }
    }
}

namespace tlbb
{
    class CGEnterScen:AbsRequestPacket
    {
        public static int currentLine = 1;
        public static byte[] enterKey = new byte[8];
        public byte[] head = new byte[] { 0x01, 0x00, 0x01 };
        public byte[] wei = new byte[] { 0xbc,0xff, 0xff};

        public void WriteStream()
        {
            ms.Write(head, 0, head.Length);

           

            // enterKey is static and shared by all instances.
            ms.Write(enterKey, 0, enterKey.Length);

            ms.Write(wei, 0, wei.Length);
        }

        public void writeNewLine(int line)
        {
            if(line != 1)
            {
                byte value = (byte)(line + 79);

                head = new byte[] { value, 0x02, 0x01 };
            }

            WriteStream();

        }

        public override int get_PacketID()
        {
            return 722;
        }
    }
}

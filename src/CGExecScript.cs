namespace tlbb
{
    class CGExecScript:AbsRequestPacket
    {
        public byte[] body = new byte[0x13] { 
            0x50, 0x79, 0xb0, 0x0d, 0x54, 0x72, 0x61, 0x6e, 0x73, 
            0x6d, 0x69, 0x74, 0x46, 0x75, 0x6e, 0x63, 0, 0x02, 0xa0
        };

        /// <summary>
        /// The constructor already writes the body.
        /// </summary>
        public CGExecScript(int line)
        {
            WriteStream(line);
        }

        public void WriteStream(int line)
        {
            
            ms.Write(body, 0, body.Length);
            ms.WriteByte((byte)(line << 1 | 128));

        }



        public override int get_PacketID()
        {
            return 418;
        }
    }
}

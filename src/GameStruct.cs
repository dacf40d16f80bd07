namespace tlbb
{
    // 服务器发来的数据 解析成该对象
    // 包括包ID 包Len 该表内容内容
    public class GameStruct
    {
        public ushort id;
        public int len;
        public byte[] buf;
        /// <summary>
        /// Neither constructor sets endlen, and the parameterless one leaves buf null.
        /// </summary>
        public int endlen;

        public GameStruct(ushort id, int len, byte[] buf)
        {
            this.id = id;
            this.len = len;
            this.buf = buf;
        }

        public GameStruct()
        {
        }
    }
}

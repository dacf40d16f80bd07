using tlbb.Entity.Super;

namespace tlbb
{
    class CGHeartBeat : GAbsPack
    {
        public ushort m_flag; //不清楚
        public CGHeartBeat(ushort m_flag = 0)
        {
            this.m_flag = m_flag;
        }

        /// <summary>
        /// The flag, which defaults to 0, is written every time the content is requested.
        /// </summary>
        public override byte[] GetPackContent()
        {
            this.WriteUShort(this.m_flag);
            return base.GetPackContent();
        }

        public override ushort GetPackId()
        {
            return 1416;
        }
    }
}

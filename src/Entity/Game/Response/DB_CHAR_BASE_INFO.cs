namespace tlbb.Entity.Game.Response
{
    /// <summary>
    /// One character of the character-list reply, in the order and widths that CLAskCharLogin
    /// sends back.
    /// </summary>
    public class DB_CHAR_BASE_INFO : Super.GResPack
    {
        public int m_Index;
        public int m_HGuid;
        public int m_LGuid;
        public short m_StartScene;
        public string m_Name;
        public int m_Level;

        public override void Read(byte[] content, ref int index)
        {
            m_HGuid = ReadInt(content, ref index);
            m_LGuid = ReadInt(content, ref index);
            m_StartScene = ReadShort(content, ref index);
            m_Name = ReadString(content, ref index, 30);
            m_Level = ReadInt(content, ref index);
        }
    }
}

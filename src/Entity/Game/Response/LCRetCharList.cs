/*
 * Parses the character list reply. It reads the result int, the account string (length argument
 * 128) and a one-byte count, then reads that many DB_CHAR_BASE_INFO entries. Every read advances
 * the same index, so each entry starts where the previous one ended.
 */
namespace tlbb.Entity.Game.Response
{
    public class LCRetCharList : Super.GResPack
    {
        public int result;
        public string szAccount;
        public byte Count;
        public DB_CHAR_BASE_INFO[] RoleList;

        public override void Read(byte[] content, ref int index)
        {
            result = ReadInt(content, ref index);
            szAccount = ReadString(content, ref index,128);
            Count = ReadByte(content, ref index);
            // With a count of 0, RoleList stays null rather than becoming an empty array. The
            // count is a byte, so at most 255 entries are read.
            if (Count > 0)
            {
                RoleList = new DB_CHAR_BASE_INFO[Count];
                for (var i=0;i<Count;i++)
                {
                    RoleList[i] = new DB_CHAR_BASE_INFO();
                    // Each entry gets its position before it reads itself. With a count of 2, for
                    // example, the entries get m_Index 0 and 1.
                    RoleList[i].m_Index = i;
                    RoleList[i].Read(content, ref index);
                }

            }

        }

    }
}

/*
 * Packet 426 for logging in with one character from a character list. The constructor copies the
 * guid halves, start scene, name and level from a DB_CHAR_BASE_INFO entry. PlayerID and SzAccount
 * are not touched there, so the caller assigns them before the content is built.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CLAskCharLogin : Super.GAbsPack
    {
        public int m_HGuid;
        public int m_LGuid;
        public short PlayerID;
        public short SceneID;
        public string SzAccount;
        public string Name;
        public uint Level;


        public CLAskCharLogin(Entity.Game.Response.DB_CHAR_BASE_INFO dB_CHAR_BASE_INFO)
        {
            m_HGuid = dB_CHAR_BASE_INFO.m_HGuid;
            m_LGuid = dB_CHAR_BASE_INFO.m_LGuid;
            SceneID = dB_CHAR_BASE_INFO.m_StartScene;
            Name = dB_CHAR_BASE_INFO.m_Name;
            Level = (uint)dB_CHAR_BASE_INFO.m_Level;
        }

        public override UInt16 GetPackId()
        {
            return 426;
        }

        public override byte[] GetPackContent()
        {
            WriteInt(m_HGuid);
            WriteInt(m_LGuid);
            WriteShort(PlayerID);
            WriteShort(SceneID);
            // The account is written with length argument 128 and the name with 30, so the two
            // strings use different sizes.
            WriteString(SzAccount, 128);
            WriteString(Name, 30);
            WriteUInt(Level);

            return base.GetPackContent();
        }
    }
}

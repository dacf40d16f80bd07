/*
 * Builds connect packet 1166 from the key, the two guid halves, the zone id, the name (length
 * argument 128), sex and sect. A block of eight ints follows, and only the fourth of them is
 * IsReconnect. Then come the token (128), the device id (64) and the four numbers of
 * ClientVersion.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGConnect : Super.GAbsPack
    {
        public UInt32 Key;
        public Int32 HGuid;
        public Int32 LGuid;
        public UInt16 ZoonId;
        public string name;
        public Int32 sex;
        public Int32 menPai;
        public Int32 IsReconnect;
        public string AccessToken;
        public string DeviceID;
        public string ClientVersion;

        public override byte[] GetPackContent()
        {
            WriteUInt(Key);
            WriteInt(HGuid);
            WriteInt(LGuid);
            WriteUShort(ZoonId);
            WriteString(name, 128);
            WriteInt(sex);
            WriteInt(menPai);


            // The three zeros before IsReconnect and the four zeros after it are fixed. Their
            // positions must stay as they are for IsReconnect to land fourth.
            WriteInt(0);
            WriteInt(0);
            WriteInt(0);
            WriteInt(IsReconnect);
            WriteInt(0);
            WriteInt(0);
            WriteInt(0);
            WriteInt(0);
            WriteString(AccessToken, 128);
            WriteString(DeviceID, 64);
            string[] vers = ClientVersion.Split('.');
            for (int i = 0; i < 4; i++)
            {
                WriteInt(int.Parse(vers[i]));
            }

            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 1166;
        }
    }
}

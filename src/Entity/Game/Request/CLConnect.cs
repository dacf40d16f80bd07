/*
 * Packet 355 sending client and device details. It writes OpenID (128), the platform id and five
 * strings with length argument 64. Then come the four integers parsed from ClientVersion, three
 * more 64-length strings, and the access token (128). ClientVersion is therefore sent twice: once
 * as text and once as numbers.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CLConnect : Super.GAbsPack
    {
        public string OpenID;
        public int PlatId;
        public string DeviceId;
        public string RegChannel;
        public string ClientVersion;
        public string TelecomOper;
        public string InstallChannelId;
        public string SystemHardware;
        public string SystemSoftware;
        public string PlayerNewWork;
        public string AccessToken;

        public override UInt16 GetPackId()
        {
            return 355;
        }

        public override byte[] GetPackContent()
        {
            WriteString(OpenID, 128);
            WriteInt(PlatId);
            WriteString(DeviceId, 64);
            WriteString(RegChannel, 64);
            WriteString(ClientVersion, 64);
            WriteString(TelecomOper, 64);
            WriteString(InstallChannelId, 64);
            string[] vers = ClientVersion.Split('.');
            for (int i = 0; i < 4; i++)
            {
                WriteInt(int.Parse(vers[i]));
            }
            WriteString(SystemHardware, 64);
            WriteString(SystemSoftware, 64);
            WriteString(PlayerNewWork, 64);
            WriteString(AccessToken, 128);

            return base.GetPackContent();
        }
    }
}

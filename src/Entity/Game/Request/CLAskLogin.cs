/*
 * Packet 299 for login. It writes OpenID (length argument 128), the version as an unsigned int,
 * the kick flag, the access token (128) and the guest flag, in that order.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    /// <summary>
    /// 登录
    /// </summary>
    public class CLAskLogin : Super.GAbsPack
    {
        public string OpenID;
        public UInt32 Version;
        public int KickUser;
        public string AccessToken;
        public int IsGuest;


        public override UInt16 GetPackId()
        {
            return 299;
        }

        public override byte[] GetPackContent()
        {

            WriteString(OpenID, 128);
            WriteUInt(Version);
            WriteInt(KickUser);
            WriteString(AccessToken, 128);
            WriteInt(IsGuest);

            return base.GetPackContent();
        }
    }
}

/*
 * Packet 711 whose body is only OpenId, written by WriteString with length argument 128.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    /// <summary>
    /// 请求角色列表
    /// </summary>
    public class CLAskCharList : Super.GAbsPack
    {
        public string OpenId;
        public override UInt16 GetPackId()
        {
            return 711;
        }
        public override byte[] GetPackContent()
        {

            WriteString(this.OpenId,128);

            return base.GetPackContent();
        }

    }
}

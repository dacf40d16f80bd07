/*
 * Packet 2019 whose body is only the guild id, written as a short; if the caller leaves it unset,
 * it sends zero.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGBangPaiOnyKeyApply : Super.GAbsPack
    {
        public short mGuildID = 0;

        public override byte[] GetPackContent()
        {
            WriteShort(mGuildID);
            return base.GetPackContent();

        }

        public override UInt16 GetPackId()
        {
            return 2019;
        }

    }
}

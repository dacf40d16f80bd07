/*
 * Packet 633 with a body of only Key, written as an unsigned int; Key is zero unless set.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGAskQuit:Super.GAbsPack
    {
        public UInt32 Key;
        public override UInt16 GetPackId()
        {
            return 633;
        }

        public override byte[] GetPackContent()
        {
            WriteUInt(Key);
            return base.GetPackContent();
        }


    }
}

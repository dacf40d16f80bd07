using System;

namespace tlbb
{
    public class GuildInvite : AbsRequestPacket
    {
        public byte type = 0x1d;
        public bool WriteStream(UInt64 id)
        { 
            
            lock(GameLogic.sObj)
            {
                return true;
            }
        }

        public override int get_PacketID()
        {
            return 746;
        }
    }
}

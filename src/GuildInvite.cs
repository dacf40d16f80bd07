using System;
using tlbb.Entity.Game.Response;

namespace tlbb
{
    public class GuildInvite : AbsRequestPacket
    {
        public byte type = (byte)PACKET_TYPE.CG_GUILDINVITE;
        public bool WriteStream(UInt64 id)
        { 
            
            lock(GameLogic.sObj)
            {
                return true;
            }
        }

        public override int get_PacketID()
        {
            // Guild packets all use ID 746 and differ only by their leading type byte.
            return 746;
        }
    }
}

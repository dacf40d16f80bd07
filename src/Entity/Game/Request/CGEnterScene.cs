/*
 * Packet 722 for entering a scene. The write order, not the declaration order, sets the layout:
 * scene id, enter type, X and Z as floats, the AOI count, and then the team leader's scene id.
 */
using System;

namespace tlbb.Entity.Game.Request
{
    public class CGEnterScene : Super.GAbsPack
    {
        public Int16 sceneID;     // 要进入了场景//

        public int m_AOIMaxCount = 60;

        public Byte enterType;  //0 是正常 5 3 是从其他场景进去//

        public float posX;

        public float posZ;
        public Int16 TeamLeaderSceneID;   // 要进入了场景//
        public override byte[] GetPackContent()
        {
            WriteShort(sceneID);
            WriteByte(enterType);
            WriteFloat(posX);
            WriteFloat(posZ);

            // The AOI count is declared second but written after posZ. It is 60 unless set.
            WriteInt(m_AOIMaxCount);
            WriteShort(TeamLeaderSceneID);
            return base.GetPackContent();
        }

        public override ushort GetPackId()
        {
            return 722;
        }
    }
}

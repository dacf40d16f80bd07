using System;

namespace tlbb.Entity.Game.Request
{
    public class CGCharAskImpactList : Super.GAbsPack
    {
        public int m_ObjID;

        /// <summary>
        /// The body is only the object id, as a var-int.
        /// </summary>
        public override byte[] GetPackContent()
        {
            WriteInt(m_ObjID);
            return base.GetPackContent();
        }

        public override UInt16 GetPackId()
        {
            return 547;
        }
    }
}

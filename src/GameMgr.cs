using System;

namespace tlbb
{
    // Part of the client program that this library uses: what RetGuild gives for each member.
    public class GameMgr
    {
        public class GuildMemberInfo
        {
            public UInt64 guid;
            public string name;
            public string inOfOffLine;   // 在线/离线
            public string job;           // 职位
            public string isWhite;       // 白名单

            public GuildMemberInfo(UInt64 guid, string name)
            {
                this.guid = guid;
                this.name = name;
            }
        }
    }
}

namespace tlbb.Entity.Game.Request
{
    /// <summary>
    /// 查询社团信息
    /// </summary>
    public enum ASKINFO_TYPE : byte
    {
        /// <summary>
        /// Sent as the byte after the guild id in CGGuild_CGW_ASKINFO. GUILD_MAX_INFO, 13, follows
        /// the last kind.
        /// </summary>
        GUILD_MEMBER_INFO = 0,// 帮派成员资料
        GUILD_INFO = 1,// 帮派基本信息
        GUILD_APPOINT_POS = 2,// 授予职位的资讯
        GUILD_SELF_INFO = 3,// 自己资料
        GUILD_CHANGE_POS_NAME = 4,// 改变职位名称
        GUILD_ANY_INFO = 5,// 查看别人的帮会信息
        GUILD_ANY_MEMBER_INFO = 6,// 查看别人帮会的成员信息
        GUILD_MEMBER_INFO_FIRSTMAN_RM = 7,// 第一帮主离开的结果
        GUILD_MEMBER_INFO_FIRSTMAN_NAME = 8,// 帮主离开的结果（送字符串过去到doguildstart）
        GUILD_KSERVER_ENEMY_LIST = 9,//从门派服获取宿敌列表
        GUILD_YXSS_INFO = 10,//从门派服获取英雄山寨信息
        GUILD_PAIHANGBANG_INFO = 11,//从门派服获取英雄山寨前三门派的排行榜前十信息
        GUILD_TONGTIANTA_REQUEST = 12,//请求通天塔排名
        GUILD_MAX_INFO = 13,
    };
}

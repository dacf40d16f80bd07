/*
 * Guild sub-type codes that the CGGuild_CGW packets write as the first byte of the id 746 body.
 * The members form four runs with prefixes CG, GW, WG and GC, each closed by a separator with an
 * explicit value. Members without a value count up from the member before them, so the position
 * within a run fixes the code.
 */
namespace tlbb.Entity.Game.Response
{
    public enum PACKET_TYPE
    {
        /// <summary>
        /// The enum's underlying type is int. Cast to byte as the packets do, -1 becomes 255, and
        /// the listed values from 0 to 147 all fit in a byte.
        /// </summary>
        GUILD_PACKET_INVALID = -1,                          // 非法包

        // client -> world
        CG_ASKLIST = 0,                                           // 请求帮派列表
        /// <summary>
        /// Values count up from CG_ASKLIST's 0, so CG_CREATE is 1. Inserting a member shifts every
        /// later implicit value.
        /// </summary>
        CG_CREATE,                                      // 创建帮派
        CG_JOIN,                                        // 加入帮派
        /// <summary>
        /// CG_ASKINFO is 3 and is the default sub-type in CGGuild_CGW_ASKINFO.
        /// </summary>
        CG_ASKINFO,                                     // 请求帮派信息
        CG_APPOINT,                                     // 任命帮派职位
        CG_ADJUSTAUTHORITY,                             // 调整职位权限
        /// <summary>
        /// CG_RECRUIT is 6 and CG_EXPEL, on the next line, is 7. They are the default sub-types of
        /// the recruit and expel packets.
        /// </summary>
        CG_RECRUIT,                                     // 招揽弟子入帮
        CG_EXPEL,                                       // 将弟子逐出帮派
        CG_WITHDRAW,                                    // 从帮派帐户里取钱
        CG_DEPOSIT,                                     // 向帮派帐户里存钱
        CG_LEAVE,                                       // 弟子自行脱离帮派
        CG_DISMISS,                                     // 帮主解散帮派
        CG_DEMISE,                                      // 帮主将帮主职位让给帮中其他弟子
        CG_CHANGEDESC,                                  // 帮主改变帮派宗旨
        CG_BACK_CITY,                                   // 帮众回到帮派领地
        CG_LEAVEWORD,                                   // 帮主发布帮派告示
        CG_PROMOTEA_CHIEF,                              // 任命副帮主
        CG_MODIFY_POSITION_NAME,                        // 修改职位名称
        CG_GET_POSITION_NAME,                           // 已经废弃的协议(原-取得职位名称)
        CG_REQUEST_POSITION_NAME,                       // 请求指定职位的名称
        CG_COM_MISS_COMPLETE,                           // 完成对方帮会的帮会任务
        CG_ASKNAMELIST,                                 // 请求帮会名称列表
        CG_FIRSTMAN,                                    // 帮主离开帮会
        CG_ASKLISTWITHCITY,                             // 根据帮派资金排序
        CG_REFLASHEP,                                   // 重新计算帮会贡献度
        CG_FINDERGUILD,                                 // 查找帮会
        CG_QUICKJOIN,                                   // 一键加入帮会请求
        CG_QUICKEXPEL,                                  // 一键驱逐帮会
        CG_ASKGUILDEVENT,                                   // 请求某帮会的公会战记录
        /// <summary>
        /// CG_GUILDINVITE is 29 and is the default sub-type of CGGuild_CGW_INVITE.
        /// </summary>
        CG_GUILDINVITE,
        CG_APPLY_CHIEFTAIN,
        CG_BACK_CITY_BYGUILD,                               // 从帮派仓库传送
        CG_CRITE_PACKET,                                // 铜钱捐献协议
        /// <summary>
        /// CG_REQ_PACKET is 33, the last CG member before the separator.
        /// </summary>
        CG_REQ_PACKET,                              // 请求帮派信息调整

        /// <summary>
        /// The explicit 34 follows directly after 33. A member added above this line would also get
        /// 34, duplicating the separator's value, because the explicit value does not move.
        /// </summary>
        CG_GW_SEPARATOR =34,

        /// <summary>
        /// GW_ASKLIST is 35. The GW run lists the same 34 names as the CG run in the same order, so
        /// each GW member equals its CG counterpart plus 35. For example, GW_EXPEL is 7 + 35 = 42.
        /// </summary>
        GW_ASKLIST ,                                            // 请求帮派列表
        GW_CREATE,                                      // 创建帮派
        GW_JOIN,                                        // 加入帮派
        GW_ASKINFO,                                     // 请求帮派信息
        GW_APPOINT,                                     // 任命帮派职位
        GW_ADJUSTAUTHORITY,                             // 调整职位权限
        GW_RECRUIT,                                     // 招揽弟子入帮
        GW_EXPEL,                                       // 将弟子逐出帮派
        GW_WITHDRAW,                                    // 从帮派帐户里取钱
        GW_DEPOSIT,                                     // 向帮派帐户里存钱
        GW_LEAVE,                                       // 弟子自行脱离帮派
        GW_DISMISS,                                     // 帮主解散帮派
        GW_DEMISE,                                      // 帮主将帮主职位让给帮中其他弟子
        GW_CHANGEDESC,                                  // 帮主改变帮派宗旨
        GW_BACK_CITY,                                   // 帮众回到帮派领地
        GW_LEAVEWORD,                                   // 帮主发布帮派告示
        GW_PROMOTEA_CHIEF,                              // 任命副帮主
        GW_MODIFY_POSITION_NAME,                        // 修改职位名称
        GW_GET_POSITION_NAME,                           // 已经废弃的协议(原-取得职位名称)
        GW_REQUEST_POSITION_NAME,                       // 请求指定职位的名称
        GW_COM_MISS_COMPLETE,                           // 完成对方帮会的帮会任务
        GW_ASKNAMELIST,                                 // 请求帮会名称列表
        GW_FIRSTMAN,                                    // 帮主离开帮会
        GW_ASKLISTWITHCITY,                             // 根据帮派资金排序
        GW_REFLASHEP,                                   // 重新计算帮会贡献度
        GW_FINDERGUILD,                                 // 查找帮会
        GW_QUICKJOIN,                                   // 一键加入帮会请求
        GW_QUICKEXPEL,                                  // 一键驱逐帮会
        GW_ASKGUILDEVENT,                                   // 请求某帮会的公会战记录
        GW_GUILDINVITE,
        GW_APPLY_CHIEFTAIN,
        GW_BACK_CITY_BYGUILD,                               // 从帮派仓库传送
        GW_CRITE_PACKET,                                // 铜钱捐献协议
        /// <summary>
        /// GW_REQ_PACKET is 68, which is 33 + 35.
        /// </summary>
        GW_REQ_PACKET,                              // 请求帮派信息调整

        /// <summary>
        /// The explicit 69 follows GW_REQ_PACKET's 68 with no gap.
        /// </summary>
        GW_WG_SEPARATOR =69,


        /// <summary>
        /// WG_LIST is 70, and the WG run counts up to WG_APPLY_CHIEFTAIN at 84.
        /// </summary>
        WG_LIST,                                    // 帮派列表
        WG_MEMBER_LIST,                                 // 帮派成员资料
        WG_GUILD_INFO,                                  // 帮派基本信息
        WG_APPOINT_INFO,                                // 授予职位的资讯
        WG_SELF_GUILD_INFO,                             // 取得自己的帮派资料
        WG_RETURN_POSITION_NAME,                        // 查询得到的职位名称
        WG_NAMELIST,                                    // 帮会名称列表
        WG_FIRSTMAN_NAME,                               // 帮主离开帮会后返回的信息
        WG_LISTWITHCITY,                                // 根据帮派资金排序列表
        WG_REFLASHEP,                                   // 重新计算帮会贡献度返回信息
        WG_YXSSINFO,                                    // 英雄寨信息
        WG_PAIHANGBANGINFO,                             // 英雄寨挑战帮派排行榜
        WG_GUILDEVENT,                                  // 公会战事件记录
        WG_GUILDINVITE,
        WG_APPLY_CHIEFTAIN,

        /// <summary>
        /// The explicit 85 follows WG_APPLY_CHIEFTAIN's 84 with no gap.
        /// </summary>
        WG_GC_SEPARATOR = 85,

        /// <summary>
        /// GC_LIST is 86. The GC run repeats the 15 WG names in the same order, so each GC member
        /// equals its WG counterpart plus 16. For example, GC_GUILD_INFO is 72 + 16 = 88, and
        /// GC_APPLY_CHIEFTAIN is 100.
        /// </summary>
        GC_LIST,                                     // 帮派列表
        GC_MEMBER_LIST,                                 // 帮派成员资料
        GC_GUILD_INFO,                                  // 帮派基本信息
        GC_APPOINT_INFO,                                // 授予职位的资讯
        GC_SELF_GUILD_INFO,                             // 取得自己的帮派资料
        GC_RETURN_POSITION_NAME,                        // 查询得到的职位名称
        GC_NAMELIST,                                    // 帮会名称列表
        GC_FIRSTMAN_NAME,                               // 帮主离开帮会后返回的信息
        GC_LISTWITHCITY,                                // 根据帮派资金排序列表
        GC_REFLASHEP,                                   // 重新计算帮会贡献度返回信息
        GC_YXSSINFO,                                    // 英雄寨信息
        GC_PAIHANGBANGINFO,                             // 英雄寨挑战帮派排行榜
        GC_GUILDEVENT,                                  // 公会战事件记录
        GC_GUILDINVITE,
        GC_APPLY_CHIEFTAIN,

        /// <summary>
        /// The last two members have explicit values 146 and 147, so no member uses 101 to 145.
        /// Despite their CG prefix, they sit after the GC run.
        /// </summary>
        CG_TANG_APPOINT = 146,                              // 唐门帮派任命
        CG_TANG_APPOINT_SELF = 147,                         // 唐门帮派Self任命
    };
}

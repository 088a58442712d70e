using UnityEngine;

/// <summary>
/// Message IDs shared with the server, so the numbers must match it exactly. Requests (_REQ) are
/// mostly odd and their replies (_REP) follow at request + 1, e.g. LOGIN_REQ 1003 answered by
/// LOGIN_REP 1004. From 1109 the pairing shifts, because PLAYER_GUIDE_REQ 1109 has no reply, so
/// later requests such as REPUTATION_BUY_REQ 1110 are even. Some IDs are server pushes with no
/// request: SYNC_TASK_INFO 1112, NEW_MAIL 1125, 1126, 1127 and NEW_ENEMY_TEAM 1188. IDs 1 to 104
/// cover connection state and sync, and 1000 upward is game traffic. Add new IDs after 1196 and
/// never reuse or renumber one.
/// </summary>
public enum PacketID
{
    /// <summary>
    /// 连接ID
    /// </summary>
    PACKET_ID_1 = 1,

    /// <summary>
    /// 连接成功
    /// </summary>
    PACKET_ID_2 = 2,

    /// <summary>
    /// 连接失败
    /// </summary>
    PACKET_ID_100 = 100,

    /// <summary>
    /// 连接成功
    /// </summary>
    PACKET_CONNECT_SUCCEED = 101,

    /// <summary>
    /// 连接失败
    /// </summary>
    PACKET_CONNECT_CLOSE = 102,

    /// <summary>
    /// 同步个人数据
    /// </summary>
    PACKET_SYNC_PLAYER_INFO_DATA = 103,

    /// <summary>
    /// 服务器错误
    /// </summary>
    PACKET_SERVER_ERROR = 104,

    /// <summary>
    /// Starts the game message range; the named requests begin at 1001.
    /// </summary>
    PACKET_ID_1000 = 1000,

    /// <summary>
    /// 服务器列表请求
    /// </summary>
    PACKET_SERVERS_INFO_REQ = 1001,

    /// <summary>
    /// 服务器列表响应
    /// </summary>
    PACKET_SERVERS_INFO_REP = 1002,

    /// <summary>
    /// 登陆请求
    /// </summary>
    PACKET_LOGIN_REQ = 1003,

    /// <summary>
    /// 登陆响应
    /// </summary>
    PACKET_LOGIN_REP = 1004,

    /// <summary>
    /// 创建玩家角色请求
    /// </summary>
    PACKET_CREATE_ROLE_REQ = 1005,

    /// <summary>
    /// 创建玩家角色响应
    /// </summary>
    PACKET_CREATE_ROLE_REP = 1006,

    /// <summary>
    /// 建造操作请求
    /// </summary>
    PACKET_BUILD_OP_REQ = 1007,

    /// <summary>
    /// 建造操作返回
    /// </summary>
    PACKET_BUILD_OP_REP = 1008,

    /// <summary>
    /// 建造完成请求
    /// </summary>
    PACKET_BUILD_OP_FINISH_REQ = 1009,

    /// <summary>
    /// 建造完成返回
    /// </summary>
    PACKET_BUILD_OP_FINISH_REP = 1010,

    /// <summary>
    /// 建造加速请求
    /// </summary>
    PACKET_BUILD_SPEED_UP_REQ = 1011,

    /// <summary>
    /// 建造加速返回
    /// </summary>
    PACKET_BUILD_SPEED_UP_REP = 1012,

    /// <summary>
    /// 建造取消请求
    /// </summary>
    PACKET_BUILD_CANCEL_REQ = 1013,

    /// <summary>
    /// 建造取消返回
    /// </summary>
    PACKET_BUILD_CANCEL_REP = 1014,

    /// <summary>
    /// 军舰建造请求
    /// </summary>
    PACKET_WARSHIP_BUILD_REQ = 1015,

    /// <summary>
    /// 军舰建造返回
    /// </summary>
    PACKET_WARSHIP_BUILD_REP = 1016,

    /// <summary>
    /// 军舰建造完成请求
    /// </summary>
    PACKET_WARSHIP_BUILD_FINISH_REQ = 1017,

    /// <summary>
    /// 军舰建造完成返回
    /// </summary>
    PACKET_WARSHIP_BUILD_FINISH_REP = 1018,

    /// <summary>
    /// 军舰建造加速请求
    /// </summary>
    PACKET_WARSHIP_BUILD_SPEED_UP_REQ = 1019,

    /// <summary>
    /// 军舰建造加速回复
    /// </summary>
    PACKET_WARSHIP_BUILD_SPEED_UP_REP = 1020,

    /// <summary>
    /// 军舰建造取消请求
    /// </summary>
    PACKET_WARSHIP_BUILD_CANCEL_REQ = 1021,

    /// <summary>
    /// 军舰建造取消返回
    /// </summary>
    PACKET_WARSHIP_BUILD_CANCEL_REP = 1022,

    /// <summary>
    /// 战斗请求
    /// </summary>
    PACKET_BATTLE_CARD_REQ = 1023,

    /// <summary>
    /// 战斗返回
    /// </summary>
    PACKET_BATTLE_CARD_REP = 1024,

    /// <summary>
    /// 资源建筑建造请求
    /// </summary>
    PACKET_RESOURCE_BUILD_OP_REQ = 1025,

    /// <summary>
    /// 资源建筑建造返回
    /// </summary>
    PACKET_RESOURCE_BUILD_OP_REP = 1026,

    /// <summary>
    /// 资源建筑建造完成请求
    /// </summary>
    PACKET_RESOURCE_BUILD_OP_FINISH_REQ = 1027,

    /// <summary>
    /// 资源建筑建造完成返回
    /// </summary>
    PACKET_RESOURCE_BUILD_OP_FINISH_REP = 1028,

    /// <summary>
    /// 资源建筑建造加速请求
    /// </summary>
    PACKET_RESOURCE_BUILD_SPEED_UP_REQ = 1029,

    /// <summary>
    /// 资源建筑建造加速返回
    /// </summary>
    PACKET_RESOURCE_BUILD_SPEED_UP_REP = 1030,

    /// <summary>
    /// 资源建筑建造取消请求
    /// </summary>
    PACKET_RESOURCE_BUILD_CANCEL_REQ = 1031,

    /// <summary>
    /// 资源建造取消返回
    /// </summary>
    PACKET_RESOURCE_BUILD_CANCEL_REP = 1032,

    /// <summary>
    /// 资源建筑迁除请求
    /// </summary>
    PACKET_RESOURCE_BUILD_ROMOVE_REQ = 1033,

    /// <summary>
    /// 资源建筑迁除返回
    /// </summary>
    PACKET_RESOURCE_BUILD_ROMOVE_REP = 1034,

    /// <summary>
    /// 旗舰建造
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_REQ = 1035,

    /// <summary>
    /// 旗舰建造
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_REP = 1036,

    /// <summary>
    /// 旗舰建造完成请求
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_FINISH_REQ = 1037,

    /// <summary>
    /// 旗舰建造完成返回
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_FINISH_REP = 1038,

    /// <summary>
    /// 旗舰建造加速请求
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_SPEED_UP_REQ = 1039,

    /// <summary>
    /// 旗舰建造加速回复
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_SPEED_UP_REP = 1040,

    /// <summary>
    /// 旗舰建造取消请求
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_CANCEL_REQ = 1041,

    /// <summary>
    /// 旗舰建造取消返回
    /// </summary>
    PACKET_MOTHERSHIP_BUILD_CANCEL_REP = 1042,


    /// <summary>
    /// 旗舰装备更换
    /// </summary>
    PACKET_MOTHERSHIP_EQUIP_UPDATE_REQ = 1043,

    /// <summary>
    /// 旗舰装备更换
    /// </summary>
    PACKET_MOTHERSHIP_EQUIP_UPDATE_REP = 1044,

    /// <summary>
    /// 旗舰装备重置
    /// </summary>
    PACKET_MOTHERSHIP_EQUIP_RESET_REQ = 1045,

    /// <summary>
    /// 旗舰装备重置
    /// </summary>
    PACKET_MOTHERSHIP_EQUIP_RESET_REP = 1046,


    /// <summary>
    /// 旗舰技能更新
    /// </summary>
    PACKET_MOTHERSHIP_SKILL_UPDATE_REQ = 1047,

    /// <summary>
    /// 旗舰技能更新
    /// </summary>
    PACKET_MOTHERSHIP_SKILL_UPDATE_REP = 1048,

    /// <summary>
    /// 统帅装备更换
    /// </summary>
    PACKET_GOVERNING_UPDATE_REQ = 1049,

    /// <summary>
    /// 统帅装备更换
    /// </summary>
    PACKET_GOVERNING_UPDATE_REP = 1050,


    /// <summary>
    /// 指挥官技能升级
    /// </summary>
    PACKET_ROLE_SKILL_UPDATE_REQ = 1051,

    /// <summary>
    /// 指挥官技能升级
    /// </summary>
    PACKET_ROLE_SKILL_UPDATE_REP = 1052,

    /// <summary>
    /// 指挥官技能重置
    /// </summary>
    PACKET_ROLE_SKILL_RESET_REQ = 1053,

    /// <summary>
    /// 指挥官技能重置
    /// </summary>
    PACKET_ROLE_SKILL_RESET_REP = 1054,

    /// <summary>
    /// 科技研发请求
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_OP_REQ = 1055,

    /// <summary>
    /// 科技研发返回
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_OP_REP = 1056,

    /// <summary>
    /// 科技研发完成请求
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_OP_FINISH_REQ = 1057,

    /// <summary>
    /// 科技研发完成返回
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_OP_FINISH_REP = 1058,

    /// <summary>
    /// 科技研发加速请求
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_SPEED_UP_REQ = 1059,

    /// <summary>
    /// 科技研发加速回复
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_SPEED_UP_REP = 1060,

    /// <summary>
    /// 科技研发取消请求
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_CANCEL_REQ = 1061,

    /// <summary>
    /// 科技研发取消返回
    /// </summary>
    PACKET_TECHNOLOGY_BUILD_CANCEL_REP = 1062,

    /// <summary>
    /// 军舰升级请求
    /// </summary>
    PACKET_WARSHIP_UPDATE_REQ = 1063,

    /// <summary>
    /// 军舰升级返回
    /// </summary>
    PACKET_WARSHIP_UPDATE_REP = 1064,

    /// <summary>
    /// 军舰升级取消请求
    /// </summary>
    PACKET_WARSHIP_UPDATE_CANCEL_REQ = 1065,

    /// <summary>
    /// 军舰升级取消返回
    /// </summary>
    PACKET_WARSHIP_UPDATE_CANCEL_REP = 1066,

    /// <summary>
    /// 防护服建造请求
    /// </summary>
    PACKET_ITEM_BUILD_REQ = 1067,

    /// <summary>
    /// 防护服建造返回
    /// </summary>
    PACKET_ITEM_BUILD_REP = 1068,

    /// <summary>
    /// 防护服建造完成请求
    /// </summary>
    PACKET_ITEM_BUILD_FINISH_REQ = 1069,

    /// <summary>
    /// 防护服建造完成返回
    /// </summary>
    PACKET_ITEM_BUILD_FINISH_REP = 1070,

    /// <summary>
    /// 防护服建造加速请求
    /// </summary>
    PACKET_ITEM_BUILD_SPEED_UP_REQ = 1071,

    /// <summary>
    /// 防护服建造加速回复
    /// </summary>
    PACKET_ITEM_BUILD_SPEED_UP_REP = 1072,

    /// <summary>
    /// 防护服建造取消请求
    /// </summary>
    PACKET_ITEM_BUILD_CANCEL_REQ = 1073,

    /// <summary>
    /// 防护服建造取消返回
    /// </summary>
    PACKET_ITEM_BUILD_CANCEL_REP = 1074,


    /// <summary>
    /// 防护服使用请求
    /// </summary>
    PACKET_ITEM_USE_REQ = 1075,

    /// <summary>
    /// 防护服使用返回
    /// </summary>
    PACKET_ITEM_USE_REP = 1076,

    /// <summary>
    /// 防护服购买请求
    /// </summary>
    PACKET_ITEM_BUY_REQ = 1077,

    /// <summary>
    /// 防护服购买返回
    /// </summary>
    PACKET_ITEM_BUY_REP = 1078,


    /// <summary>
    /// 集结阵型设置请求
    /// </summary>
    PACKET_SET_FORMATION_REQ = 1079,

    /// <summary>
    /// 集结阵型设置返回
    /// </summary>
    PACKET_SET_FORMATION_REP = 1080,

    /// <summary>
    /// 发送邮件请求
    /// </summary>
    PACKET_SEND_MAIL_REQ = 1081,

    /// <summary>
    /// 发送邮件返回
    /// </summary>
    PACKET_SEND_MAIL_REP = 1082,

    /// <summary>
    /// 删除邮件请求
    /// </summary>
    PACKET_DELETE_MAIL_REQ = 1083,

    /// <summary>
    /// 删除邮件返回
    /// </summary>
    PACKET_DELETE_MAIL_REP = 1084,

    /// <summary>
    /// 邮件已读请求
    /// </summary>
    PACKET_READ_MAIL_REQ = 1085,

    /// <summary>
    /// 邮件已读返回
    /// </summary>
    PACKET_READ_MAIL_REP = 1086,

    /// <summary>
    /// 世界刷新请求
    /// </summary>
    PACKET_WORLDMAP_REFRESH_REQ = 1087,

    /// <summary>
    /// 世界刷新返回
    /// </summary>
    PACKET_WORLDMAP_REFRESH_REP = 1088,

    /// <summary>
    /// 世界侦测请求
    /// </summary>
    PACKET_WORLDMAP_DETECT_REQ = 1089,

    /// <summary>
    /// 世界侦测返回
    /// </summary>
    PACKET_WORLDMAP_DETECT_REP = 1090,

    /// <summary>
    /// 世界攻击请求
    /// </summary>
    PACKET_WORLDMAP_ATTACK_REQ = 1091,

    /// <summary>
    /// 世界攻击返回
    /// </summary>
    PACKET_WORLDMAP_ATTACK_REP = 1092,

    /// <summary>
    /// 舰队生产请求
    /// </summary>
    PACKET_WT_INWARD_REQ = 1093,

    /// <summary>
    /// 舰队生产返回
    /// </summary>
    PACKET_WT_INWARD_REP = 1094,

    /// <summary>
    /// 舰队生产完成请求
    /// </summary>
    PACKET_WT_FINISH_REQ = 1095,

    /// <summary>
    /// 舰队生产完成返回
    /// </summary>
    PACKET_WT_FINISH_REP = 1096,

    /// <summary>
    /// 舰队生产加速请求
    /// </summary>
    PACKET_WT_SPEED_UP_REQ = 1097,

    /// <summary>
    /// 舰队生产加速返回
    /// </summary>
    PACKET_WT_SPEED_UP_REP = 1098,

    /// <summary>
    /// 舰队维修请求
    /// </summary>
    PACKET_WT_REPAIR_REQ = 1099,

    /// <summary>
    /// 舰队维修返回
    /// </summary>
    PACKET_WT_REPAIR_REP = 1100,

    /// <summary>
    /// 世界采集请求
    /// </summary>
    PACKET_WORLDMAP_COLLECT_REQ = 1101,

    /// <summary>
    /// 世界采集返回
    /// </summary>
    PACKET_WORLDMAP_COLLECT_REP = 1102,

    /// <summary>
    /// 采集列表更新请求
    /// </summary>
    PACKET_COLLECT_UPDATE_REQ = 1103,

    /// <summary>
    /// 采集列表更新
    /// </summary>
    PACKET_COLLECT_UPDATE_REP = 1104,

    /// <summary>
    /// 采集列表删除请求
    /// </summary>
    PACKET_COLLECT_DELETE_REQ = 1105,

    /// <summary>
    /// 采集列表删除
    /// </summary>
    PACKET_COLLECT_DELETE_REP = 1106,

    /// <summary>
    /// 发送聊天请求
    /// </summary>
    PACKET_CHAT_SEND_REQ = 1107,

    /// <summary>
    /// 发送聊天返回
    /// </summary>
    PACKET_CHAT_SEND_REP = 1108,

    /// <summary>
    /// 新手指导请求
    /// </summary>
    PACKET_PLAYER_GUIDE_REQ = 1109,

    /// <summary>
    /// 战绩购买请求
    /// </summary>
    PACKET_REPUTATION_BUY_REQ = 1110,

    /// <summary>
    /// 战绩购买返回
    /// </summary>
    PACKET_REPUTATION_BUY_REP = 1111,


    /// <summary>
    /// 同步任务信息
    /// </summary>
    PACKET_SYNC_TASK_INFO = 1112,

    /// <summary>
    /// 获取任务奖励请求
    /// </summary>
    PACKET_GET_TASK_REWARD_REQ = 1113,

    /// <summary>
    /// 获取任务奖励返回
    /// </summary>
    PACKET_GET_TASK_REWARD_REP = 1114,

    /// <summary>
    /// 刷新每日任务请求
    /// </summary>
    PACKET_DAILY_TASK_REFRESH_REQ = 1115,

    /// <summary>
    /// 刷新每日任务返回
    /// </summary>
    PACKET_DAILY_TASK_REFRESH_REP = 1116,

    /// <summary>
    /// 每日任务领取请求
    /// </summary>
    PACKET_GET_DAILY_TASK_REQ = 1117,

    /// <summary>
    /// 每日任务领取返回
    /// </summary>
    PACKET_GET_DAILY_TASK_REP = 1118,

    /// <summary>
    /// 完成每日任务请求
    /// </summary>
    PACKET_FINISH_DAILY_TASK_REQ = 1119,

    /// <summary>
    /// 完成每日任务返回
    /// </summary>
    PACKET_FINISH_DAILY_TASK_REP = 1120,

    /// <summary>
    /// 舍弃每日任务请求
    /// </summary>
    PACKET_DROP_DAILY_TASK_REQ = 1121,

    /// <summary>
    /// 舍弃每日任务返回
    /// </summary>
    PACKET_DROP_DAILY_TASK_REP = 1122,


    /// <summary>
    /// 玩家退出请求
    /// </summary>
    PACKET_LOGIN_OUT_REQ = 1123,

    /// <summary>
    /// 玩家退出返回
    /// </summary>
    PACKET_LOGIN_OUT_REP = 1124,

    /// <summary>
    /// 新邮件
    /// </summary>
    PACKET_NEW_MAIL = 1125,

    /// <summary>
    /// 二级军舰自动生产通知
    /// </summary>
    PACKET_WARSHIP_TWO_BUILD_FINISH_REP = 1126,

    /// <summary>
    /// 军舰升级自动完成通知
    /// </summary>
    PACKET_WARSHIP_UPDATE_BUILD_FINISH_REP = 1127,

    /// <summary>
    /// 购买体力请求
    /// </summary>
    PACKET_POWER_BUY_REQ = 1128,

    /// <summary>
    /// 购买体力返回
    /// </summary>
    PACKET_POWER_BUY_REP = 1129,

    /// <summary>
    /// 添加好友请求
    /// </summary>
    PACKET_FRIEND_ADD_REQ = 1130,

    /// <summary>
    /// 添加好友返回
    /// </summary>
    PACKET_FRIEND_ADD_REP = 1131,

    /// <summary>
    /// 删除好友请求
    /// </summary>
    PACKET_FRIEND_DELETE_REQ = 1132,

    /// <summary>
    /// 删除好友返回
    /// </summary>
    PACKET_FRIEND_DELETE_REP = 1133,

    /// <summary>
    /// 添加黑名单请求
    /// </summary>
    PACKET_BLACK_ADD_REQ = 1134,

    /// <summary>
    /// 添加黑名单返回
    /// </summary>
    PACKET_BLACK_ADD_REP = 1135,

    /// <summary>
    /// 删除黑名单请求
    /// </summary>
    PACKET_BLACK_DELETE_REQ = 1136,

    /// <summary>
    /// 删除黑名单返回
    /// </summary>
    PACKET_BLACK_DELETE_REP = 1137,


    /// <summary>
    /// 防护服购买并使用请求
    /// </summary>
    PACKET_ITEM_BUY_USE_REQ = 1138,

    /// <summary>
    /// 防护服购买并使用返回
    /// </summary>
    PACKET_ITEM_BUY_USE_REP = 1139,

    /// <summary>
    /// 战绩购买并领取请求
    /// </summary>
    PACKET_GBOOK_BUY_USE_REQ = 1140,

    /// <summary>
    /// 战绩购买并领取返回
    /// </summary>
    PACKET_GBOOK_BUY_USE_REP = 1141,


    /// <summary>
    /// 联盟界面信息请求
    /// </summary>
    PACKET_GUILD_INFO_LIST_REQ = 1142,

    /// <summary>
    /// 联盟界面信息返回
    /// </summary>
    PACKET_GUILD_INFO_LIST_REP = 1143,

    /// <summary>
    /// 联盟成员信息请求
    /// </summary>
    PACKET_GUILD_MEMBER_INFO_REQ = 1144,

    /// <summary>
    /// 联盟成员信息返回
    /// </summary>
    PACKET_GUILD_MEMBER_INFO_REP = 1145,

    /// <summary>
    /// 联盟搜索请求
    /// </summary>
    PACKET_GUILD_SERACH_REQ = 1146,

    /// <summary>
    /// 联盟搜索返回
    /// </summary>
    PACKET_GUILD_SERACH_REP = 1147,

    /// <summary>
    /// 创建联盟请求
    /// </summary>
    PACKET_GUILD_CREATE_REQ = 1148,

    /// <summary>
    /// 创建联盟返回
    /// </summary>
    PACKET_GUILD_CREATE_REP = 1149,

    /// <summary>
    /// 退出联盟请求
    /// </summary>
    PACKET_GUILD_QUIT_REQ = 1150,

    /// <summary>
    /// 退出联盟返回
    /// </summary>
    PACKET_GUILD_QUIT_REP = 1151,

    /// <summary>
    /// 踢除成员请求
    /// </summary>
    PACKET_GUILD_KICK_REQ = 1152,

    /// <summary>
    /// 踢除成员返回
    /// </summary>
    PACKET_GUILD_KICK_REP = 1153,

    /// <summary>
    /// 更新成员职位请求
    /// </summary>
    PACKET_GUILD_MEMBER_UPDATE_REQ = 1154,

    /// <summary>
    /// 更新成员职位返回
    /// </summary>
    PACKET_GUILD_MEMBER_UPDATE_REP = 1155,

    /// <summary>
    /// 页签成员翻页请求
    /// </summary>
    PACKET_GUILD_PAGE_TURN_REQ = 1156,

    /// <summary>
    /// 页签成员翻页返回
    /// </summary>
    PACKET_GUILD_PAGE_TURN_REP = 1157,

    /// <summary>
    /// 邀请列表翻页请求
    /// </summary>
    PACKET_INVITE_PAGE_TURN_REQ = 1158,

    /// <summary>
    /// 邀请列表返回
    /// </summary>
    PACKET_INVITE_PAGE_TURN_REP = 1159,

    /// <summary>
    /// 联盟邮件请求
    /// </summary>
    PACKET_GUILD_MAIL_REQ = 1160,

    /// <summary>
    /// 联盟邮件返回
    /// </summary>
    PACKET_GUILD_MAIL_REP = 1161,

    /// <summary>
    /// 解散联盟请求
    /// </summary>
    PACKET_GUILD_DISMISS_REQ = 1162,

    /// <summary>
    /// 解散联盟返回
    /// </summary>
    PACKET_GUILD_DISMISS_REP = 1163,

    /// <summary>
    /// 更新联盟公示信息请求
    /// </summary>
    PACKET_GUILD_UPDATE_REQ = 1164,

    /// <summary>
    /// 更新联盟公示信息返回
    /// </summary>
    PACKET_GUILD_UPDATE_REP = 1165,

    /// <summary>
    /// 加载待邀请玩家列表请求
    /// </summary>
    PACKET_GUILD_MEMBER_INVITE_LIST_REQ = 1166,

    /// <summary>
    /// 加载待邀请玩家列表返回
    /// </summary>
    PACKET_GUILD_MEMBER_INVITE_LIST_REP = 1167,

    /// <summary>
    /// 玩家邀请请求
    /// </summary>
    PACKET_GUILD_MEMBER_INVITE_REQ = 1168,

    /// <summary>
    /// 玩家邀请返回
    /// </summary>
    PACKET_GUILD_MEMBER_INVITE_REP = 1169,

    /// <summary>
    /// 请求列表请求
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_LIST_REQ = 1170,

    /// <summary>
    /// 请求列表返回
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_LIST_REP = 1171,

    /// <summary>
    /// 请求列表拒绝全部请求
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REQ = 1172,

    /// <summary>
    /// 请求列表拒绝全部返回
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REP = 1173,

    /// <summary>
    /// 请求列表拒绝某人请求
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_REFUSE_REQ = 1174,

    /// <summary>
    /// 请求列表拒绝某人返回
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_REFUSE_REP = 1175,

    /// <summary>
    /// 请求列表同意某人请求
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_AGREED_REQ = 1176,

    /// <summary>
    /// 请求列表同意某人返回
    /// </summary>
    PACKET_GUILD_MEMBER_REQUEST_AGREED_REP = 1177,

    /// <summary>
    /// 玩家申请加入联盟请求
    /// </summary>
    PACKET_GUILD_APPLY_REQ = 1178,

    /// <summary>
    /// 玩家申请加入联盟返回
    /// </summary>
    PACKET_GUILD_APPLY_REP = 1179,

    /// <summary>
    /// 玩家取消申请请求
    /// </summary>
    PACKET_GUILD_APPLY_CANCLE_REQ = 1180,

    /// <summary>
    /// 玩家取消申请返回
    /// </summary>
    PACKET_GUILD_APPLY_CANCLE_REP = 1181,

    /// <summary>
    /// 拒绝邀请请求
    /// </summary>
    PACKET_GUILD_REFUSE_REQ = 1182,

    /// <summary>
    /// 拒绝邀请返回
    /// </summary>
    PACKET_GUILD_REFUSE_REP = 1183,

    /// <summary>
    /// 同意邀请请求
    /// </summary>
    PACKET_GUILD_AGREED_REQ = 1184,

    /// <summary>
    /// 同意邀请返回
    /// </summary>
    PACKET_GUILD_AGREED_REP = 1185,


    /// <summary>
    /// 世界地图界面切换主城请求
    /// </summary>
    PACKET_WORLD_MAP_CHANGE_HOME_REQ = 1186,

    /// <summary>
    /// 世界地图界面切换主城返回
    /// </summary>
    PACKET_WORLD_MAP_CHANGE_HOME_REP = 1187,

    /// <summary>
    /// 新侦测通知
    /// </summary>
    PACKET_NEW_ENEMY_TEAM = 1188,

    /// <summary>
    /// 购买晶钻请求
    /// </summary>
    PACKET_BUY_DIAMOND_REQ = 1189,

    /// <summary>
    /// 购买晶钻返回
    /// </summary>
    PACKET_BUY_DIAMOND_REP = 1190,

    /// <summary>
    /// 购买VIP特惠礼包
    /// </summary>
    PACKET_BUY_VIPPACK_REQ = 1191,

    /// <summary>
    /// 购买VIP特惠礼包
    /// </summary>
    PACKET_BUY_VIPPACK_REP = 1192,

    /// <summary>
    /// 获取7日好礼
    /// </summary>
    PACKET_GET_7REWARD_REQ = 1193,

    /// <summary>
    /// 获取7日好礼
    /// </summary>
    PACKET_GET_7REWARD_REP = 1194,

    /// <summary>
    /// 获取30日好礼
    /// </summary>
    PACKET_GET_30REWARD_REQ = 1195,

    /// <summary>
    /// 获取30日好礼
    /// </summary>
    PACKET_GET_30REWARD_REP = 1196,

};

/// <summary>
/// One received or outgoing message: its ID and the raw payload bytes, which the matching handler
/// decodes.
/// </summary>
public struct NetPackage
{
    public PacketID packetID;
    public byte[] dataBuffer;
}

/// <summary>
/// Handler signature for a packet; the buffer is the payload belonging to that ID.
/// </summary>
public delegate void ProcessPacketFunc(PacketID packetID, byte[] dataBuffer);

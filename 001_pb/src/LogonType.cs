// this is just the 'types' used in the DataCollect interface
//
// ----------------------------------------------------------------
// Only For Chinese version using
// (for internation version, the 'account id' just
// as the login id string without anything else)
// ----------------------------------------------------------------
//


public enum DCAccountType
{
    /// <summary>
    ///  匿名账号
    /// </summary>
    DC_Anonymous = 0,
    /// <summary>
    ///  普通注册账号
    /// </summary>
    DC_Registered = 1,
    /// <summary>
    ///  新浪微博平台
    /// </summary>
    DC_SianWeibo = 2,
    /// <summary>
    ///  腾讯QQ平台
    /// </summary>
    DC_QQ = 3,
    /// <summary>
    ///  腾讯微博平台
    /// </summary>
    DC_TencentWeibo = 4,
    /// <summary>
    ///  ND91平台
    /// </summary>
    DC_ND91 = 5,

    /// <summary>
    /// Values 6 to 15 are spare account types; the numbers go to the analytics service, so existing
    /// values must not be renumbered.
    /// </summary>
    DC_Type1 = 6,
    DC_Type2 = 7,
    DC_Type3 = 8,
    DC_Type4 = 9,
    DC_Type5 = 10,
    DC_Type6 = 11,
    DC_Type7 = 12,
    DC_Type8 = 13,
    DC_Type9 = 14,
    DC_Type10 = 15

};

/// <summary>
/// Gender values are sent as numbers, so existing values must stay fixed.
/// </summary>
public enum DCGender
{
    /// <summary>
    ///  没有设置性别
    /// </summary>
    DC_UNKNOWN = 0,
    /// <summary>
    ///  男
    /// </summary>
    DC_MALE = 1,
    /// <summary>
    ///  女
    /// </summary>
    DC_FEMALE = 2,
};

/// <summary>
/// Starts at 1; there is no zero member, so a default-initialised value matches no named mode.
/// </summary>
public enum DCReportMode // 上报方式
{
    /// <summary>
    ///  记录日志，启动上传线程
    /// </summary>
    DC_DEFAULT = 1,
    /// <summary>
    ///  带启动线程操作后上报（当前功能说明的登陆操作）
    /// </summary>
    DC_AFTER_LOGIN = 2,
};


/// <summary>
/// Task categories for analytics reporting, numbered from 1; values are sent as numbers, so keep
/// them stable.
/// </summary>
public enum DCTaskType
{
    DC_GuideLine = 1,               // 新手指导任务
    DC_MainLine = 2,                // 主线任务
    DC_BranchLine = 3,              // 分支任务
    DC_Daily = 4,                   // 日常任务
    DC_Activity = 5,                // 活动任务
    DC_Other = 6                    // 其他任务
};

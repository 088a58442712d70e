/*
 * Declares enums that protobuf-net can serialize, one contract per enum. Each ProtoContract gives
 * the schema name for the enum, and each ProtoEnum ties a member to a schema name and to the
 * integer written on the wire. Every Name string here equals the C# identifier, and every
 * attribute Value equals the C# constant, so the two must be changed together. Every enum starts
 * at 1 and none names 0, so default(T) for any of them is a value with no member.
 */
using System;

namespace pb
{
    /// <summary>
    /// The schema name is given explicitly, so renaming the C# type alone leaves the contract name
    /// as OPType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"OPType")]
    public enum OPType
    {
        /// <summary>
        /// Value 1 is what is written on the wire for Create, whatever the C# member is called.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Create", Value = 1)]
        Create = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Other", Value = 2)]
        Other = 2,
    }

    /// <summary>
    /// Four action kinds numbered 1 to 4 with no gaps, so a wire value of 3 reads back as CastBuf.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BattleContentActionType")]
    public enum BattleContentActionType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Round", Value = 1)]
        Round = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Attack", Value = 2)]
        Attack = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"CastBuf", Value = 3)]
        CastBuf = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"StopBuf", Value = 4)]
        StopBuf = 4,
    }

    /// <summary>
    /// Three outcomes from 1 to 3; a new outcome needs a number not used here, such as 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BattleContentHitType")]
    public enum BattleContentHitType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Hit", Value = 1)]
        Hit = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Miss", Value = 2)]
        Miss = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"Double", Value = 3)]
        Double = 3,
    }

    /// <summary>
    /// Only two sides are named: 1 for Player and 2 for Monster.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BattleContentPlayerType")]
    public enum BattleContentPlayerType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Player", Value = 1)]
        Player = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Monster", Value = 2)]
        Monster = 2,
    }

    /// <summary>
    /// BASE_TYPE takes 1, the four resource kinds follow at 2 to 5 in ResourceType's order, and
    /// WORLDBOSS_TYPE ends at 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlaceType")]
    public enum PlaceType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"BASE_TYPE", Value = 1)]
        BASE_TYPE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GOLD_TYPE", Value = 2)]
        GOLD_TYPE = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"SILICATE_TYPE", Value = 3)]
        SILICATE_TYPE = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"CRYSTAL_TYPE", Value = 4)]
        CRYSTAL_TYPE = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"URANIUM_TYPE", Value = 5)]
        URANIUM_TYPE = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_TYPE", Value = 6)]
        WORLDBOSS_TYPE = 6,
    }

    /// <summary>
    /// Numbering is one lower than the matching PlaceType members: CRYSTAL is 3 here but
    /// CRYSTAL_TYPE is 4 there, so a plain cast between the two enums lands on the wrong member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResourceType")]
    public enum ResourceType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=1)]
        GOLD = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SILICATE", Value=2)]
        SILICATE = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"CRYSTAL", Value=3)]
        CRYSTAL = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"URANIUM", Value=4)]
        URANIUM = 4
    }
 
    /// <summary>
    /// A single member, so any value other than 1 has no name in this enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EConnectionType")]
    public enum EConnectionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"CONNECTION_TYPE_GATE", Value=1)]
        CONNECTION_TYPE_GATE = 1
    }

    /// <summary>
    /// Three statuses numbered 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ServerStatus")]
    public enum ServerStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NewAndHot", Value=1)]
        NewAndHot = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Open", Value=2)]
        Open = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Close", Value=3)]
        Close = 3
    }

    [global::ProtoBuf.ProtoContract(Name = @"MotherShipStatus")]
    public enum MotherShipStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = @"All", Value = 1)]
        All = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"Have", Value = 2)]
        Have = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"Prodution", Value = 3)]
        Prodution = 3
    }

    /// <summary>
    /// Four team states in the order 1 to 4, with END the highest value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WarshipTeamStatus")]
    public enum WarshipTeamStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MARCH", Value=1)]
        MARCH = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GATHER", Value=2)]
        GATHER = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"INWARD", Value=3)]
        INWARD = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"END", Value=4)]
        END = 4
    }

    /// <summary>
    /// Numbers follow the ordinal in each name, FIRST_TYPE 1 through FOURTH_TYPE 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ReputationType")]
    public enum ReputationType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"FIRST_TYPE", Value=1)]
        FIRST_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND_TYPE", Value=2)]
        SECOND_TYPE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"THIRD_TYPE", Value=3)]
        THIRD_TYPE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"FOURTH_TYPE", Value=4)]
        FOURTH_TYPE = 4
    }
    
    /// <summary>
    /// Six kinds numbered 1 to 6 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MainTaskType")]
    public enum MainTaskType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ROLE_TYPE", Value=1)]
        ROLE_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ARMY_TYPE", Value=2)]
        ARMY_TYPE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BUILD_TYPE", Value=3)]
        BUILD_TYPE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LEVEL_TYPE", Value=4)]
        LEVEL_TYPE = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TECH_TYPE", Value=5)]
        TECH_TYPE = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_TYPE", Value=6)]
        RESOURCE_TYPE = 6
    }

    /// <summary>
    /// Separate from DCTaskType: DAY_TYPE is 2 here while DC_Daily is 4 there, so values cannot be
    /// cast between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskType")]
    public enum TaskType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAIN_TYPE", Value=1)]
        MAIN_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"DAY_TYPE", Value=2)]
        DAY_TYPE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ACHIVEMENT_TYPE", Value=3)]
        ACHIVEMENT_TYPE = 3
    }

    /// <summary>
    /// Three kinds, 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AchiveType")]
    public enum AchiveType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"BASIC_TYPE", Value=1)]
        BASIC_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_TYPE", Value=2)]
        MILITARY_TYPE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HONOUR_TYPE", Value=3)]
        HONOUR_TYPE = 3
    }

    /// <summary>
    /// Three content kinds, 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageContentType")]
    public enum MessageContentType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CONTENT_TYPE_STR", Value=1)]
        MSG_CONTENT_TYPE_STR = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CONTENT_TYPE_BATTLE_REPORT", Value=2)]
        MSG_CONTENT_TYPE_BATTLE_REPORT = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CONTENT_TYPE_ACHIEVEMENT", Value=3)]
        MSG_CONTENT_TYPE_ACHIEVEMENT = 3
    }

    /// <summary>
    /// MSG_CHAT_TYPE_SYSTEM at 4 continues straight after 3, so every value from 1 to 4 has a name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
    public enum MessageType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_TYPE_WHISPER", Value=1)]
        MSG_CHAT_TYPE_WHISPER = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_TYPE_GUILD", Value=2)]
        MSG_CHAT_TYPE_GUILD = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_TYPE_ALL_PLAYER", Value=3)]
        MSG_CHAT_TYPE_ALL_PLAYER = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_TYPE_SYSTEM", Value=4)]
        MSG_CHAT_TYPE_SYSTEM = 4
    }

    /// <summary>
    /// Three ranking kinds numbered 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankType")]
    public enum RankType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_POWER_TYPE", Value=1)]
        COMBAT_POWER_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LEVEL_STAR_TYPE", Value=2)]
        LEVEL_STAR_TYPE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ACHIVE_TYPE", Value=3)]
        ACHIVE_TYPE = 3
    }
    
    /// <summary>
    /// Two kinds: Mail is 1 and Report is 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MailType")]
    public enum MailType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Mail", Value=1)]
        Mail = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Report", Value=2)]
        Report = 2
    }

    /// <summary>
    /// PERSON is 1 and LEAGUE is 2; no other value is named.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CollectToType")]
    public enum CollectToType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"PERSON", Value = 1)]
        PERSON = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"LEAGUE", Value = 2)]
        LEAGUE = 2
    }

}

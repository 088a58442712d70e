/*
 * Picks one of 160 typed write routines by an integer key and forwards the value and writer to it.
 * The key selects a case, the case casts the untyped value to one fixed type, and the static type
 * of that cast decides which Write overload runs. Keys 0 to 23 cover the google.protobuf
 * descriptor types and keys 24 to 159 cover the pb types. The method reads and keeps no state
 * between calls, so the one rule callers must keep is that key and value agree; nothing here
 * compares them beyond what each cast checks at run time.
 */
using System;

public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes value with the routine chosen by key. Keys run from 0 to 159. Any other key, negative
    /// or larger, matches no case, so the method returns without writing anything and without
    /// throwing. A wrong key therefore shows up only as a missing payload.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
        // The cases run from 0 to 159 with no gaps, so every key in that range reaches exactly one
        // routine. A key's meaning is fixed only by its position in this switch. Renumbering or
        // inserting a case changes which routine an existing key reaches, so any code that hands
        // out keys must use the same numbers as these cases.
        switch (key) {
        // Worked case: key 0 with a DescriptorProto casts back to that type and writes it. Key 0
        // with an object of an unrelated class throws InvalidCastException at the cast, before
        // dest receives anything. A null value passes a class cast unchanged, so the cast alone
        // rejects no null. This holds for every class-typed case below.
        case 0:
            // The overload is picked at compile time from the cast's type, not from the value's
            // runtime type. An instance of a derived class passed under this key is therefore
            // handed to the routine for the type named in the cast.
            Write((google.protobuf.DescriptorProto)value, dest);
            // Each case ends in return, and C# allows no fall-through. Dropping this line without
            // a break or another jump would not compile, and as written control never reaches a
            // second case after a write.
            return;
        case 1:
            Write((google.protobuf.DescriptorProto.ExtensionRange)value, dest);
            return;
        case 2:
            Write((google.protobuf.EnumDescriptorProto)value, dest);
            return;
        case 3:
            Write((google.protobuf.EnumOptions)value, dest);
            return;
        case 4:
            Write((google.protobuf.EnumValueDescriptorProto)value, dest);
            return;
        case 5:
            Write((google.protobuf.EnumValueOptions)value, dest);
            return;
        case 6:
            Write((google.protobuf.FieldDescriptorProto)value, dest);
            return;
        // Label (7), Type (8), CType (10) and OptimizeMode (14) are the nested enums of the
        // protobuf descriptor schema, so these casts unbox instead of converting a reference. A
        // null value throws NullReferenceException. A boxed value of some other type throws
        // InvalidCastException unless it is an enum or integer with the same underlying type.
        case 7:
            Write((google.protobuf.FieldDescriptorProto.Label)value, dest);
            return;
        case 8:
            Write((google.protobuf.FieldDescriptorProto.Type)value, dest);
            return;
        case 9:
            Write((google.protobuf.FieldOptions)value, dest);
            return;
        case 10:
            Write((google.protobuf.FieldOptions.CType)value, dest);
            return;
        case 11:
            Write((google.protobuf.FileDescriptorProto)value, dest);
            return;
        case 12:
            Write((google.protobuf.FileDescriptorSet)value, dest);
            return;
        case 13:
            Write((google.protobuf.FileOptions)value, dest);
            return;
        case 14:
            Write((google.protobuf.FileOptions.OptimizeMode)value, dest);
            return;
        case 15:
            Write((google.protobuf.MessageOptions)value, dest);
            return;
        case 16:
            Write((google.protobuf.MethodDescriptorProto)value, dest);
            return;
        case 17:
            Write((google.protobuf.MethodOptions)value, dest);
            return;
        case 18:
            Write((google.protobuf.ServiceDescriptorProto)value, dest);
            return;
        case 19:
            Write((google.protobuf.ServiceOptions)value, dest);
            return;
        case 20:
            Write((google.protobuf.SourceCodeInfo)value, dest);
            return;
        case 21:
            Write((google.protobuf.SourceCodeInfo.Location)value, dest);
            return;
        case 22:
            Write((google.protobuf.UninterpretedOption)value, dest);
            return;
        case 23:
            Write((google.protobuf.UninterpretedOption.NamePart)value, dest);
            return;
        // From here the pb types follow one another in name order that ignores letter case.
        // ObjectInfo (111) coming before OPType (112) shows this, since a case-sensitive ordinal
        // order would swap those two. Nothing enforces this pattern, and key 159 already sits
        // outside it.
        case 24:
            Write((pb.AchiveType)value, dest);
            return;
        case 25:
            Write((pb.AttackedBossLog)value, dest);
            return;
        case 26:
            Write((pb.BattleCardRep)value, dest);
            return;
        case 27:
            Write((pb.BattleCardReq)value, dest);
            return;
        case 28:
            Write((pb.BattleContent)value, dest);
            return;
        case 29:
            Write((pb.BattleContentAction)value, dest);
            return;
        case 30:
            Write((pb.BattleContentActionType)value, dest);
            return;
        case 31:
            Write((pb.BattleContentActor)value, dest);
            return;
        case 32:
            Write((pb.BattleContentHit)value, dest);
            return;
        case 33:
            Write((pb.BattleContentHitType)value, dest);
            return;
        case 34:
            Write((pb.BattleContentPlayerType)value, dest);
            return;
        case 35:
            Write((pb.BattleContentTeam)value, dest);
            return;
        case 36:
            Write((pb.BattleReward)value, dest);
            return;
        case 37:
            Write((pb.Buff)value, dest);
            return;
        case 38:
            Write((pb.BuffInfo)value, dest);
            return;
        // Request and reply types get separate keys, as BuildCancelRep (39) and BuildCancelReq
        // (40) show, so a key names one exact cast target rather than a message pair. Writing a
        // request needs the key of its Req type, and writing a reply needs the key of its Rep
        // type.
        case 39:
            Write((pb.BuildCancelRep)value, dest);
            return;
        case 40:
            Write((pb.BuildCancelReq)value, dest);
            return;
        case 41:
            Write((pb.BuildInfo)value, dest);
            return;
        case 42:
            Write((pb.BuildOperateCompleteRep)value, dest);
            return;
        case 43:
            Write((pb.BuildOperateQueue)value, dest);
            return;
        case 44:
            Write((pb.BuildOperateRep)value, dest);
            return;
        case 45:
            Write((pb.BuildOperateReq)value, dest);
            return;
        case 46:
            Write((pb.BuildSpeedUpRep)value, dest);
            return;
        case 47:
            Write((pb.BuildSpeedUpReq)value, dest);
            return;
        case 48:
            Write((pb.Card)value, dest);
            return;
        case 49:
            Write((pb.ChaterInfo)value, dest);
            return;
        case 50:
            Write((pb.CollectInfo)value, dest);
            return;
        case 51:
            Write((pb.CollectToType)value, dest);
            return;
        case 52:
            Write((pb.CollectUpdateRep)value, dest);
            return;
        case 53:
            Write((pb.CollectUpdateReq)value, dest);
            return;
        case 54:
            Write((pb.CommonRep)value, dest);
            return;
        case 55:
            Write((pb.ConnectionRequestAccepted)value, dest);
            return;
        case 56:
            Write((pb.CreateRoleRep)value, dest);
            return;
        case 57:
            Write((pb.CreateRoleReq)value, dest);
            return;
        case 58:
            Write((pb.DailyReward)value, dest);
            return;
        case 59:
            Write((pb.DailyTaskRefreshRep)value, dest);
            return;
        case 60:
            Write((pb.DeleteReq)value, dest);
            return;
        case 61:
            Write((pb.DetectInfo)value, dest);
            return;
        case 62:
            Write((pb.DetectRep)value, dest);
            return;
        case 63:
            Write((pb.DiamondBuyReq)value, dest);
            return;
        case 64:
            Write((pb.DisconnectionNotification)value, dest);
            return;
        // EConnectionType, EmptyPacket, Energy and Error (65 to 68) are in case-insensitive name
        // order, with c before m, m before n and n before r. The leading E gives no separate
        // group.
        case 65:
            Write((pb.EConnectionType)value, dest);
            return;
        case 66:
            Write((pb.EmptyPacket)value, dest);
            return;
        case 67:
            Write((pb.Energy)value, dest);
            return;
        case 68:
            Write((pb.Error)value, dest);
            return;
        case 69:
            Write((pb.FormationInfo)value, dest);
            return;
        case 70:
            Write((pb.FriendAddRep)value, dest);
            return;
        case 71:
            Write((pb.FriendInfo)value, dest);
            return;
        case 72:
            Write((pb.GuildAddSearchReq)value, dest);
            return;
        case 73:
            Write((pb.GuildAttackedValue)value, dest);
            return;
        case 74:
            Write((pb.GuildInfo)value, dest);
            return;
        case 75:
            Write((pb.GuildInfoList)value, dest);
            return;
        case 76:
            Write((pb.GuildInviteInfo)value, dest);
            return;
        case 77:
            Write((pb.GuildInviteList)value, dest);
            return;
        case 78:
            Write((pb.GuildMemberInfo)value, dest);
            return;
        case 79:
            Write((pb.GuildMemberList)value, dest);
            return;
        case 80:
            Write((pb.Header)value, dest);
            return;
        case 81:
            Write((pb.InGuildRep)value, dest);
            return;
        // InProdutionItem, InProdutionTech and InProdutionWarship (82 to 84) each name their type
        // directly in the cast. Renaming any pb type means changing its case here, or this file
        // stops compiling.
        case 82:
            Write((pb.InProdutionItem)value, dest);
            return;
        case 83:
            Write((pb.InProdutionTech)value, dest);
            return;
        case 84:
            Write((pb.InProdutionWarship)value, dest);
            return;
        case 85:
            Write((pb.ItemBuildFinishRep)value, dest);
            return;
        case 86:
            Write((pb.ItemBuildFinishReq)value, dest);
            return;
        case 87:
            Write((pb.ItemBuildRep)value, dest);
            return;
        case 88:
            Write((pb.ItemBuildReq)value, dest);
            return;
        case 89:
            Write((pb.ItemInfo)value, dest);
            return;
        case 90:
            Write((pb.LevelBuf)value, dest);
            return;
        case 91:
            Write((pb.LoginRep)value, dest);
            return;
        case 92:
            Write((pb.LoginReq)value, dest);
            return;
        case 93:
            Write((pb.MailContent)value, dest);
            return;
        case 94:
            Write((pb.MailDeleteReq)value, dest);
            return;
        case 95:
            Write((pb.MailInfo)value, dest);
            return;
        case 96:
            Write((pb.MailType)value, dest);
            return;
        case 97:
            Write((pb.MainTaskType)value, dest);
            return;
        case 98:
            Write((pb.MessageContent)value, dest);
            return;
        case 99:
            Write((pb.MessageContentType)value, dest);
            return;
        case 100:
            Write((pb.MessageInfo)value, dest);
            return;
        case 101:
            Write((pb.MessageType)value, dest);
            return;
        case 102:
            Write((pb.MotherShipEquipInfo)value, dest);
            return;
        case 103:
            Write((pb.MotherShipEquipSkillRep)value, dest);
            return;
        case 104:
            Write((pb.MotherShipEquipSkillReq)value, dest);
            return;
        case 105:
            Write((pb.MotherShipInfo)value, dest);
            return;
        case 106:
            Write((pb.MotherShipRep)value, dest);
            return;
        case 107:
            Write((pb.MotherShipReq)value, dest);
            return;
        case 108:
            Write((pb.MotherShipSkillInfo)value, dest);
            return;
        case 109:
            Write((pb.MotherShipStatus)value, dest);
            return;
        case 110:
            Write((pb.NoInGuildRep)value, dest);
            return;
        case 111:
            Write((pb.ObjectInfo)value, dest);
            return;
        case 112:
            Write((pb.OPType)value, dest);
            return;
        case 113:
            Write((pb.PageTurnReq)value, dest);
            return;
        case 114:
            Write((pb.PlaceAttackReq)value, dest);
            return;
        case 115:
            Write((pb.PlaceInfo)value, dest);
            return;
        case 116:
            Write((pb.PlaceRefreshRep)value, dest);
            return;
        case 117:
            Write((pb.PlaceRefreshReq)value, dest);
            return;
        case 118:
            Write((pb.PlaceType)value, dest);
            return;
        case 119:
            Write((pb.PlayerGuideReq)value, dest);
            return;
        case 120:
            Write((pb.PlayerInfo)value, dest);
            return;
        case 121:
            Write((pb.PlayerRecord)value, dest);
            return;
        case 122:
            Write((pb.PlayerSkillInfo)value, dest);
            return;
        case 123:
            Write((pb.PlayerUpdateRep)value, dest);
            return;
        case 124:
            Write((pb.PlayerUpdateReq)value, dest);
            return;
        case 125:
            Write((pb.Point)value, dest);
            return;
        case 126:
            Write((pb.Production)value, dest);
            return;
        case 127:
            Write((pb.RankInfo)value, dest);
            return;
        case 128:
            Write((pb.RankType)value, dest);
            return;
        case 129:
            Write((pb.ReportInfo)value, dest);
            return;
        case 130:
            Write((pb.ReputationBuyRep)value, dest);
            return;
        case 131:
            Write((pb.ReputationBuyReq)value, dest);
            return;
        case 132:
            Write((pb.ReputationType)value, dest);
            return;
        case 133:
            Write((pb.ResourceType)value, dest);
            return;
        case 134:
            Write((pb.RewardInfo)value, dest);
            return;
        case 135:
            Write((pb.Server)value, dest);
            return;
        case 136:
            Write((pb.ServerList)value, dest);
            return;
        case 137:
            Write((pb.ServerStatus)value, dest);
            return;
        case 138:
            Write((pb.SyncPlayerInfo)value, dest);
            return;
        case 139:
            Write((pb.TaskInfo)value, dest);
            return;
        case 140:
            Write((pb.TaskType)value, dest);
            return;
        case 141:
            Write((pb.VipPackBuyReq)value, dest);
            return;
        case 142:
            Write((pb.WarShipBuildCancelRep)value, dest);
            return;
        case 143:
            Write((pb.WarShipBuildCancelReq)value, dest);
            return;
        case 144:
            Write((pb.WarShipBuildFinishRep)value, dest);
            return;
        case 145:
            Write((pb.WarShipBuildFinishReq)value, dest);
            return;
        case 146:
            Write((pb.WarShipBuildRep)value, dest);
            return;
        case 147:
            Write((pb.WarShipBuildReq)value, dest);
            return;
        case 148:
            Write((pb.WarShipBuildSpeedUpRep)value, dest);
            return;
        case 149:
            Write((pb.WarShipBuildSpeedUpReq)value, dest);
            return;
        // WarShipInfo (150) and WarshipRepairInfo (151) differ in the case of one letter, and the
        // case-insensitive order puts "info" before "repairinfo". WorldBossInfo (155) comes before
        // the WT types (156 to 158) because o sorts before t.
        case 150:
            Write((pb.WarShipInfo)value, dest);
            return;
        case 151:
            Write((pb.WarshipRepairInfo)value, dest);
            return;
        case 152:
            Write((pb.WarshipTeamInfo)value, dest);
            return;
        case 153:
            Write((pb.WarshipTeamStatus)value, dest);
            return;
        case 154:
            Write((pb.WeekReward)value, dest);
            return;
        case 155:
            Write((pb.WorldBossInfo)value, dest);
            return;
        case 156:
            Write((pb.WTRepairReq)value, dest);
            return;
        case 157:
            Write((pb.WTSpeedUpOrInwardRep)value, dest);
            return;
        case 158:
            Write((pb.WTSpeedUpOrInwardReq)value, dest);
            return;
        // GetRewardReq takes the last key, although by name it would fall among the G types next
        // to GuildAddSearchReq (72). Because a key is its position in this switch, moving this
        // case into name order would shift the key of every pb type from 72 onward by one. A case
        // added after 159 leaves every existing key as it is.
        case 159:
            Write((pb.GetRewardReq)value, dest);
            return;
        }
    }
}

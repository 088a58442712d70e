	public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Takes a numeric type key and passes the caller's existing value and the ProtoReader to
		/// the Read overload for that key's type, returning the result boxed as object. Keys whose
		/// types go through a ReadXxx helper below send value through a null check that substitutes
		/// the type's default, while the other keys cast value straight to their type. The method
		/// keeps no state between calls, so each call reads only what its chosen Read overload
		/// takes from source. The switch is the only place that ties a number to a type, so moving
		/// a type to a different case makes the reader parse the same bytes as another type.
		/// </summary>
		protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
			switch(key) {
			// Keys 0 through 23 cover the google.protobuf descriptor types, ordered by name with
			// nested types placed right after their parent; a non-null value of an unrelated type
			// makes the cast throw InvalidCastException before source is touched.
			case 0: return Read((global::google.protobuf.DescriptorProto)value, source);
			case 1: return Read((global::google.protobuf.DescriptorProto.ExtensionRange)value, source);
			case 2: return Read((global::google.protobuf.EnumDescriptorProto)value, source);
			case 3: return Read((global::google.protobuf.EnumOptions)value, source);
			case 4: return Read((global::google.protobuf.EnumValueDescriptorProto)value, source);
			case 5: return Read((global::google.protobuf.EnumValueOptions)value, source);
			case 6: return Read((global::google.protobuf.FieldDescriptorProto)value, source);
			// Keys 7, 8 and 10 are types nested in FieldDescriptorProto and FieldOptions that go
			// through helpers instead of a direct cast, so a null value is never fed to a cast to
			// those types.
			case 7: return ReadFieldLabel(value, source);
			case 8: return ReadFieldType(value, source);
			case 9: return Read((global::google.protobuf.FieldOptions)value, source);
			case 10: return ReadFieldCType(value, source);
			case 11: return Read((global::google.protobuf.FileDescriptorProto)value, source);
			case 12: return Read((global::google.protobuf.FileDescriptorSet)value, source);
			case 13: return Read((global::google.protobuf.FileOptions)value, source);
			case 14: return ReadOptimizeMode(value, source);
			case 15: return Read((global::google.protobuf.MessageOptions)value, source);
			case 16: return Read((global::google.protobuf.MethodDescriptorProto)value, source);
			case 17: return Read((global::google.protobuf.MethodOptions)value, source);
			case 18: return Read((global::google.protobuf.ServiceDescriptorProto)value, source);
			case 19: return Read((global::google.protobuf.ServiceOptions)value, source);
			case 20: return Read((global::google.protobuf.SourceCodeInfo)value, source);
			case 21: return Read((global::google.protobuf.SourceCodeInfo.Location)value, source);
			case 22: return Read((global::google.protobuf.UninterpretedOption)value, source);
			case 23: return Read((global::google.protobuf.UninterpretedOption.NamePart)value, source);
			// From key 24 on come the pb types, again in name order; key 24 is the first pb key
			// handled by a helper rather than a direct cast.
			case 24: return ReadAchiveType(value, source);
			case 25: return Read((global::pb.AttackedBossLog)value, source);
			case 26: return Read((global::pb.BattleCardRep)value, source);
			case 27: return Read((global::pb.BattleCardReq)value, source);
			case 28: return Read((global::pb.BattleContent)value, source);
			case 29: return Read((global::pb.BattleContentAction)value, source);
			// Keys 30, 33 and 34 are helper-routed types mixed in among the cast types by name
			// order, so whether a case uses a helper depends on the type and not on its position
			// in the list.
			case 30: return ReadBattleContentActionType(value, source);
			case 31: return Read((global::pb.BattleContentActor)value, source);
			case 32: return Read((global::pb.BattleContentHit)value, source);
			case 33: return ReadBattleContentHitType(value, source);
			case 34: return ReadBattleContentPlayerType(value, source);
			case 35: return Read((global::pb.BattleContentTeam)value, source);
			case 36: return Read((global::pb.BattleReward)value, source);
			case 37: return Read((global::pb.Buff)value, source);
			case 38: return Read((global::pb.BuffInfo)value, source);
			case 39: return Read((global::pb.BuildCancelRep)value, source);
			case 40: return Read((global::pb.BuildCancelReq)value, source);
			case 41: return Read((global::pb.BuildInfo)value, source);
			case 42: return Read((global::pb.BuildOperateCompleteRep)value, source);
			case 43: return Read((global::pb.BuildOperateQueue)value, source);
			case 44: return Read((global::pb.BuildOperateRep)value, source);
			case 45: return Read((global::pb.BuildOperateReq)value, source);
			case 46: return Read((global::pb.BuildSpeedUpRep)value, source);
			case 47: return Read((global::pb.BuildSpeedUpReq)value, source);
			case 48: return Read((global::pb.Card)value, source);
			case 49: return Read((global::pb.ChaterInfo)value, source);
			case 50: return Read((global::pb.CollectInfo)value, source);
			case 51: return ReadCollectToType(value, source);
			case 52: return Read((global::pb.CollectUpdateRep)value, source);
			case 53: return Read((global::pb.CollectUpdateReq)value, source);
			case 54: return Read((global::pb.CommonRep)value, source);
			case 55: return Read((global::pb.ConnectionRequestAccepted)value, source);
			case 56: return Read((global::pb.CreateRoleRep)value, source);
			case 57: return Read((global::pb.CreateRoleReq)value, source);
			case 58: return Read((global::pb.DailyReward)value, source);
			case 59: return Read((global::pb.DailyTaskRefreshRep)value, source);
			case 60: return Read((global::pb.DeleteReq)value, source);
			case 61: return Read((global::pb.DetectInfo)value, source);
			case 62: return Read((global::pb.DetectRep)value, source);
			case 63: return Read((global::pb.DiamondBuyReq)value, source);
			case 64: return Read((global::pb.DisconnectionNotification)value, source);
			case 65: return ReadEConnectionType(value, source);
			case 66: return Read((global::pb.EmptyPacket)value, source);
			case 67: return Read((global::pb.Energy)value, source);
			case 68: return Read((global::pb.Error)value, source);
			case 69: return Read((global::pb.FormationInfo)value, source);
			case 70: return Read((global::pb.FriendAddRep)value, source);
			case 71: return Read((global::pb.FriendInfo)value, source);
			case 72: return Read((global::pb.GuildAddSearchReq)value, source);
			case 73: return Read((global::pb.GuildAttackedValue)value, source);
			case 74: return Read((global::pb.GuildInfo)value, source);
			case 75: return Read((global::pb.GuildInfoList)value, source);
			case 76: return Read((global::pb.GuildInviteInfo)value, source);
			case 77: return Read((global::pb.GuildInviteList)value, source);
			case 78: return Read((global::pb.GuildMemberInfo)value, source);
			case 79: return Read((global::pb.GuildMemberList)value, source);
			case 80: return Read((global::pb.Header)value, source);
			case 81: return Read((global::pb.InGuildRep)value, source);
			case 82: return Read((global::pb.InProdutionItem)value, source);
			case 83: return Read((global::pb.InProdutionTech)value, source);
			case 84: return Read((global::pb.InProdutionWarship)value, source);
			case 85: return Read((global::pb.ItemBuildFinishRep)value, source);
			case 86: return Read((global::pb.ItemBuildFinishReq)value, source);
			case 87: return Read((global::pb.ItemBuildRep)value, source);
			case 88: return Read((global::pb.ItemBuildReq)value, source);
			case 89: return Read((global::pb.ItemInfo)value, source);
			case 90: return Read((global::pb.LevelBuf)value, source);
			case 91: return Read((global::pb.LoginRep)value, source);
			case 92: return Read((global::pb.LoginReq)value, source);
			case 93: return Read((global::pb.MailContent)value, source);
			case 94: return Read((global::pb.MailDeleteReq)value, source);
			case 95: return Read((global::pb.MailInfo)value, source);
			case 96: return ReadMailType(value, source);
			case 97: return ReadMainTaskType(value, source);
			case 98: return Read((global::pb.MessageContent)value, source);
			case 99: return ReadMessageContentType(value, source);
			case 100: return Read((global::pb.MessageInfo)value, source);
			case 101: return ReadMessageType(value, source);
			case 102: return Read((global::pb.MotherShipEquipInfo)value, source);
			case 103: return Read((global::pb.MotherShipEquipSkillRep)value, source);
			case 104: return Read((global::pb.MotherShipEquipSkillReq)value, source);
			case 105: return Read((global::pb.MotherShipInfo)value, source);
			case 106: return Read((global::pb.MotherShipRep)value, source);
			case 107: return Read((global::pb.MotherShipReq)value, source);
			case 108: return Read((global::pb.MotherShipSkillInfo)value, source);
			case 109: return ReadMotherShipStatus(value, source);
			case 110: return Read((global::pb.NoInGuildRep)value, source);
			case 111: return Read((global::pb.ObjectInfo)value, source);
			case 112: return ReadOPType(value, source);
			case 113: return Read((global::pb.PageTurnReq)value, source);
			case 114: return Read((global::pb.PlaceAttackReq)value, source);
			case 115: return Read((global::pb.PlaceInfo)value, source);
			case 116: return Read((global::pb.PlaceRefreshRep)value, source);
			case 117: return Read((global::pb.PlaceRefreshReq)value, source);
			case 118: return ReadPlaceType(value, source);
			case 119: return Read((global::pb.PlayerGuideReq)value, source);
			case 120: return Read((global::pb.PlayerInfo)value, source);
			case 121: return Read((global::pb.PlayerRecord)value, source);
			case 122: return Read((global::pb.PlayerSkillInfo)value, source);
			case 123: return Read((global::pb.PlayerUpdateRep)value, source);
			case 124: return Read((global::pb.PlayerUpdateReq)value, source);
			case 125: return Read((global::pb.Point)value, source);
			case 126: return Read((global::pb.Production)value, source);
			case 127: return Read((global::pb.RankInfo)value, source);
			case 128: return ReadRankType(value, source);
			case 129: return Read((global::pb.ReportInfo)value, source);
			case 130: return Read((global::pb.ReputationBuyRep)value, source);
			case 131: return Read((global::pb.ReputationBuyReq)value, source);
			case 132: return ReadReputationType(value, source);
			case 133: return ReadResourceType(value, source);
			case 134: return Read((global::pb.RewardInfo)value, source);
			case 135: return Read((global::pb.Server)value, source);
			case 136: return Read((global::pb.ServerList)value, source);
			case 137: return ReadServerStatus(value, source);
			case 138: return Read((global::pb.SyncPlayerInfo)value, source);
			case 139: return Read((global::pb.TaskInfo)value, source);
			case 140: return ReadTaskType(value, source);
			case 141: return Read((global::pb.VipPackBuyReq)value, source);
			case 142: return Read((global::pb.WarShipBuildCancelRep)value, source);
			case 143: return Read((global::pb.WarShipBuildCancelReq)value, source);
			case 144: return Read((global::pb.WarShipBuildFinishRep)value, source);
			case 145: return Read((global::pb.WarShipBuildFinishReq)value, source);
			case 146: return Read((global::pb.WarShipBuildRep)value, source);
			case 147: return Read((global::pb.WarShipBuildReq)value, source);
			case 148: return Read((global::pb.WarShipBuildSpeedUpRep)value, source);
			case 149: return Read((global::pb.WarShipBuildSpeedUpReq)value, source);
			case 150: return Read((global::pb.WarShipInfo)value, source);
			case 151: return Read((global::pb.WarshipRepairInfo)value, source);
			case 152: return Read((global::pb.WarshipTeamInfo)value, source);
			case 153: return ReadWarshipTeamStatus(value, source);
			case 154: return Read((global::pb.WeekReward)value, source);
			case 155: return Read((global::pb.WorldBossInfo)value, source);
			case 156: return Read((global::pb.WTRepairReq)value, source);
			case 157: return Read((global::pb.WTSpeedUpOrInwardRep)value, source);
			case 158: return Read((global::pb.WTSpeedUpOrInwardReq)value, source);
			// GetRewardReq takes the last key even though by name it would sit among the G
			// entries, so the numbers are not a pure alphabetical index and cannot be recomputed
			// from the type names.
			case 159: return Read((global::pb.GetRewardReq)value, source);
			// An unknown key, including a negative one or anything above 159, returns null without
			// touching source, so no bytes are consumed for it.
			default: return null;
			}
		}

		/// <summary>
		/// Unboxes value to Label when one is given; on null it calls the same Read overload with
		/// default(Label), because for a value type such as an enum a direct (Label)value cast on
		/// null throws NullReferenceException. Example: Deserialize(7, null, source) takes the
		/// second branch and returns the boxed result of Read(default(Label), source).
		/// </summary>
		internal static object ReadFieldLabel(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::google.protobuf.FieldDescriptorProto.Label)value, source) : Read(default(global::google.protobuf.FieldDescriptorProto.Label), source);
		}

		/// <summary>
		/// Same null-to-default rule as ReadFieldLabel, for FieldDescriptorProto.Type and key 8; a
		/// non-null value boxed from an unrelated type still throws InvalidCastException at the
		/// unboxing cast.
		/// </summary>
		internal static object ReadFieldType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::google.protobuf.FieldDescriptorProto.Type)value, source) : Read(default(global::google.protobuf.FieldDescriptorProto.Type), source);
		}

		/// <summary>
		/// Both branches call the same Read(FieldOptions.CType, ProtoReader) overload and differ
		/// only in the argument, so source is consumed the same way whether or not a value was
		/// supplied; reached from key 10.
		/// </summary>
		internal static object ReadFieldCType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::google.protobuf.FieldOptions.CType)value, source) : Read(default(global::google.protobuf.FieldOptions.CType), source);
		}

		/// <summary>
		/// Reached from key 14; the result is boxed again, so a caller checking it against an
		/// earlier value must unbox and compare values, not references.
		/// </summary>
		internal static object ReadOptimizeMode(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::google.protobuf.FileOptions.OptimizeMode)value, source) : Read(default(global::google.protobuf.FileOptions.OptimizeMode), source);
		}

		/// <summary>
		/// First of the pb helpers; each one after it has exactly this shape and differs only in
		/// the target type, so adding such a pb type means adding a helper here and a switch case
		/// that calls it.
		/// </summary>
		internal static object ReadAchiveType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.AchiveType)value, source) : Read(default(global::pb.AchiveType), source);
		}

		/// <summary>
		/// Reached only from key 30.
		/// </summary>
		internal static object ReadBattleContentActionType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.BattleContentActionType)value, source) : Read(default(global::pb.BattleContentActionType), source);
		}

		/// <summary>
		/// Reached only from key 33; shares the null-to-default rule, so a missing value and an
		/// explicit default value produce the same call to Read.
		/// </summary>
		internal static object ReadBattleContentHitType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.BattleContentHitType)value, source) : Read(default(global::pb.BattleContentHitType), source);
		}

		/// <summary>
		/// Reached only from key 34.
		/// </summary>
		internal static object ReadBattleContentPlayerType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.BattleContentPlayerType)value, source) : Read(default(global::pb.BattleContentPlayerType), source);
		}

		/// <summary>
		/// Reached only from key 51.
		/// </summary>
		internal static object ReadCollectToType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.CollectToType)value, source) : Read(default(global::pb.CollectToType), source);
		}

		/// <summary>
		/// Reached only from key 65.
		/// </summary>
		internal static object ReadEConnectionType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.EConnectionType)value, source) : Read(default(global::pb.EConnectionType), source);
		}

		/// <summary>
		/// Reached only from key 96, the first of four neighbouring helper keys 96, 97, 99 and 101
		/// that alternate with cast keys in the switch.
		/// </summary>
		internal static object ReadMailType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.MailType)value, source) : Read(default(global::pb.MailType), source);
		}

		/// <summary>
		/// Reached only from key 97.
		/// </summary>
		internal static object ReadMainTaskType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.MainTaskType)value, source) : Read(default(global::pb.MainTaskType), source);
		}

		/// <summary>
		/// Reached only from key 99.
		/// </summary>
		internal static object ReadMessageContentType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.MessageContentType)value, source) : Read(default(global::pb.MessageContentType), source);
		}

		/// <summary>
		/// Reached only from key 101.
		/// </summary>
		internal static object ReadMessageType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.MessageType)value, source) : Read(default(global::pb.MessageType), source);
		}

		/// <summary>
		/// Reached only from key 109.
		/// </summary>
		internal static object ReadMotherShipStatus(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.MotherShipStatus)value, source) : Read(default(global::pb.MotherShipStatus), source);
		}

		/// <summary>
		/// Reached only from key 112.
		/// </summary>
		internal static object ReadOPType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.OPType)value, source) : Read(default(global::pb.OPType), source);
		}

		/// <summary>
		/// Reached only from key 118.
		/// </summary>
		internal static object ReadPlaceType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.PlaceType)value, source) : Read(default(global::pb.PlaceType), source);
		}

		/// <summary>
		/// Reached only from key 128.
		/// </summary>
		internal static object ReadRankType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.RankType)value, source) : Read(default(global::pb.RankType), source);
		}

		/// <summary>
		/// Reached only from key 132, next to key 133 whose helper follows.
		/// </summary>
		internal static object ReadReputationType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.ReputationType)value, source) : Read(default(global::pb.ReputationType), source);
		}

		/// <summary>
		/// Reached only from key 133.
		/// </summary>
		internal static object ReadResourceType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.ResourceType)value, source) : Read(default(global::pb.ResourceType), source);
		}

		/// <summary>
		/// Reached only from key 137.
		/// </summary>
		internal static object ReadServerStatus(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.ServerStatus)value, source) : Read(default(global::pb.ServerStatus), source);
		}

		/// <summary>
		/// Reached only from key 140.
		/// </summary>
		internal static object ReadTaskType(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.TaskType)value, source) : Read(default(global::pb.TaskType), source);
		}

		/// <summary>
		/// Last helper, reached from key 153; like the others it is internal static and reads no
		/// instance fields, so it can be called without a ProtoModelSerializer instance and gives
		/// the same result for the same value and stream.
		/// </summary>
		internal static object ReadWarshipTeamStatus(object value, ProtoBuf.ProtoReader source) {
			return value != null ? Read((global::pb.WarshipTeamStatus)value, source) : Read(default(global::pb.WarshipTeamStatus), source);
		}
	
	}

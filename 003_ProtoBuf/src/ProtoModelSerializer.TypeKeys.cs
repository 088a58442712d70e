/*
 * Builds a lookup from CLR types to integer keys once, in the static constructor of this TypeModel
 * subclass, before any member of the class can run. The first block covers the protobuf descriptor
 * types from the google.protobuf namespace. The rest covers the message and other types of the pb
 * namespace. Each type is entered once with its own number, so a type can be turned into a small
 * integer by one dictionary lookup and the integer turned back only by scanning the entries or
 * keeping a parallel list. Changing which number a type gets changes the key every caller receives
 * for it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using google.protobuf;
using pb;

public sealed partial class ProtoModelSerializer : TypeModel
{
    /// <summary>
    /// The runtime runs this constructor at most once, before the first instance is created or any
    /// static member is used. If any line here throws, the class fails to initialize and every
    /// later use of it raises TypeInitializationException.
    /// </summary>
    static ProtoModelSerializer()
    {
        // The capacity of 160 equals the number of entries, so the table never has to grow while
        // it is filled. The indices run from 0 to 159 with no gaps. A new type should take 160 and
        // raise this capacity to match.
        knownTypes = new Dictionary<Type, int>(160);
        // Add, unlike the indexer, throws ArgumentException when the key is already present, so
        // listing the same type twice fails the whole initializer rather than keeping the later
        // number. Two different types given the same number raise no error at all, because only
        // keys are checked for duplicates.
        knownTypes.Add(typeof(DescriptorProto), 0);
        // Nested types are separate Type objects, so DescriptorProto.ExtensionRange gets key 1
        // apart from DescriptorProto's key 0. A lookup on the outer type never yields the nested
        // one, and each nested type that needs a key must be listed on its own, as
        // FieldDescriptorProto.Label and FieldDescriptorProto.Type are at 7 and 8.
        knownTypes.Add(typeof(DescriptorProto.ExtensionRange), 1);
        knownTypes.Add(typeof(EnumDescriptorProto), 2);
        knownTypes.Add(typeof(EnumOptions), 3);
        knownTypes.Add(typeof(EnumValueDescriptorProto), 4);
        knownTypes.Add(typeof(EnumValueOptions), 5);
        knownTypes.Add(typeof(FieldDescriptorProto), 6);
        knownTypes.Add(typeof(FieldDescriptorProto.Label), 7);
        knownTypes.Add(typeof(FieldDescriptorProto.Type), 8);
        knownTypes.Add(typeof(FieldOptions), 9);
        knownTypes.Add(typeof(FieldOptions.CType), 10);
        knownTypes.Add(typeof(FileDescriptorProto), 11);
        knownTypes.Add(typeof(FileDescriptorSet), 12);
        knownTypes.Add(typeof(FileOptions), 13);
        knownTypes.Add(typeof(FileOptions.OptimizeMode), 14);
        knownTypes.Add(typeof(MessageOptions), 15);
        knownTypes.Add(typeof(MethodDescriptorProto), 16);
        knownTypes.Add(typeof(MethodOptions), 17);
        knownTypes.Add(typeof(ServiceDescriptorProto), 18);
        knownTypes.Add(typeof(ServiceOptions), 19);
        knownTypes.Add(typeof(SourceCodeInfo), 20);
        knownTypes.Add(typeof(SourceCodeInfo.Location), 21);
        knownTypes.Add(typeof(UninterpretedOption), 22);
        knownTypes.Add(typeof(UninterpretedOption.NamePart), 23);
        // From 24 onward the entries come from the pb namespace, after the 24 descriptor types at
        // keys 0 to 23. Most of them follow name order.
        knownTypes.Add(typeof(AchiveType), 24);
        knownTypes.Add(typeof(AttackedBossLog), 25);
        knownTypes.Add(typeof(BattleCardRep), 26);
        knownTypes.Add(typeof(BattleCardReq), 27);
        knownTypes.Add(typeof(BattleContent), 28);
        knownTypes.Add(typeof(BattleContentAction), 29);
        knownTypes.Add(typeof(BattleContentActionType), 30);
        knownTypes.Add(typeof(BattleContentActor), 31);
        knownTypes.Add(typeof(BattleContentHit), 32);
        knownTypes.Add(typeof(BattleContentHitType), 33);
        knownTypes.Add(typeof(BattleContentPlayerType), 34);
        knownTypes.Add(typeof(BattleContentTeam), 35);
        knownTypes.Add(typeof(BattleReward), 36);
        knownTypes.Add(typeof(Buff), 37);
        knownTypes.Add(typeof(BuffInfo), 38);
        knownTypes.Add(typeof(BuildCancelRep), 39);
        knownTypes.Add(typeof(BuildCancelReq), 40);
        knownTypes.Add(typeof(BuildInfo), 41);
        knownTypes.Add(typeof(BuildOperateCompleteRep), 42);
        knownTypes.Add(typeof(BuildOperateQueue), 43);
        knownTypes.Add(typeof(BuildOperateRep), 44);
        knownTypes.Add(typeof(BuildOperateReq), 45);
        knownTypes.Add(typeof(BuildSpeedUpRep), 46);
        knownTypes.Add(typeof(BuildSpeedUpReq), 47);
        knownTypes.Add(typeof(Card), 48);
        knownTypes.Add(typeof(ChaterInfo), 49);
        knownTypes.Add(typeof(CollectInfo), 50);
        knownTypes.Add(typeof(CollectToType), 51);
        knownTypes.Add(typeof(CollectUpdateRep), 52);
        knownTypes.Add(typeof(CollectUpdateReq), 53);
        knownTypes.Add(typeof(CommonRep), 54);
        knownTypes.Add(typeof(ConnectionRequestAccepted), 55);
        knownTypes.Add(typeof(CreateRoleRep), 56);
        knownTypes.Add(typeof(CreateRoleReq), 57);
        knownTypes.Add(typeof(DailyReward), 58);
        knownTypes.Add(typeof(DailyTaskRefreshRep), 59);
        knownTypes.Add(typeof(DeleteReq), 60);
        knownTypes.Add(typeof(DetectInfo), 61);
        knownTypes.Add(typeof(DetectRep), 62);
        knownTypes.Add(typeof(DiamondBuyReq), 63);
        knownTypes.Add(typeof(DisconnectionNotification), 64);
        knownTypes.Add(typeof(EConnectionType), 65);
        knownTypes.Add(typeof(EmptyPacket), 66);
        knownTypes.Add(typeof(Energy), 67);
        knownTypes.Add(typeof(Error), 68);
        knownTypes.Add(typeof(FormationInfo), 69);
        knownTypes.Add(typeof(FriendAddRep), 70);
        knownTypes.Add(typeof(FriendInfo), 71);
        knownTypes.Add(typeof(GuildAddSearchReq), 72);
        knownTypes.Add(typeof(GuildAttackedValue), 73);
        knownTypes.Add(typeof(GuildInfo), 74);
        knownTypes.Add(typeof(GuildInfoList), 75);
        knownTypes.Add(typeof(GuildInviteInfo), 76);
        knownTypes.Add(typeof(GuildInviteList), 77);
        knownTypes.Add(typeof(GuildMemberInfo), 78);
        knownTypes.Add(typeof(GuildMemberList), 79);
        knownTypes.Add(typeof(Header), 80);
        knownTypes.Add(typeof(InGuildRep), 81);
        knownTypes.Add(typeof(InProdutionItem), 82);
        knownTypes.Add(typeof(InProdutionTech), 83);
        knownTypes.Add(typeof(InProdutionWarship), 84);
        knownTypes.Add(typeof(ItemBuildFinishRep), 85);
        knownTypes.Add(typeof(ItemBuildFinishReq), 86);
        knownTypes.Add(typeof(ItemBuildRep), 87);
        knownTypes.Add(typeof(ItemBuildReq), 88);
        knownTypes.Add(typeof(ItemInfo), 89);
        knownTypes.Add(typeof(LevelBuf), 90);
        knownTypes.Add(typeof(LoginRep), 91);
        knownTypes.Add(typeof(LoginReq), 92);
        knownTypes.Add(typeof(MailContent), 93);
        knownTypes.Add(typeof(MailDeleteReq), 94);
        knownTypes.Add(typeof(MailInfo), 95);
        knownTypes.Add(typeof(MailType), 96);
        knownTypes.Add(typeof(MainTaskType), 97);
        knownTypes.Add(typeof(MessageContent), 98);
        knownTypes.Add(typeof(MessageContentType), 99);
        knownTypes.Add(typeof(MessageInfo), 100);
        knownTypes.Add(typeof(MessageType), 101);
        knownTypes.Add(typeof(MotherShipEquipInfo), 102);
        knownTypes.Add(typeof(MotherShipEquipSkillRep), 103);
        knownTypes.Add(typeof(MotherShipEquipSkillReq), 104);
        knownTypes.Add(typeof(MotherShipInfo), 105);
        knownTypes.Add(typeof(MotherShipRep), 106);
        knownTypes.Add(typeof(MotherShipReq), 107);
        knownTypes.Add(typeof(MotherShipSkillInfo), 108);
        knownTypes.Add(typeof(MotherShipStatus), 109);
        knownTypes.Add(typeof(NoInGuildRep), 110);
        knownTypes.Add(typeof(ObjectInfo), 111);
        knownTypes.Add(typeof(OPType), 112);
        knownTypes.Add(typeof(PageTurnReq), 113);
        knownTypes.Add(typeof(PlaceAttackReq), 114);
        knownTypes.Add(typeof(PlaceInfo), 115);
        knownTypes.Add(typeof(PlaceRefreshRep), 116);
        knownTypes.Add(typeof(PlaceRefreshReq), 117);
        knownTypes.Add(typeof(PlaceType), 118);
        knownTypes.Add(typeof(PlayerGuideReq), 119);
        knownTypes.Add(typeof(PlayerInfo), 120);
        knownTypes.Add(typeof(PlayerRecord), 121);
        knownTypes.Add(typeof(PlayerSkillInfo), 122);
        knownTypes.Add(typeof(PlayerUpdateRep), 123);
        knownTypes.Add(typeof(PlayerUpdateReq), 124);
        // With the default comparer, Type keys match exactly. A lookup of typeof(Point) yields
        // 125, while a type not listed here, including a subclass of a listed type, finds no
        // entry.
        knownTypes.Add(typeof(Point), 125);
        knownTypes.Add(typeof(Production), 126);
        knownTypes.Add(typeof(RankInfo), 127);
        knownTypes.Add(typeof(RankType), 128);
        knownTypes.Add(typeof(ReportInfo), 129);
        knownTypes.Add(typeof(ReputationBuyRep), 130);
        knownTypes.Add(typeof(ReputationBuyReq), 131);
        knownTypes.Add(typeof(ReputationType), 132);
        knownTypes.Add(typeof(ResourceType), 133);
        knownTypes.Add(typeof(RewardInfo), 134);
        knownTypes.Add(typeof(Server), 135);
        knownTypes.Add(typeof(ServerList), 136);
        knownTypes.Add(typeof(ServerStatus), 137);
        knownTypes.Add(typeof(SyncPlayerInfo), 138);
        knownTypes.Add(typeof(TaskInfo), 139);
        knownTypes.Add(typeof(TaskType), 140);
        knownTypes.Add(typeof(VipPackBuyReq), 141);
        knownTypes.Add(typeof(WarShipBuildCancelRep), 142);
        knownTypes.Add(typeof(WarShipBuildCancelReq), 143);
        knownTypes.Add(typeof(WarShipBuildFinishRep), 144);
        knownTypes.Add(typeof(WarShipBuildFinishReq), 145);
        knownTypes.Add(typeof(WarShipBuildRep), 146);
        knownTypes.Add(typeof(WarShipBuildReq), 147);
        knownTypes.Add(typeof(WarShipBuildSpeedUpRep), 148);
        knownTypes.Add(typeof(WarShipBuildSpeedUpReq), 149);
        knownTypes.Add(typeof(WarShipInfo), 150);
        knownTypes.Add(typeof(WarshipRepairInfo), 151);
        knownTypes.Add(typeof(WarshipTeamInfo), 152);
        knownTypes.Add(typeof(WarshipTeamStatus), 153);
        knownTypes.Add(typeof(WeekReward), 154);
        knownTypes.Add(typeof(WorldBossInfo), 155);
        knownTypes.Add(typeof(WTRepairReq), 156);
        knownTypes.Add(typeof(WTSpeedUpOrInwardRep), 157);
        knownTypes.Add(typeof(WTSpeedUpOrInwardReq), 158);
        // GetRewardReq takes 159 after the W names rather than its place in name order, so the
        // numbers do not come from sorting. When lines are reordered, keep each number with its
        // type, because renumbering changes the key the dictionary returns for that type.
        knownTypes.Add(typeof(GetRewardReq), 159);
    }
}

// The game server stand-in (stubs/GameServer): answers to the role (governing level, commander
// skills, stamina, reputation), VIP packs, the bag and shop. No prices are charged. Diamonds are
// never sold: there is no billing here, so a purchase answers "unpaid" (isSuccess false). A second
// reputation buy in a day, a VIP pack above the VIP level or bought already, and an item the Item
// table marks unusable (status 0) are refused.
using System;
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>The governing book's item ID (the client's ItemConfig.governingBookID).</summary>
		const int GoverningBookID = 31;

		void AddRoleHandlers()
		{
			On<PlayerUpdateReq>(PacketID.PACKET_GOVERNING_UPDATE_REQ, (s, r) =>
			{
				ItemInfo book = s.Info.itemsInBackpack.Find(i => i.ID == GoverningBookID);
				if (book != null && book.count > 0) book.count--;
				Send(s, PacketID.PACKET_GOVERNING_UPDATE_REP, Governing(s));
			});
			On<EmptyPacket>(PacketID.PACKET_GBOOK_BUY_USE_REQ, (s, r) => Send(s, PacketID.PACKET_GBOOK_BUY_USE_REP, Governing(s)));
			On<PlayerUpdateReq>(PacketID.PACKET_ROLE_SKILL_UPDATE_REQ, (s, r) =>
			{
				PlayerSkillInfo skill = s.Info.playerSkillInfo.Find(x => x.ID == r.ID);
				if (skill == null) s.Info.playerSkillInfo.Add(skill = new PlayerSkillInfo { ID = r.ID, uID = NewUid() });
				skill.level++;
				Send(s, PacketID.PACKET_ROLE_SKILL_UPDATE_REP, new PlayerUpdateRep { isSuccess = true, skillInfo = skill, badge = s.Info.energy.needBadge,
					governingLevel = s.Info.governingLevel, otherTroops = s.Info.otherTroops });
			});
			On<PlayerUpdateReq>(PacketID.PACKET_ROLE_SKILL_RESET_REQ, (s, r) =>
			{
				foreach (PlayerSkillInfo skill in s.Info.playerSkillInfo) skill.level = 0;
				Send(s, PacketID.PACKET_ROLE_SKILL_RESET_REP, new PlayerUpdateRep { isSuccess = true, badge = s.Info.energy.needBadge,
					governingLevel = s.Info.governingLevel, otherTroops = s.Info.otherTroops });
			});
			// The client adds the 5 stamina itself on success; the record follows it.
			On<EmptyPacket>(PacketID.PACKET_POWER_BUY_REQ, (s, r) =>
			{
				s.Info.power += 5;
				s.Info.buyPowerCount++;
				Send(s, PacketID.PACKET_POWER_BUY_REP, Ok());
			});
			On<ReputationBuyReq>(PacketID.PACKET_REPUTATION_BUY_REQ, (s, r) =>
			{
				if (s.Info.isBuyDailyReputation) throw new InvalidOperationException("today's reputation is bought");
				s.Info.isBuyDailyReputation = true;
				s.Info.reputation += 10 * (int)r.type;
				Send(s, PacketID.PACKET_REPUTATION_BUY_REP, new ReputationBuyRep { isSuccess = true, reputation = s.Info.reputation,
					limitReputation = s.Info.limitReputation, reputationLevel = s.Info.reputationLevel });
			}, r => PacketID.PACKET_REPUTATION_BUY_REP);
			On<VipPackBuyReq>(PacketID.PACKET_BUY_VIPPACK_REQ, (s, r) =>
			{
				while (s.Info.isBuyVipPack.Count < r.buyVipLevel) s.Info.isBuyVipPack.Add(false);
				if (r.buyVipLevel > s.Info.vipLevel || s.Info.isBuyVipPack[r.buyVipLevel - 1])
					throw new InvalidOperationException("the VIP" + r.buyVipLevel + " pack is above the VIP level or bought");
				s.Info.isBuyVipPack[r.buyVipLevel - 1] = true;   // the client keeps VIP n at n - 1
				Send(s, PacketID.PACKET_BUY_VIPPACK_REP, Ok());
			}, r => PacketID.PACKET_BUY_VIPPACK_REP);
			On<DiamondBuyReq>(PacketID.PACKET_BUY_DIAMOND_REQ, (s, r) =>
				Send(s, PacketID.PACKET_BUY_DIAMOND_REP, new CommonRep { isSuccess = false }));

			// Use: one fewer in the backpack; a buff item (Item table Type 1) starts its buff.
			On<ItemBuildReq>(PacketID.PACKET_ITEM_USE_REQ, (s, r) =>
			{
				ItemInfo item = s.Info.itemsInBackpack.Find(i => r.uID != 0 ? i.uID == r.uID : i.ID == r.ID);
				if (item == null || item.count <= 0) throw new KeyNotFoundException("no item " + r.ID + " in the backpack");
				if (Row("Item", item.ID)["status"] == "0") throw new InvalidOperationException("item " + item.ID + " is not for use");
				item.count--;
				Send(s, PacketID.PACKET_ITEM_USE_REP, new ItemBuildRep { isSuccess = true, itemInfo = item, buffInfo = Buff(s, item.ID) });
			}, r => PacketID.PACKET_ITEM_USE_REP);
			On<ItemBuildReq>(PacketID.PACKET_ITEM_BUY_REQ, (s, r) =>
			{
				ItemInfo item = Items(s, r.ID, System.Math.Max(1, r.count));
				Send(s, PacketID.PACKET_ITEM_BUY_REP, new ItemBuildRep { isSuccess = true, itemInfo = item });
			});
			On<ItemBuildReq>(PacketID.PACKET_ITEM_BUY_USE_REQ, (s, r) =>
				Send(s, PacketID.PACKET_ITEM_BUY_USE_REP, new ItemBuildRep { isSuccess = true,
					itemInfo = new ItemInfo { ID = r.ID, energy = new Energy() }, buffInfo = Buff(s, r.ID) }));
		}

		PlayerUpdateRep Governing(Session s)
		{
			s.Info.governingLevel++;
			ItemInfo book = s.Info.itemsInBackpack.Find(i => i.ID == GoverningBookID);
			return new PlayerUpdateRep { isSuccess = true, governingLevel = s.Info.governingLevel, otherTroops = s.Info.otherTroops,
				governingBook = book != null ? book.count : 0, badge = s.Info.energy.needBadge };
		}

		/// <summary>Adds count of an item to the backpack (one entry per ID, as the client keeps it).</summary>
		ItemInfo Items(Session s, int id, int count)
		{
			ItemInfo item = s.Info.itemsInBackpack.Find(i => i.ID == id);
			if (item == null)
			{
				ItemInfo shop = s.Info.itemsInShop.Find(i => i.ID == id);
				s.Info.itemsInBackpack.Add(item = new ItemInfo { ID = id, uID = NewUid(), price = shop != null ? shop.price : 0, energy = new Energy() });
			}
			item.count += count;
			return item;
		}

		/// <summary>The buff a buff item starts (null for any other item), kept in the record.</summary>
		BuffInfo Buff(Session s, int itemID)
		{
			Dictionary<string, string> row = ConfigRows("Item").Find(x => x.ContainsKey("ID") && x["ID"] == itemID.ToString());
			if (row == null || !row.ContainsKey("Type") || row["Type"] != "1") return null;
			BuffInfo buff = s.Info.buffInfos.Find(b => b.ID == itemID);
			if (buff == null) s.Info.buffInfos.Add(buff = new BuffInfo { ID = itemID });
			buff.leftTime = buff.totalTime = 60 * WorkSeconds;
			return buff;
		}
	}
}

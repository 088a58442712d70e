/*
 * Fills five NGUI labels with the player's resource and diamond counts. The constructor looks up
 * the children named gold, crystal, silicate, uranium and diamond under the given transform and
 * keeps each one's UILabel. A missing child leaves its field null, and every Show overload skips
 * null labels. The parameterless Show reads current stock from PlayerData and tags each resource
 * that is at or over its capacity limit. The Energy overloads display supplied amounts instead,
 * and tag each one that is above the player's current stock.
 */
using UnityEngine;
using pb;

class BaseResShow
{
	UILabel gold;
	UILabel crystal;
	UILabel silicate;
	UILabel uranium;
	UILabel diamond;
	public BaseResShow(Transform tf)
	{
		Transform childTF;
		childTF = tf.Find("gold");
		if(null != childTF)
		{
			gold 	= 	childTF.GetComponent<UILabel>();
		}
		childTF = tf.Find("crystal");
		if(null != childTF)
		{
			crystal 	= 	childTF.GetComponent<UILabel>();
		}
		childTF = tf.Find("silicate");
		if(null != childTF)
		{
			silicate 	= 	childTF.GetComponent<UILabel>();
		}
		childTF = tf.Find("uranium");
		if(null != childTF)
		{
			uranium 	= 	childTF.GetComponent<UILabel>();
		}
		childTF = tf.Find("diamond");
		if(null != childTF)
		{
			diamond 	= 	childTF.GetComponent<UILabel>();
		}
	}
	/// <summary>
	/// Walks the production list so each resource is compared with the capacityLimit of its own
	/// production entry. A resource type with no production entry keeps its old label text.
	/// Diamonds have no limit and are shown plain. Example: gold 5000 with capacityLimit 5000 fails
	/// the &lt; test, so it is wrapped in a color tag that [-] closes.
	/// </summary>
	public void Show()
	{
		int num = PlayerData.playerInfo.productions.Count;
		Production pro;
		for(int i=0; i<num; i++)
		{
			pro = PlayerData.playerInfo.productions[i];
			switch(pro.type)
			{
			case pb.ResourceType.GOLD:
				if(null != gold)
				{
					if(PlayerData.playerInfo.energy.gold < pro.capacityLimit)
					{
						gold.text = Func.GetFormatNum(PlayerData.playerInfo.energy.gold);
					}else
					{
						gold.text	= 	"[CC592F]"+Func.GetFormatNum(PlayerData.playerInfo.energy.gold)+"[-]";
					}
				}
				break;
			case pb.ResourceType.CRYSTAL:
				if(null != crystal)
				{
					if(PlayerData.playerInfo.energy.crystal < pro.capacityLimit)
					{
						crystal.text = Func.GetFormatNum(PlayerData.playerInfo.energy.crystal);
					}else
					{
						crystal.text = "[CC592F]"+Func.GetFormatNum(PlayerData.playerInfo.energy.crystal)+"[-]";
					}
				}
				break;
			case pb.ResourceType.SILICATE:
				if(null != silicate)
				{
					if(PlayerData.playerInfo.energy.silicate < pro.capacityLimit)
					{
						silicate.text = Func.GetFormatNum(PlayerData.playerInfo.energy.silicate);
					}else
					{
						silicate.text = "[CC592F]"+Func.GetFormatNum(PlayerData.playerInfo.energy.silicate)+"[-]";
					}
				}
				break;
			case pb.ResourceType.URANIUM:
				if(null != uranium)
				{
					if(PlayerData.playerInfo.energy.uranium < pro.capacityLimit)
					{
						uranium.text = Func.GetFormatNum(PlayerData.playerInfo.energy.uranium);
					}else
					{
						uranium.text = "[CC592F]"+Func.GetFormatNum(PlayerData.playerInfo.energy.uranium)+"[-]";
					}
				}
				break;
			}
		}
		if(null != diamond)
		{
			diamond.text = Func.GetFormatNum(PlayerData.playerInfo.diamond);
		}
	}
	/// <summary>
	/// Passes the player's current diamond count, so this overload never tags the diamond label.
	/// </summary>
	public void Show(Energy energy)
	{
		Show (energy,PlayerData.playerInfo.diamond);
	}
	/// <summary>
	/// Compares each supplied amount with the player's stock. Gold 300 against a stock of 200 is
	/// wrapped in a color tag, while 200 or less is shown plain.
	/// </summary>
	public void Show(Energy energy, int diamondnum)
	{
		if(null != gold)
		{
			if(energy.gold > PlayerData.playerInfo.energy.gold)
			{
				gold.text = "[FF0000]"+ Func.GetFormatNum(energy.gold)+"[-]";
			}else
			{
				gold.text = Func.GetFormatNum(energy.gold);
			}
		}
		if(null != crystal)
		{
			if(energy.crystal > PlayerData.playerInfo.energy.crystal)
			{
				crystal.text = "[FF0000]"+ Func.GetFormatNum(energy.crystal)+"[-]";
			}else
			{
				crystal.text = Func.GetFormatNum(energy.crystal);
			}
		}
		if(null != silicate)
		{
			if(energy.silicate > PlayerData.playerInfo.energy.silicate)
			{
				silicate.text = "[FF0000]"+ Func.GetFormatNum(energy.silicate)+"[-]";
			}else
			{
				silicate.text = Func.GetFormatNum(energy.silicate);
			}
		}
		if(null != uranium)
		{
			if(energy.uranium > PlayerData.playerInfo.energy.uranium)
			{
				uranium.text = "[FF0000]"+ Func.GetFormatNum(energy.uranium)+"[-]";
			}else
			{
				uranium.text = Func.GetFormatNum(energy.uranium);
			}
		}
		if(null != diamond)
		{
			if(diamondnum > PlayerData.playerInfo.diamond)
			{
				diamond.text = "[FF0000]"+ Func.GetFormatNum(diamondnum)+"[-]";
			}else
			{
				diamond.text = Func.GetFormatNum(diamondnum);
			}
		}
	}
}

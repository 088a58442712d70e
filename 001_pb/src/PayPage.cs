/*
 * Builds the recharge tab: it shows the first-recharge rewards until they have been received,
 * fills a toggle grid with one entry per recharge package, and tracks the chosen package id. Awake
 * caches the child objects and Start fills both areas. Init can be called again from outside to
 * refresh the reward block.
 */
using UnityEngine;

public class PayPage : MonoBehaviour {
	
	Transform thisTF;
	Transform btnRecharge;
	GameObject rewards;
	
	Transform payOption;
	GameObject temp;
	GameObject goGrid;
	/// <summary>
	/// Id of the selected package; it starts as the first id in RechargeConfig.ids and changes when
	/// an entry is clicked.
	/// </summary>
	int currPayId;
	
	void Awake() {
		thisTF = transform;		
		rewards = thisTF.Find("rewards").gameObject;
		btnRecharge = thisTF.Find("recharge");
		UIEventListener.Get(btnRecharge.gameObject).onClick = OnBtnPay;
		payOption = thisTF.Find("payOption");
		goGrid = payOption.Find("Grid").gameObject;
		temp = payOption.Find("temp").gameObject;
	}
	
	void Start () {
		Init();
		InitPayOption();
	}
	
	/// <summary>
	/// Once rewards are received, the reward block is hidden and the recharge button moves up to y
	/// 350; otherwise the button sits at y 280 below the filled rewards.
	/// </summary>
	public void Init() {
		if (PlayerData.playerInfo.recharges.received) {
			rewards.SetActive(false);
			btnRecharge.localPosition = new Vector3(btnRecharge.localPosition.x, 350, btnRecharge.localPosition.z);
		}
		else {
			btnRecharge.localPosition = new Vector3(btnRecharge.localPosition.x, 280, btnRecharge.localPosition.z);
			InitFirstPayRewards(rewards.transform);
		}
	}
	
	void InitFirstPayRewards(Transform tf) {
		Transform tfrewards = null;
		int reward_count = PlayerData.playerInfo.recharges.rewards.Count;
        // The reward area has six fixed slots named "0" to "5", and only the first reward_count
        // are filled; for example, 3 rewards fill slots 0–2 and leave 3–5 as they are.
        for( var i = 0; i < 6; ++i )
        {
			tfrewards = tf.Find(i.ToString());
			if (i < reward_count) {
				UIManager.LoadPicture(tfrewards.GetComponent<UISprite>(), ItemConfig.GetPicByID( (int)PlayerData.playerInfo.recharges.rewards[i].ID ), false );
				tfrewards.Find("Label").GetComponent<UILabel>().text = "X"+PlayerData.playerInfo.recharges.rewards[i].count;
			}
        }
	}
    void InitPayOption(){
		GameObject child= null;	
        Transform cf = null;
        int count = RechargeConfig.ids.Count;
		int id = 0;
        for(var i = 0; i<count; i++)
        {
			id = RechargeConfig.ids[i];
            // Each entry clones the temp object into the grid; its name is set to the package id
            // so OnItemClick can read the id back with int.Parse.
            child = NGUITools.AddChild(goGrid, temp);
			cf = child.transform;
			
			cf.name = id.ToString();
			// The first entry starts switched on, so a package is selected before any click.
			if (i==0) {
				child.GetComponent<UIToggle>().value= true;
				currPayId = id;
			}
			
			UIManager.LoadPicture(cf.Find("icon").GetComponent<UISprite>(), RechargeConfig.GetIconByID(id), true );
			cf.Find("name").GetComponent<UILabel>().text = RechargeConfig.GetNameByID(id);
			cf.Find("num").GetComponent<UILabel>().text = RechargeConfig.GetPriceByID(id);
			cf.Find("dialog").GetComponent<UILabel>().text = RechargeConfig.GetDialogByID(id);
			cf.Find("effect").GetComponent<UILabel>().text = RechargeConfig.GetSaleByID(id);
            child.SetActive(true);
			
			UIEventListener.Get(child.gameObject).onClick = OnItemClick;
        }
		// Asks the grid to lay out the newly added children.
		goGrid.GetComponent<UIGrid>().repositionNow = true;
    }
	
	void OnItemClick(GameObject go) {
		currPayId = int.Parse(go.name);
	}
	
	/// <summary>
	/// Starts the recharge through the interaction singleton; the call takes no package id.
	/// </summary>
	void OnBtnPay(GameObject go) {
		Play800Interaction.getInstance().Recharge();
	}

	void Pay() {
	}
}

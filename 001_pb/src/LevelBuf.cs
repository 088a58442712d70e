/*
 * Level buff strip. Awake loads the buff types, then Start sizes six slot arrays and three tip
 * labels, binds the children buf0..buf5 and level1..level3, and paints each slot from the player's
 * owned buffs. Clicking a slot opens a tips popup with the buff's name, the player's level and all
 * three level descriptions. A toggle button slides the strip by 840 units and hides or shows the
 * slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelBuf : MonoBehaviour {

	private Transform thistf;
	private UIButton[] bufBtn;
	private UISprite[] buflist;
	private GameObject btn;
	private GameObject bufTipsObj;
	private UILabel[] buflevels;
	private UILabel bufname;
	private UISprite buficon;
	List<int> buffTypeList = new List<int>();

	void  Awake (){
			thistf = this.transform;
			buffTypeList = LevelBufConfig.GetBufTypes();
	}

	void  Start (){
	
			bufBtn = new UIButton[6];
			buflist = new UISprite[6];
			buflevels = new UILabel[3];

			InitPanleCompnent();
			InitPanleData ();
	}

	void InitPanleCompnent()
	{
		// Six slots, so the scene must provide buf0 to buf5, each with a Background sprite.
		int a  = buflist.Length;		
		for (int i=0; i<a;i++) 
		{
			bufBtn[i]=thistf.Find("buf"+i).GetComponent<UIButton>();
			buflist[i]=thistf.Find("buf"+i+"/Background").GetComponent<UISprite>();
			UIEventListener.Get (thistf.Find("buf"+i).gameObject).onClick = OnBufClick;
		}

		btn=thistf.Find ("Sprite/Button").gameObject;
		UIEventListener.Get (btn).onClick = OnBtnClick;


		Transform bufTipsTF=thistf.Find("bufTips");
		bufTipsObj=bufTipsTF.gameObject;
		UIEventListener.Get (bufTipsTF.Find("bg").gameObject).onClick =HideBufTips;
		UIEventListener.Get (bufTipsTF.Find("ButtonClose").gameObject).onClick =HideBufTips;

		buficon=bufTipsTF.Find ("buficon").GetComponent<UISprite>();
		bufname=bufTipsTF.Find("bufname").GetComponent<UILabel>();

		a  = buflevels.Length;
		for (int i=1; i<=a;i++) 
		{
			buflevels[i-1]=bufTipsTF.Find("level"+i).GetComponent<UILabel>();
		}
		
	}

	private struct Buflevel
	{
		public  UILabel name;
		public UILabel condition;
		public UILabel effect;
	}
	
	void OnBtnClick (GameObject go)
	{

		UISprite sp= go.transform.Find("Background").GetComponent<UISprite>();


		string spriteName=sp.spriteName;

			int count=buflist.Length;
			// Only the two arrow sprite names are handled. "shou_up" moves the strip right by 840
			// and hides the slots, and "chu_up" moves it back left and shows them; any other name
			// does nothing.
			switch (spriteName){
			case "shou_up":
			sp.spriteName="chu_up";
				go.transform.parent.localPosition=new Vector3 (go.transform.parent.localPosition.x+840,go.transform.parent.localPosition.y,go.transform.parent.localPosition.z);
			
				for (int i=0; i<count; i++) {
					buflist[i].transform.parent.gameObject.SetActive(false);
				}


			break;
			case "chu_up":
			sp.spriteName="shou_up";
				go.transform.parent.localPosition=new Vector3 (go.transform.parent.localPosition.x-840,go.transform.parent.localPosition.y,go.transform.parent.localPosition.z);
				for (int i=0; i<count; i++) {
					buflist[i].transform.parent.gameObject.SetActive(true);
				}
			break;
			}

		}

	void OnBufClick (GameObject go)
	{
		UISoundPlayer.PlayUiClickSound ();
		// Reads the single digit after "buf" in the object name, so "buf4" gives slot 4. This
		// works because the slots run from 0 to 5.
		int count=int.Parse(go.name.Substring(3,1));
		Debug.Log ("-----------------"+count);
		if ("daojukuang1"!=buflist[count].spriteName) {
			ShowBufTips(count);
				}
	}



	void ShowBufTips (int index)
	{
		int count = buffTypeList.Count;
		if(index < count)
		{
			int type = buffTypeList[index];
			int[]bufs=LevelBufConfig.GetBufsByType(type);
			
			// By default the tip shows the type's first buff at level 0. An owned buff of the same
			// type replaces it, and if there are several, the last one in levelBufs wins.
			int bufID = bufs[0]; 
			int bufLevel = 0;
			int bufIDCount = PlayerData.playerInfo.levelBufs.Count;
			for (int i=0; i<bufIDCount; i++) 
			{
				if(type == LevelBufConfig.GetTypeByID(PlayerData.playerInfo.levelBufs[i].ID))
				{
					bufID=PlayerData.playerInfo.levelBufs[i].ID;
					bufLevel = PlayerData.playerInfo.levelBufs[i].level;
				}				
			}			
			
			UIManager.LoadPicture(buficon,LevelBufConfig.GetIconByID(bufID),false);
			bufname.text = LevelBufConfig.GetNameByID(bufID)+" LV:"+bufLevel;
			// Each type needs at least three buffs. The line matching the owned level turns green:
			// level 2 colours the second line, and level 0 leaves all lines white.
			for (int i=0; i<3; i++) 
			{
				buflevels[i].text = LevelBufConfig.GetNameByID(bufID)+"Lv."+(i+1)+LevelBufConfig.GetDescriptionByID(bufs[i]);
				if(bufLevel == (i+1))
				{
					buflevels[i].color = Color.green;
				}else
				{
					buflevels[i].color = Color.white;
				}
			}
			bufTipsObj.SetActive (true);
		}
	}


	
	void  InitPanleData (){
		
		
		int playerInfoBufCount = PlayerData.playerInfo.levelBufs.Count;
		
		List<int>bufIDList=new List<int>();
		for (int i=0; i<playerInfoBufCount; i++) 
		{
			// This list holds buff types, not ids, so a slot counts as owned when any owned buff
			// shares its type.
			bufIDList.Add(LevelBufConfig.GetTypeByID(PlayerData.playerInfo.levelBufs[i].ID));
		}



		int configBufCount=buffTypeList.Count;
		
		int configListCount = buflist.Length;
		int type=0;
		for (int i=0; i<configListCount; i++) 
		{
			// Slots past the configured types keep their scene state. Unowned types get a disabled
			// button and an icon tinted black.
			if(i < configBufCount)
			{
				type=buffTypeList[i];
				int[]bufs=LevelBufConfig.GetBufsByType(type);
				if(bufIDList.Contains(type))
				{
					UIManager.SetUIButtonNormalSprite(bufBtn[i],LevelBufConfig.GetIconByID(bufs[0]));
					UIManager.ResetPictureColorToNormal(buflist[i]);
				}
				else {
					bufBtn[i].enabled=false;
					UIManager.LoadPicture(buflist[i],LevelBufConfig.GetIconByID(bufs[0]),false);
					UIManager.ResetPictureColorToNormal (buflist[i],Color.black);
				}
		
			}
		}
		
	}

	void HideBufTips (GameObject go){
		bufTipsObj.SetActive(false);
	}
}

/*
 * Role creation window. The player picks a male or female portrait, types or rolls a name and
 * presses OK, which checks the name, greys the button and sends a create-role packet. The reply
 * arrives through Messenger in onCreate. On success it stores the player data, clears the login
 * screens and loads the fight scene; on refusal it restores the button. isMan starts false, so the
 * female portrait is highlighted first.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CreationRole : MonoBehaviour
{

	private Transform thisTF;

	private UISprite spMan;
	private UISprite spWoman;

	private UIInput	inpName;
	private bool isMan;

	/// <summary>
	/// Count of ids in RandNameConfig. OnRandName draws from ids[0 .. randNameCount-1], so this
	/// must be positive before any roll.
	/// </summary>
	private int randNameCount;

	void Awake ()
	{
		thisTF = transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
        UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = OnEnter;
		inpName = thisTF.Find ("Input").GetComponent<UIInput> ();

		spMan = thisTF.Find ("spMan").GetComponent<UISprite> ();
		spWoman = thisTF.Find ("spWoman").GetComponent<UISprite> ();

		UIEventListener.Get (spMan.gameObject).onClick = OnRoleManClick;
		UIEventListener.Get (spWoman.gameObject).onClick = OnRoleClick;
		UIEventListener.Get (thisTF.Find ("ButtonRand").gameObject).onClick = OnRandName;
		refurbishMan ();
	}

	void Start ()
	{
		InitRandName ();
	}

	void InitRandName ()
	{
		randNameCount = RandNameConfig.ids.Count;
		// The name table is loaded on first use, and later windows find it filled and skip Init.
		if (randNameCount == 0) {
			RandNameConfig.Init ();
				randNameCount = RandNameConfig.ids.Count;
		}
		
		OnRandName ();

	}

	void refurbishMan ()
	{
		if (isMan) {
			UIManager.ResetPictureColorToNormal (spMan);
			UIManager.SetPictureColorToGray (spWoman);
				}else {
			UIManager.SetPictureColorToGray (spMan);
			UIManager.ResetPictureColorToNormal (spWoman);
		}

	}

	void OnRoleManClick (GameObject go)
	{
		isMan = true;
		refurbishMan ();
	}

	void OnRoleClick (GameObject go)
	{
		isMan = false;
		refurbishMan ();
	}

	void OnBtnClose (GameObject go)
	{
		UIManager.DeleteUI (gameObject);
	}

	void OnEnter (GameObject go)
	{
		if (string.IsNullOrEmpty (inpName.value)) {
            Alert.ShowAlert(LangConfig.GetString("L0003"));
			return;
		}
		
		// The name may be at most 12 units by CharLength. Twelve ASCII letters pass, and so do six
		// CJK characters at 2 each (12), but seven make 14 and are refused. The check uses the
		// untrimmed text, so surrounding spaces count.
		if (12 < CharLength(inpName.value)) {
			Alert.ShowAlert(LangConfig.GetString("L0118"));
			return;
		}
		UIManager.SetButtonColorToGray(thisTF.Find("ButtonOK").gameObject);
		pb.CreateRoleReq req = new pb.CreateRoleReq ();

		req.isMale = isMan;
		req.RoleName = inpName.value.Trim();

		// Guest logins send the Game Center player id or the third-party account name, falling
		// back to the device identifier when that is empty. Account logins send the saved account
		// name.
		if (LocalDataer.isGuestLogin) {
			if(Global.isGameCenter)
			{
				req.account = Social.localUser.id;
			}else
			{
				req.account = LocalDataer.thirdPartyAccountName;
			}
			if(string.IsNullOrEmpty(req.account))
			{
				req.account = SystemInfo.deviceUniqueIdentifier;
			}
		} else {
			req.account = LocalDataer.accountName;
		}
		
		// Adds the listener on every send; onCreate removes it when the reply comes, so a refused
		// name leaves none behind for the next press.
		Messenger.AddListener<byte[]>(PacketID.PACKET_CREATE_ROLE_REP,onCreate);
		NetService.SendPacket (PacketID.PACKET_CREATE_ROLE_REQ, req);
	}
	
	/// <summary>
	/// Counts characters with codes 0 to 127 as 1 and every other character as 2; for example, "Ab"
	/// gives 2.
	/// </summary>
	int CharLength(string str){
		int l = 0;
		int len = str.Length;
		string s = string.Empty;
		int asc;
		for(int i = 0;i < len;++i)
		{
			s = str.Substring(i, 1);
			asc = Convert.ToChar(s);
			if(asc < 0 || asc > 127) l += 2; else l += 1;
		}
		return l;
	}
	
    void onCreate(byte[] bytes)
    {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_CREATE_ROLE_REP,onCreate);
        pb.CreateRoleRep msg = NetService.ProtoDeserialize<pb.CreateRoleRep>(bytes);
		Debug.Log ("onCreate() "+msg.isSucceed);
		if (msg.isSucceed) {
            BackGroundMusicPlayer.TempStopMusic();
            Global.SetServerTime(msg.ServerTimer);
            PlayerData.playerInfo = msg.playerInfo;

            GameManager.LoginSuccess();
			
			Play800Interaction.getInstance().Reg();

			// The login panel clone and the root-level Denglu object are destroyed when found, and
			// this window is hidden before the movie plays and the fight scene loads.
			if (UIManager.rootTransForm.Find("LoginPanel(Clone)")) {
				Destroy(UIManager.rootTransForm.Find("LoginPanel(Clone)").gameObject);
			}
			if(thisTF.Find("/Denglu"))
			{
				Destroy(thisTF.Find("/Denglu").gameObject);
			}
			gameObject.SetActive(false);
			
			Debug.Log("movie start time: " + System.DateTime.Now);
			Handheld.PlayFullScreenMovie("Movie.MP4", Color.black, FullScreenMovieControlMode.Hidden);
			b.BattlePlay.ShowGameMoive();
			Debug.Log("1movie time: " + System.DateTime.Now);
			SceneManager.LoadToScene(SceneManager.Scenes.Fight);
			Debug.Log("2movie time: " + System.DateTime.Now);
		} else {
			// A name the server refuses gives OK back; the server's error packet says why.
			UIManager.ResetButtonColorToNormal(thisTF.Find("ButtonOK").gameObject);
		}
	}

	void OnRandName (GameObject go = null)
	{
		string tmpFirstName = string.Empty;
		string tmpLastName = string.Empty;
		// Random.Range with int bounds excludes the upper bound, so randID is always one of the
		// loaded ids. The name follows the gender selected at the moment of the roll; switching
		// gender later does not reroll it.
		int randID=RandNameConfig.ids [UnityEngine.Random.Range (0, randNameCount)];
		if (isMan) {
			tmpFirstName = RandNameConfig.GetBoyFirstNameByID(randID);
			tmpLastName = RandNameConfig.GetBoyLastNameByID(randID);
		} else {
			tmpFirstName = RandNameConfig.GetGirlFirstNameByID(randID);
			tmpLastName = RandNameConfig.GetGirlLastNameByID(randID);
		}

		inpName.value = tmpFirstName + tmpLastName;
	}
}

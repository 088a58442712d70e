/*
 * Start screen. Awake shows the saved account name and wires the name, server and background
 * buttons, and Start downloads the server list into LoginData.serverJsonData and labels the last
 * used server. Each click first calls CheckConectSuccess: while the list is null, it shows a
 * network error whose retry restarts the download, and the click stops there. Once the list is
 * loaded, the name and server buttons open their windows and the background starts the quick
 * login.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class LoginPanel : UnityEngine.MonoBehaviour 
{
	
	private UnityEngine.Transform thisTF;
	
	private UILabel labName;
	private UILabel labServerName;
	
	void  Awake (){
		thisTF = transform;
		labServerName = thisTF.FindChild ("ButtonServer/Label").GetComponent<UILabel> ();
		labName = thisTF.FindChild ("ButtonName/Label").GetComponent<UILabel> ();
		UIEventListener.Get (thisTF.Find ("ButtonName").gameObject).onClick = OnNameClick;
		Refubish ();
		UIEventListener.Get (thisTF.Find ("ButtonServer").gameObject).onClick = OnServerClick;

        UIEventListener.Get(thisTF.FindChild("bg").gameObject).onClick = OnQuickLoginClick;
	}

	// 游客登录
	void OnButtonTourist(GameObject go)
	{
        UISoundPlayer.PlayUiClickSound();
        LoginCtrl.TouristLogin();
	}
	
	void Start(){
        StartCoroutine(GetServersList());

		// The two buttons scale in one after the other, starting at 0.3 and 0.6 seconds, each over
		// 0.3 seconds.
		iTween.ScaleFrom(thisTF.Find("ButtonName").gameObject,iTween.Hash("scale",Vector3.zero*0.3f,"delay",0.3f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom(thisTF.Find("ButtonServer").gameObject,iTween.Hash("scale",Vector3.zero*0.3f,"delay",0.6f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	void Refubish()
	{
		// An empty saved name leaves the label as it was set in the scene.
		if (!string.IsNullOrEmpty (LocalDataer.accountName)) {
			labName.text = LocalDataer.accountName;
		}
	}

	IEnumerator GetServersList ()
	{
		Loading.Show();
		string url =  Global.serverListUrl + "passport/index.php/ServerData/getServerList";
		Debug.Log("Conect "+url);
		WWW www = new WWW (url);
		yield return www;
		Loading.Hide();
        if (www.error == null) {
			Debug.Log("Conect Success "+www.text);
			LoginData.serverJsonData = JsonMapper.ToObject (www.text);
			labServerName.text = (string)LoginData.serverJsonData [LocalDataer.lastLoginServerIndex] ["ServerName"];
		}else{
			Debug.Log("Conect Error "+www.error);
			// A failed download leaves serverJsonData unchanged, so the retry dialog appears at
			// once if the list is still null.
			CheckConectSuccess();
		}
	}
	
	void OnNameClick (GameObject go)
	{
		Debug.Log("OnNameClick()");

		if(!CheckConectSuccess())
			return;
		
		WindowsManager.LoadWindow (WindowsManager.Windows.accountPanel);
		UIManager.DeleteUI (gameObject);
	}

	void  OnServerClick ( GameObject go){
		Debug.Log ("OnServerClick()");

		if(!CheckConectSuccess())
			return;

		WindowsManager.LoadWindow (WindowsManager.Windows.ChooseServer);
		UIManager.DeleteUI (gameObject);
	}

	void OnQuickLoginClick (GameObject go)
	{
        UISoundPlayer.PlayUiClickSound();

		if(!CheckConectSuccess())
			return;

		Debug.Log ("OnQuickLoginClick() isGuest="+LocalDataer.isGuestLogin);

		Play800Interaction.getInstance().Login();
	}

	bool CheckConectSuccess()
	{
		if (LoginData.serverJsonData == null) {
			ExceptionManager.NetworkException(delegate {
				StartCoroutine (GetServersList ());
			});
			return false;
		}
		return true;
	}
}

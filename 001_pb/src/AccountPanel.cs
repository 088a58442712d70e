/*
 * Account login window. Awake wires the buttons and fills the server button with the last used
 * server's name from LoginData.serverJsonData, so the server list must be loaded before this
 * window opens; LoginPanel checks this first. The close, forget-password and server buttons each
 * remove this window and load another one, while the tourist and login buttons hand off to
 * LoginCtrl.
 */
using UnityEngine;
using LitJson;

public class AccountPanel : MonoBehaviour
{
	private Transform thisTF;

	private UIInput	inpAccount;
	private UIInput	inpPassword;


	void Awake ()
	{
		thisTF = transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
        UIEventListener.Get(thisTF.Find("ButtonForget").gameObject).onClick = OnButtonForget;
		UIEventListener.Get (thisTF.Find ("ButtonTourist").gameObject).onClick = OnButtonTourist;
		UIEventListener.Get (thisTF.Find ("ButtonLogin").gameObject).onClick = OnButtonLogin;
		Transform ButtonServer = thisTF.Find ("ButtonServer");

		UIEventListener.Get (ButtonServer.gameObject).onClick = OnButtonServer;

		inpAccount = thisTF.Find ("InputAccount").GetComponent<UIInput> ();
		inpPassword = thisTF.Find ("InputPassword").GetComponent<UIInput> ();

		// The shared server list is indexed by the saved index, which ChooseServer writes from the
		// row the player checked.
		ButtonServer.Find ("Label").GetComponent<UILabel> ().text = (string)LoginData.serverJsonData [LocalDataer.lastLoginServerIndex] ["ServerName"];
	}

    private void OnBtnClose(GameObject go)
    {
		UIManager.DeleteUI(gameObject);
		WindowsManager.LoadWindow (WindowsManager.Windows.LoginPanel);
    }

    private void OnButtonForget(GameObject go)
    {
		UIManager.DeleteUI(gameObject);
		WindowsManager.LoadWindow (WindowsManager.Windows.FindPassword);
	}

	void OnButtonTourist (GameObject go)
	{
        LoginCtrl.TouristLogin();
	}

	void OnButtonLogin(GameObject go)
	{
		Debug.Log ("OnButtonLogin() ");
		// If either field is empty, an alert is shown and nothing is sent.
		if (string.IsNullOrEmpty (inpAccount.value) || string.IsNullOrEmpty (inpPassword.value)) {
			Alert.ShowAlert(LangConfig.GetString("L0002"));
			return;
		}
        LoginCtrl.AccountLogin(inpAccount.value, inpPassword.value);
	}

	void OnButtonServer(GameObject go)
	{
		UIManager.DeleteUI(gameObject);
		WindowsManager.LoadWindow (WindowsManager.Windows.ChooseServer);
	}

	void Start()
	{
		// Vector3.zero*0.3f is still zero, so the window grows from nothing with an elastic ease
		// over half a second.
		iTween.ScaleFrom(gameObject,iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
	}
}

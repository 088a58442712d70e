/// <summary>
/// Window whose close button reopens the account panel and then removes this window from the UI.
/// </summary>
public class FindPassword : UnityEngine.MonoBehaviour
{

	private UnityEngine.Transform thisTF;
	
	void Awake ()
	{
		thisTF = transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
	}
	
	void OnBtnClose (UnityEngine.GameObject go)
	{
		WindowsManager.LoadWindow (WindowsManager.Windows.accountPanel);
		UIManager.DeleteUI (gameObject);
	}
}

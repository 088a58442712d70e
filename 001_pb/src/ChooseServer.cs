/*
 * Server picker. Start downloads the server list, stores the parsed JSON in
 * LoginData.serverJsonData and builds one toggle row per entry. OK stores the checked row's
 * position as LocalDataer.lastLoginServerIndex and returns to the login panel, which reads that
 * same index. The servers list holds the toggles in JSON order, so a toggle's position is its
 * server's index.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ChooseServer : MonoBehaviour
{
	private Transform thisTF;
	private Transform tfGrid;
	private GameObject goItem;

	private UIGrid	grid;

	private List<UIToggle> servers = new List<UIToggle>();

	void Awake ()
	{
		thisTF = transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
        UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = OnEnter;
        tfGrid = thisTF.Find("ServerList/Grid");
        grid = tfGrid.GetComponent<UIGrid>();
		goItem = tfGrid.Find ("Item").gameObject;
	}

	void Start()
	{
		StartCoroutine (GetServersList ());
		iTween.ScaleFrom(gameObject,iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
	}

	IEnumerator GetServersList ()
	{
		WWW www = new WWW (Global.serverListUrl + "passport/index.php/ServerData/getServerList");
		yield return www;
		// On a network error no rows are built and the list keeps only the template row.
		if (www.error == null) {
			LoginData.serverJsonData = JsonMapper.ToObject (www.text);
			Debug.Log ("GetServersList() "+LoginData.serverJsonData.Count);
			for (int i =  0; i < LoginData.serverJsonData.Count; i ++) {
					// The first entry reuses the template row and starts checked, and later
					// entries are unchecked clones. For example, three servers give the template
					// plus two copies, with server 0 selected.
					if(i == 0){
						ShowServerInfo (goItem, LoginData.serverJsonData [i]);
						goItem.GetComponent<UIToggle>().value = true;
						servers.Add (goItem.GetComponent<UIToggle>());
					}else{
						GameObject goAdd = Instantiate(goItem) as GameObject;
						Transform addTF = goAdd.transform;
						// Setting parent this way keeps the clone's world scale, so the local
						// scale is reset to one to match the template.
						addTF.transform.parent = tfGrid;
						addTF.localScale = Vector3.one;
						ShowServerInfo (goAdd, LoginData.serverJsonData [i]);
						goAdd.GetComponent<UIToggle>().value = false;
						servers.Add (goAdd.GetComponent<UIToggle>());
					}
					
			}
			// Asks the grid to lay out the new rows on its next update.
			grid.repositionNow = true;
		}
	}

	void ShowServerInfo(GameObject go, JsonData jd)
	{
		Transform itemTF = go.transform;
		itemTF.Find ("Label").GetComponent<UILabel> ().text = (string)jd ["ServerName"];
	}

	void OnBtnClose (GameObject go)
	{
		UIManager.DeleteUI (gameObject);
		WindowsManager.LoadWindow (WindowsManager.Windows.LoginPanel);
	}
	void OnEnter (GameObject go)
	{
		LocalDataer.lastLoginServerIndex = servers.IndexOf (servers.Find (tog => {bool ret = true; return tog.value == ret;} ) );
		Debug.Log ("LocalDataer.lastLoginServerIndex="+LocalDataer.lastLoginServerIndex);
		UIManager.DeleteUI (gameObject);
		WindowsManager.LoadWindow (WindowsManager.Windows.LoginPanel);
	}
}

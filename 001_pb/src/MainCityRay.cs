/*
 * Drives the main city scene: a tap on the background raycasts into buildings and ships, flies the
 * camera along that building's path, then loads the building's scene. Start fills the lookup
 * dictionaries, keyed by name or id, from BuildConfig.allCityBuildIdList. click and
 * GuideClickBuild both go through hitBuild, which starts an iTween path move and registers
 * OnMoveComplete, and that hands the building name to RayHitBuild to pick a scene. isMoveCamera
 * blocks taps while the camera is in flight, and MoveBack plays the current path in reverse.
 * Dragging pans the camera between two x limits, and the sky cube rotation is kept in a static
 * field so it carries over when the scene is loaded again.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainCityRay : MonoBehaviour {
	public static MainCityRay instance;
	/// <summary>
	/// Start copies this into the sky cube and its timer keeps it updated; identity means nothing
	/// has been saved yet, so the scene's own rotation is kept.
	/// </summary>
	private static Quaternion skyQua = Quaternion.identity;

	private Camera mainCamera;
	private Transform tfMainCamera;
	private Vector3 vMainCameraEuler;
	private Vector3 vMainCameraPosition;
	private GameObject goMainCamera;
	/// <summary>
	/// Right-hand pan limit used in Update; the left limit is the camera's starting local position
	/// recorded in Start.
	/// </summary>
	private static readonly Vector3 MainCameraMaxRightPositin = new Vector3(8.66f, 2.33f, -4.07f);
	public Transform buildsTF;
	private Transform tfDirectionalLight;
	private Transform tfLight;
	private Transform tfSkyCube;
	private Transform tfShipStand;
	private Transform thisTF;
	private Transform tfBuild8;
	private GameObject nowHitGO;
	private Vector3[] nowPath;
	/// <summary>
	/// Set when a camera flight starts and cleared by a timer, not by the tween finishing.
	/// </summary>
	private bool isMoveCamera = false;

	public Dictionary<int,Transform> dicIdTF = new Dictionary<int, Transform> ();
	/// <summary>
	/// Element 0 of each array is overwritten with the camera position, in Start and again in
	/// hitBuild, so a flight always starts where the camera is.
	/// </summary>
	public Dictionary<string, Vector3[]> pathVectors = new Dictionary<string, Vector3[]>();
	public Dictionary<string, Vector3> targetVectors = new Dictionary<string, Vector3>();
	public Dictionary<int,Material> dicIdMaterial = new Dictionary<int, Material>();
	public Dictionary<string,int> dicNameID = new Dictionary<string, int>();
	/// <summary>
	/// Number tags made in RefurbishShip, hidden while zoomed into a building and shown again by
	/// MoveBack.
	/// </summary>
	List<GameObject> shipTipsGo = new List<GameObject>();

	/// <summary>
	/// Only the light root and the background's click and press handlers are set here; the camera
	/// and scene roots are looked up in Start, so click relies on Start having run.
	/// </summary>
	void Awake() {
		instance = this;
		thisTF = transform;
		tfLight = thisTF.Find ("/Light");
		GameObject hitBg = thisTF.Find ("bg").gameObject;
		UIEventListener.Get (hitBg).onClick = click;
		UIEventListener.Get (hitBg).onPress = MyOnPress;
	}

	void click(GameObject go){
		Debug.Log("click() ");
		if (isMoveCamera) {
			return;
		}
		Ray ray = mainCamera.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		// Ray length is 50, and only the build and actor layers can be hit.
		if (Physics.Raycast(ray, out hit, 50,((1<<LayerType.LAYER_BUILD ) | (1 << LayerType.LAYER_ACTER)))) {
			UISoundPlayer.PlayUiClickSound();
			Transform hitTF = hit.collider.transform;
			// A building's collider sits two levels below buildsTF (Builds/<name>/collider), so
			// the grandparent test tells a building from a ship; any other hit is taken as a ship,
			// and its collider name is handed to the ShipTips window.
			if(hitTF.parent.parent == buildsTF){			
				nowHitGO = hitTF.parent.gameObject;
				string name = nowHitGO.name;
				// A building with no camera path shows the L0009 message and no flight starts.
				if(!pathVectors.ContainsKey(name)){
					Alert.ShowAlert(LangConfig.GetString ("L0009"), null);
					return;
				}
				int curCenterLevel = BuildConfig.GetBuildLevelByID (BuildConfig.CenterID);
				// Locked while the center's level is below the building's required level; L0032 is
				// shown with that required level, e.g. a center at level 3 and a building needing
				// 5 shows 5.
				if(curCenterLevel < BuildConfig.GetNeedCenterLvByID(dicNameID[name])){
					Alert.ShowAlert(LangConfig.GetString ("L0032",BuildConfig.GetNeedCenterLvByID(dicNameID[name])), null);
					return;
				}
				hitBuild();			
			} else {
				ShipTips.shipName = hitTF.name;
				WindowsManager.LoadWindow(WindowsManager.Windows.ShipTips);
			}
		}
	}

	void hitBuild(){
		string name = nowHitGO.name;
		// Repeated here because GuideClickBuild enters without going through click.
		if(!pathVectors.ContainsKey(name)){
			Alert.ShowAlert(LangConfig.GetString ("L0009"), null);
			return;
		}
		isMoveCamera = true;
		nowPath = pathVectors[name];
		// Writes into the array held in pathVectors itself, so the stored path's first point
		// follows wherever panning left the camera.
		nowPath[0] = tfMainCamera.position;
		// Two-second flight that turns the camera toward the building's "path" child position.
		iTween.MoveTo (goMainCamera, iTween.Hash ("path", nowPath, "time", 2,"looktarget",targetVectors[name]));
		if (dicNameID.ContainsKey (name)) {
			MainUi.instance.HideOtherBuildLevels(dicNameID[name]);
			ShipTipsSetActive(false);
		}
		// Fires at 1.5 s, before the 2 s tween ends, so the scene load in RayHitBuild starts while
		// the camera is still moving.
		TimerManager.Register(1.5f,OnMoveComplete);
		MainUi.instance.HideUIs();
	}

	/// <summary>
	/// Skips click's lock-level check; buildName must name a direct child of Builds.
	/// </summary>
	public void GuideClickBuild(string buildName){
		nowHitGO = buildsTF.Find (buildName).gameObject;
		hitBuild ();
	}

	void OnMoveComplete(){
		isMoveCamera = false;
		RayHitBuild (nowHitGO.name);
	}

	/// <summary>
	/// Needs an earlier hitBuild to have set nowPath; reversing it ends the flight at the point
	/// hitBuild recorded as the camera's position before leaving.
	/// </summary>
	public void MoveBack () {
		MainUi.instance.ShowUIs ();
		isMoveCamera = true;
		iTween.RotateTo (goMainCamera, vMainCameraEuler, 1);
		// Assigns the reversed array to nowPath, so a second MoveBack would fly the path forward
		// again.
		nowPath = Func.ArrayReverse (nowPath);
		iTween.MoveTo (goMainCamera, iTween.Hash ("path", nowPath, "time", 2));
		TimerManager.Register(1.5f,SetMoveCamers);
		MainUi.instance.ShowAllBuildLevels ();
		ShipTipsSetActive (true);
	}

	void SetMoveCamers(){
		isMoveCamera = false;
	}

	bool isPress = false;
	uint timerID;
	/// <summary>
	/// Update pans by the mouse's x change since this stored value.
	/// </summary>
	void MyOnPress (GameObject go, bool _isPress)
	{
		isPress = _isPress;
		xPos = Input.mousePosition.x;
	}

	float xPos;

	void Start () {		
		mainCamera = Camera.main;
		tfMainCamera = mainCamera.transform;
		vMainCameraEuler = tfMainCamera.rotation.eulerAngles;
		vMainCameraPosition = tfMainCamera.localPosition;
		goMainCamera = mainCamera.gameObject;
		buildsTF = thisTF.Find ("/Builds").transform;
		tfBuild8 = buildsTF.Find("8");
		tfSkyCube = thisTF.Find ("/SkyCube").transform;
		tfShipStand = thisTF.Find ("/ShipStand").transform;
		tfDirectionalLight = thisTF.Find ("/Directional light").transform;
		if (skyQua != Quaternion.identity) {
			tfSkyCube.rotation = skyQua;
		}
		int cityBuildNum = BuildConfig.allCityBuildIdList.Count;
		Debug.Log ("MainCityRay::Start() "+cityBuildNum);
		int id = 0;
		for(int i = 0; i < cityBuildNum; i++){
			id = BuildConfig.allCityBuildIdList[i];
			string name = BuildConfig.GetObjNameByID(id);
			// Dictionary.Add throws on a repeated key, so every id in the list needs its own
			// object name, and each needs a child of that name under Builds with "model" and
			// "path" children.
			dicNameID.Add(name,id);
			Transform tf = buildsTF.Find(name);
			Debug.Log ("id="+id+" name="+name+" tf="+tf);
			dicIdTF.Add(id, tf);
			// Renderer.material returns this renderer's own material instance, so the _IsGrey
			// changes in RefurbishBuild touch only this building.
			dicIdMaterial.Add(id,tf.Find("model").GetComponent<Renderer>().material);
			Vector3[] vector3s = iTweenPath.GetPath(name);
			vector3s[0] = tfMainCamera.position;
			pathVectors.Add(name,vector3s);
			targetVectors.Add(name,tf.Find("path").position);
		}	

		RefurbishShip();
		RefurbishBuild ();
		BuildManager.completeEventer.addCallback(onBuildComplete);
		
		// Kept in timerID so OnDestroy can unregister it.
		timerID = TimerManager.Register(2,()=>{
			skyQua = tfSkyCube.rotation;
		},-1);
	}

	void OnFadeUpdate(float value) {
		mainCamera.fieldOfView = value;
	}

	void ShipTipsSetActive(bool isActive){
		int count = shipTipsGo.Count;
		for (int i = 0; i < count; i++) {
			shipTipsGo[i].SetActive(isActive);
		}
	}

	/// <summary>
	/// Only an upgrade of the center can change which buildings are unlocked, so only that id
	/// triggers a refresh.
	/// </summary>
	void onBuildComplete(int id){
		if(id == BuildConfig.CenterID){
			RefurbishBuild ();
		}
	}

	/// <summary>
	/// Shows the ShipStand child named by each warship ID with a count above zero, turns off its
	/// LongWakeFlame and gives it a number tag; a mothership with status Have is shown as
	/// "mothership"+ID with no tag.
	/// </summary>
	void RefurbishShip(){
		shipTipsGo.Clear ();
		int count = tfShipStand.childCount;
		GameObject go = null;
		Transform ship = null;
		List<pb.WarShipInfo> warShips = PlayerData.playerInfo.warShipsIsHave;
		count = warShips.Count;
		for (int i = 0; i < count; i++) {
			if(warShips[i].count > 0){
				Debug.Log("index:" + i + " id:" + warShips[i].ID + " count:" + warShips[i].count);
				ship = tfShipStand.Find(warShips[i].ID.ToString());
				ship.gameObject.SetActive(true);
				ship.GetChild(0).FindChild("LongWakeFlame").gameObject.SetActive(false);
				go = UIManager.AddUI("city/ShipNumTag");
				go.AddComponent<ShipNumTag>().Init(ship,warShips[i].count);
				shipTipsGo.Add(go);
			}			
		}		
		//母舰
		List<pb.MotherShipInfo> motherShipInfos = FormationDeployManager.GetMotherShipInfos();
		count = motherShipInfos.Count;
		if (count > 0) {
			pb.MotherShipInfo tem_MSinfo = null;
			for (int i = 0; i < count ; i++) {
				tem_MSinfo = motherShipInfos [i];
				if (tem_MSinfo.status == pb.MotherShipStatus.Have) {
					ship = tfShipStand.Find ("mothership" + tem_MSinfo.ID.ToString());
					ship.gameObject.SetActive(true);
					
					ship.GetChild(0).FindChild("LongWakeFlame").gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// An unlocked building (center level at or above its required level) gets its light under
	/// /Light on and _IsGrey set to 0; a locked one gets its light off and _IsGrey set to 1.
	/// </summary>
	void RefurbishBuild () {
		Debug.Log ("initBuildLevels()");
		int curCenterLevel = BuildConfig.GetBuildLevelByID (BuildConfig.CenterID);
		int cityBuildNum = BuildConfig.allCityBuildIdList.Count;
		int id = 0;
		for(int i = 0; i < cityBuildNum; i++){
			id = BuildConfig.allCityBuildIdList[i];
			if(curCenterLevel >= BuildConfig.GetNeedCenterLvByID(id)){
				tfLight.Find(BuildConfig.GetObjNameByID(id)).gameObject.SetActive(true);
				dicIdMaterial[id].SetFloat("_IsGrey",0);
			}else{
				tfLight.Find(BuildConfig.GetObjNameByID(id)).gameObject.SetActive(false);
				dicIdMaterial[id].SetFloat("_IsGrey",1);
			}
		}
	}

	void RayHitBuild (string name) {
		Debug.Log ("RayHitBuild() name=" + name + " id=" + dicNameID [name]);
		if (!dicNameID.ContainsKey (name)) {
			return;
		}
		int id = dicNameID [name];
		// Ids 7 and 9 show L0009 and fly back when the alert is closed; an id not listed here does
		// nothing, leaving the camera at the building.
		switch (id) {
		case 1:
			SceneManager.LoadToScene (SceneManager.Scenes.MainCenter);		
			break;
		case 2:
			SceneManager.LoadToScene (SceneManager.Scenes.TechCenter);
			break;
		case 3:
			SceneManager.LoadToScene (SceneManager.Scenes.Warehouse1);
			break;
		case 4:
			SceneManager.LoadToScene (SceneManager.Scenes.ShipFactory1);
			break;
		case 5:
			SceneManager.LoadToScene (SceneManager.Scenes.ShipUpFactory);
			break;
		case 6:
			SceneManager.LoadToScene (SceneManager.Scenes.GoldFactory);
			break;
		case 7:
			Alert.ShowAlert (LangConfig.GetString ("L0009"), () => {
				MoveBack ();
			});
			break;
		case 8:
			SceneManager.LoadToScene (SceneManager.Scenes.ItemFactory);
			break;
		case 9:
			Alert.ShowAlert (LangConfig.GetString ("L0009"), () => {
				MoveBack ();
			});
			break;
		
		case 10:
			SceneManager.LoadToScene (SceneManager.Scenes.Warehouse2);
			break;		
		case 11:
			SceneManager.LoadToScene (SceneManager.Scenes.ShipFactory2);
			break;
		case 12:
			SceneManager.LoadToScene (SceneManager.Scenes.MotherShip);
			break;
		case 13:
			SceneManager.LoadToScene (SceneManager.Scenes.Diggings);
			break;
		case 17:
			SceneManager.LoadToScene (SceneManager.Scenes.WorldMap);
			break;
		}
	}

	void Update () {
		if (isPress) {
			// Dragging right moves the camera left in its own space by 0.01 units per pixel, so a
			// 100-pixel drag moves it 1 unit.
			tfMainCamera.Translate(Vector3.left * (Input.mousePosition.x - xPos) * 0.01f);
			xPos = Input.mousePosition.x;
			// Past either limit the whole local position snaps to that limit point, not just x.
			if(tfMainCamera.localPosition.x < vMainCameraPosition.x){
				tfMainCamera.localPosition = vMainCameraPosition;
			}else if(tfMainCamera.localPosition.x > MainCameraMaxRightPositin.x){
				tfMainCamera.localPosition = MainCameraMaxRightPositin;
			}
		}
		
		// Degrees per second: sky 2, light 50, building "8" 6 about its back axis.
		tfSkyCube.Rotate(Vector3.up , Time.deltaTime * 2);
		tfDirectionalLight.Rotate (Vector3.up, Time.deltaTime * 50);
		tfBuild8.Rotate(Vector3.back, Time.deltaTime * 6);
	}

	/// <summary>
	/// Unhooks the build callback and the sky timer, since both were registered with objects that
	/// this one does not own.
	/// </summary>
	void OnDestroy () {
		BuildManager.completeEventer.delCallback(onBuildComplete);
		TimerManager.UnRegister (timerID);
		instance = null;
	}	
}

/*
 * Drives the resource area scene: dragging spins the Builds ring and tilts BuildsHull within a
 * clamped range, and a tap raycasts onto build-layer colliders. A tapped plot is stored in
 * targetBuildTF and sets isAutoRotate. Update then turns the ring until the plot faces the camera,
 * flies the camera in, and calls ShowHitBuild to open the matching panel. MoveBack brings the
 * camera back and later clears isLookedBuild so the idle spin resumes. While a guide step between
 * 450 and 490 is active, the opening zoom, dragging, idle spin and auto-rotate are skipped and the
 * panel opens at once.
 */
using UnityEngine;
using pb;

public class ResourceAreaRay : MonoBehaviour {
	public static ResourceAreaRay instance;
	/// <summary>
	/// Saved by the timer and OnLevelWasLoaded, restored in Start.
	/// </summary>
	private static Quaternion skycubeQua = Quaternion.identity;

	private Transform thisTF;
	private Camera mainCamera;
	private Transform tfMainCamera;
	private GameObject goMainCamera;
	private Vector3 mainCameraPosition;
	private Vector3 vMainCameraEuler;
	private Transform tfBuildsHull;
	public Transform buildsTF;
	private bool isPress = false;
	uint timerID;

	private Transform tfSkyCube;

	void Awake () {
		thisTF = transform;
		instance = this;
		GameObject goBg = gameObject;
		UIEventListener.Get (goBg).onClick = click;
		UIEventListener.Get (goBg).onPress = MyOnPress;
	}

	void click(GameObject go){
		if (isAutoRotate) {
			return;
		}
		Ray ray = mainCamera.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 50,1<< LayerType.LAYER_BUILD)) {
			// A collider named "qiu(Clone)" is ignored, as is a transform named "qiu" in
			// RayHitBuild.
			if(hit.collider.gameObject.name == "qiu(Clone)"){
				return;
			}
			if(hit.collider.gameObject.activeInHierarchy){
				UISoundPlayer.PlayUiClickSound();
				RayHitBuild(hit.collider.transform);
			}			
		}
	}

	void MyOnPress (GameObject go, bool _isPress)
	{
		// Presses are ignored during guide steps 450 to 490, so dragging stays off.
		if (GuideManager.nowGuide != null && GuideManager.nowGuide.ID >= 450 && 
		    GuideManager.nowGuide.ID <= 490) {
			return;
		}
		isPress = _isPress;
		xPos = Input.mousePosition.x;
		yPos = Input.mousePosition.y;
	}

	float xPos ;
	float yPos ;

	Quaternion quaBuildsHull;
	Vector3 buildsHullEuler;

	void Start () {
		mainCamera = Camera.main;
		goMainCamera = mainCamera.gameObject;
		tfMainCamera = mainCamera.transform;
		mainCameraPosition = tfMainCamera.position;
		vMainCameraEuler = tfMainCamera.rotation.eulerAngles;
		tfSkyCube = thisTF.Find ("/SkyCube");
		if(skycubeQua != Quaternion.identity){
			tfSkyCube.rotation = skycubeQua;
		}
		tfBuildsHull = thisTF.Find("/BuildsHull");
		buildsTF = tfBuildsHull.Find ("Builds");
		buildsTF.Find ("dingwei").gameObject.AddComponent<ResourceCtrl> ();
		
		if (GuideManager.nowGuide == null || 
		    GuideManager.nowGuide.ID < 450 || 
		    GuideManager.nowGuide.ID > 490) {
			// Opening zoom animates the field of view from 179 down to the camera's set value over
			// 0.5 s through OnFadeUpdate.
			iTween.ValueTo (gameObject, iTween.Hash ("from", 179, "to", mainCamera.fieldOfView, "time", 0.5f, "onupdate", "OnFadeUpdate", "easetype", iTween.EaseType.easeInOutQuart));
		}

		timerID = TimerManager.Register (2, () => {
			skycubeQua = tfSkyCube.rotation;
		}, -1);

		// GameObject.Find only finds active objects, so these models must be active when Start
		// runs or ShowResourceModel will hit null.
		resourceModels[0] = GameObject.Find ("obj/CrystalBuilding");
		resourceModels[1] = GameObject.Find ("obj/SiliconBuilding");
		resourceModels[2] = GameObject.Find ("obj/UraniumbBuilding");
	}

	static GameObject[] resourceModels = new GameObject[3];
	
	/// <summary>
	/// Only the model at index 0, 1 or 2 is shown, and its transform is returned; any other index
	/// hides all three and returns null.
	/// </summary>
	public static Transform ShowResourceModel(int index){
		Transform retTransform = null;
		for(int i = 0; i < 3; i++){
			if(index == i){
				resourceModels[i].SetActive(true);
				retTransform = resourceModels[i].transform;
			}
			else{
				resourceModels[i].SetActive(false);
			}
		}
		return retTransform;
	}
	
	void OnFadeUpdate(float value) {
		mainCamera.fieldOfView = value;
	}	
	
	float angle;
	Vector2 cameraVector = new Vector2(0,-11);
	void Update () {
		if (isPress) {
			// Spin uses 10 and tilt 5 per pixel of drag, scaled by frame time.
			buildsTF.Rotate(Vector3.up, Time.deltaTime * (xPos - Input.mousePosition.x) * 10,Space.Self);
			xPos = Input.mousePosition.x;
			tfBuildsHull.Rotate(Vector3.left, Time.deltaTime * (yPos - Input.mousePosition.y) * 5,Space.Self);
			yPos = Input.mousePosition.y;
			quaBuildsHull = tfBuildsHull.localRotation;
			buildsHullEuler = quaBuildsHull.eulerAngles;
			// Euler x comes back in 0 to 360, so (30,180) clamps to 30 and (180,338) to 338, i.e.
			// -22; the tilt stays between -22 and 30 degrees.
			if(buildsHullEuler.x > 30f && buildsHullEuler.x < 180){
				buildsHullEuler.x = 30;
			}else if(buildsHullEuler.x > 180 && buildsHullEuler.x < 338){
				buildsHullEuler.x = 338;
			}
			tfBuildsHull.localRotation = Quaternion.Euler(buildsHullEuler);
		} else {
			if (isAutoRotate) {
				// The angle between the plot's xz position and (0,-11) is folded into 0 to 90 and
				// signed by x; each frame the ring turns a tenth of it, so an angle of 40 turns 4
				// degrees, and under 5 it stops.
				angle = Vector2.Angle (new Vector2(targetBuildTF.position.x,targetBuildTF.position.z), cameraVector);
				if(90 < angle){
					angle = 180 - angle;
				}
				if(targetBuildTF.position.x < 0){
					angle *= -1;
				}
				buildsTF.Rotate(Vector3.up, angle/10,Space.Self);
				if(Mathf.Abs(angle) < 5){
					isAutoRotate = false;
					isLookedBuild = true;
					// The camera move and ShowHitBuild start in the same frame, so the panel opens
					// while the camera flies in.
					iTween.MoveTo (goMainCamera, iTween.Hash ("position", new Vector3(0,8.3f,-6.9f), "time", 2,"looktarget",targetBuildTF.position));
					ShowHitBuild();
				}
			} else if(!isLookedBuild){
				if (GuideManager.nowGuide == null || 
				    GuideManager.nowGuide.ID < 450 ||
				    GuideManager.nowGuide.ID > 490) {
					buildsTF.Rotate(Vector3.up, Time.deltaTime * 2,Space.Self);					
				}
			}
		}
		tfSkyCube.Rotate(Vector3.up, -Time.deltaTime * 2, Space.World);
	}		
	
	/// <summary>
	/// isLookedBuild is cleared by a 1 s timer rather than the tween, after which the idle spin
	/// resumes.
	/// </summary>
	public void MoveBack () {
		iTween.RotateTo (goMainCamera, vMainCameraEuler, 1);
		iTween.MoveTo (goMainCamera, iTween.Hash ("position", mainCameraPosition, "time", 1));
		TimerManager.Register(1f,SetMoveCamers);
	}
	
	void SetMoveCamers(){
		isLookedBuild = false;
	}
	
	Transform targetBuildTF;
	void RayHitBuild(Transform tf) {
		targetBuildTF = tf;
		string name = tf.name;
		if ("qiu" == name) {
			return;
		} else if ("SZC" == name) {
			SceneManager.LoadToScene (SceneManager.Scenes.MainCity);
			return;
		}

		if (GuideManager.nowGuide != null && GuideManager.nowGuide.ID >= 450 && 
		    GuideManager.nowGuide.ID <= 490) {
			ShowHitBuild ();
		} else {
			isAutoRotate = true;
		}
	}

	void ShowHitBuild(){
		// A plot with exactly one child opens a window chosen by its parent's name, with the
		// plot's name parsed as the window index; int.Parse throws if that name is not a number.
		if (targetBuildTF.childCount == 1) {
			if ("Uraniumparcel" == targetBuildTF.parent.name) {
				ResourceUpPanel.index = int.Parse (targetBuildTF.gameObject.name);
				WindowsManager.LoadWindow (WindowsManager.Windows.UpResource);
			} else if("OtherParcel" == targetBuildTF.parent.name){
				ResourcePanel.index = int.Parse( targetBuildTF.gameObject.name);
				WindowsManager.LoadWindow (WindowsManager.Windows.MakeResource);
			}
		} else {
			targetBuildTF.GetComponentInChildren<ResourceInfo> ().OnClick ();
		}
	}

	public void GuideHitBuild(string buildName){
		// Guide taps always target plots under dingwei/OtherParcel.
		RayHitBuild (buildsTF.FindChild ("dingwei/OtherParcel/" + buildName));
	}

	bool isLookedBuild = false;
	bool isAutoRotate = false;

	void OnLevelWasLoaded (int level) {
		skycubeQua = tfSkyCube.rotation;
	}

	void OnDestroy () {
		TimerManager.UnRegister (timerID);
		instance = null;
	}
}

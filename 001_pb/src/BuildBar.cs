/*
 * Shows a building's name, level and upgrade progress bar on the NGUI layer, kept over that
 * building in the 3D scene. Awake finds the child widgets and the two cameras. init then binds the
 * bar to the player's BuildInfo for one building ID and subscribes to BuildManager's completion,
 * timer and operate events, which OnDestroy removes. Each frame, Update projects the building's
 * world position to screen space and back into the NGUI camera's world space.
 */
using UnityEngine;
using pb;

public class BuildBar : MonoBehaviour {
	UILabel lab;

	UILabel labName;
	UISprite lbBg;

	Camera nguiCamera;
	Camera mainCamera;
	Transform targetTF;
	
	UIProgressBar bar;
	GameObject goBar;
	
	BuildInfo info;

	Vector3 targetPoint;
	Vector3 screenPoint;

	void Awake () {

		mainCamera = Camera.main;

		// UICamera.currentCamera can be null here, so the camera under the UI root named "Camera"
		// is used instead.
		nguiCamera = UICamera.currentCamera;
		if (null == nguiCamera) {
			nguiCamera = UIManager.rootTransForm.Find ("Camera").GetComponent<Camera> ();
		}
		lab = transform.Find ("Label").GetComponent<UILabel> ();

		lbBg = transform.Find ("Sprite").GetComponent<UISprite> ();
		labName = transform.Find ("LabelName").GetComponent<UILabel>();
		goBar = transform.Find ("ProgressBar").gameObject;
		goBar.SetActive (false);
		bar = goBar.GetComponent<UIProgressBar> ();
	}

	public void init (int id, Transform tf) {

		labName.text = BuildConfig.GetNameByID (id);

		// With a null tf, the target is looked up by ID in MainCityRay's ID-to-transform table.
		if (null == tf) {
			targetTF = MainCityRay.instance.dicIdTF [id];
		} else {
			targetTF = tf;
		}

		info = GetBuildInfo (id);
		
		// Without build info, the background and level text are hidden and no events are
		// subscribed, so the bar stays hidden as Awake left it.
		if (info == null) {
			lbBg.alpha = 0.0f;
			lab.text = string.Empty;
			return;
		}
		
		BuildManager.completeEventer.addCallback (onComplete);
		BuildManager.onTimeEventer.addCallback (onTime);
		BuildManager.operateEventer.addCallback (OnOperate);

		if (info.isOperate) {
			// Progress is the elapsed fraction: with 30 seconds left of 120 it is 1 - 30/120 =
			// 0.75. Converting to float first keeps the division fractional.
			bar.value = 1 - System.Convert.ToSingle (info.updateLeftTime) / info.totalUpgradeTime;
		}
		goBar.SetActive (info.isOperate);

		lab.text = info.level.ToString ();
	}

	BuildInfo GetBuildInfo(int id){
		int cnt = PlayerData.playerInfo.buildInfos.Count;
		for (int i = 0; i < cnt; i++) {
			BuildInfo tmp = PlayerData.playerInfo.buildInfos[i];
			if (tmp.ID == id) {
				return tmp;
			}
		}
		return null;
	}

	/// <summary>
	/// Each event fires for every building, so each handler ignores IDs other than its own.
	/// </summary>
	void onComplete (int id) {
		if (id != info.ID) {
			return;
		}
		
		goBar.SetActive (false);
		lab.text = info.level.ToString ();
		goBar.SetActive (info.isOperate);
	}

	void OnOperate(int id){
		if (id != info.ID) {
			return;
		}
		goBar.SetActive (true);
	}

	void onTime (int id) {
		if (id != info.ID) {
			return;
		}
		
		bar.value = 1 - System.Convert.ToSingle (info.updateLeftTime) / info.totalUpgradeTime;
	}

	void OnDestroy () {
		BuildManager.completeEventer.delCallback (onComplete);
		BuildManager.onTimeEventer.delCallback (onTime);
		BuildManager.operateEventer.delCallback (OnOperate);
	}

	void Update () {
		if (null == targetTF || null == nguiCamera) {
			return;
		}

		// If the main camera is missing, another lookup is tried and this frame is skipped.
		if (null == mainCamera) {
			mainCamera = Camera.main;
			return; 
		}
		targetPoint = targetTF.position;
		screenPoint = mainCamera.WorldToScreenPoint (targetPoint);
		// Depth is cleared so only the screen x and y carry over into the NGUI camera's
		// conversion.
		screenPoint.z = 0;
		
		targetPoint = nguiCamera.ScreenToWorldPoint (screenPoint);
		transform.position = targetPoint;
	}
}

/*
 * Keeps a ship-count label over a scene object: Init sets the target and the text, and Update maps
 * the target through the main camera's screen space into the NGUI camera's world space.
 */
using UnityEngine;

public class ShipNumTag : MonoBehaviour
{
	Camera nguiCamera;
	Camera mainCamera;
	Transform targetTF;
	
	UILabel lab;
	
	Vector3 targetPoint;
	Vector3 screenPoint;
	
	void Awake ()
	{
		mainCamera = Camera.main;
		nguiCamera = UICamera.currentCamera;
		if (nguiCamera == null) {
			nguiCamera = UIManager.rootTransForm.Find("Camera").GetComponent<Camera>();
		}
		lab = transform.Find ("Label").GetComponent<UILabel> ();
	}
	
	public void Init (Transform tf, int shipcount)
	{
		targetTF = tf;
		lab.text = shipcount.ToString ();
	}

	void Update ()
	{
		if (targetTF == null || nguiCamera == null)
			return;
		
		if (mainCamera == null) {
			mainCamera = Camera.main;
			return;
		}
		
		targetPoint = targetTF.position;
		screenPoint = mainCamera.WorldToScreenPoint (targetPoint);
		// Clearing z drops the main camera's depth before the NGUI conversion.
		screenPoint.z = 0f;
			
		targetPoint = nguiCamera.ScreenToWorldPoint (screenPoint);
		transform.position = targetPoint;
		
	}

}

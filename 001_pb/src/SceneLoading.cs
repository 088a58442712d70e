/*
 * Shows the progress of an asynchronous scene load. Start waits 0.1 s before calling
 * StartLoadScene, which chooses the scene name, copies the target to SceneManager.nowScene and
 * starts the LoadScene coroutine. Update copies AsyncOperation.progress into the bar and the
 * percent label once async is set.
 */
using UnityEngine;
using System.Collections;

public class SceneLoading : MonoBehaviour {
	public static SceneManager.Scenes nowScene = SceneManager.Scenes.AssetUpdate;  
	
	AsyncOperation async;
	string sceneName;
	private UILabel lab;
	private UIProgressBar bar;
	
	private Transform thisTF;
	
	void Awake(){
		this.thisTF = this.transform;
		this.lab = thisTF.Find("Label").GetComponent<UILabel>();
		this.bar = thisTF.Find("ProgressBar").GetComponent<UIProgressBar>();
	}
	
	void Start(){
		this.Invoke("StartLoadScene", 0.1f);
	}
	
	void StartLoadScene(){
		Debug.Log("StartLoadScene()");
		// The scene name is set here only for MainCity.
		if(nowScene == SceneManager.Scenes.MainCity){
			sceneName = "MainCity";
		}
		SceneManager.nowScene = nowScene;
		StartCoroutine(LoadScene()); 
	}
	
	IEnumerator LoadScene()
	{
		async = Application.LoadLevelAsync(sceneName);
		yield return async;
	}
	
	void Update()
	{
		// async stays null until LoadScene runs, so nothing is drawn during the first delay.
		if( async == null ) 
			return;
			
		bar.value = async.progress;
		// The cast truncates, so a progress of 0.456 shows as 45%.
		lab.text = ((int)(async.progress * 100)).ToString()+"%";
	}
	
	void OnDestroy(){
		Debug.Log("@@@@@@@@@ OnDestroy()");
		lab = null;
		bar = null;
		thisTF = null;
		async = null;
	}
}

/*
 * Waits one second after the scene starts, then copies the static nowScene into
 * SceneManager.nowScene; it loads nothing itself.
 */
using UnityEngine;
  
public class SceneExcessLoading : MonoBehaviour {
    public static SceneManager.Scenes nowScene = SceneManager.Scenes.AssetUpdate;  

    void Start(){
        Invoke("StartLoadScene",1.0f);
    }

    void StartLoadScene() {
        Debug.Log("StartLoadScene()");
        SceneManager.nowScene = SceneExcessLoading.nowScene;
	}

    void OnDestroy() {
        Debug.Log("@@@@@@@@@ OnDestroy()");
	}
	
}

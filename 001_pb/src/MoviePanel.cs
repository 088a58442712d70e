using UnityEngine;

public class MoviePanel : MonoBehaviour
{
	/// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        Transform thisTF = transform;
        UILabel labelLoaded = thisTF.Find("Label").GetComponent<UILabel>();
        labelLoaded.text = LangConfig.GetString("L0105");
    }

    // Use this for initialization
	void Start ()
	{
		// The intro screen goes to the main city after a fixed 3 seconds.
		Invoke("PlayOver",3);
	}
	
	void PlayOver ()
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}

}

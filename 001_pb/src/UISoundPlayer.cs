/*
 * Plays UI sounds through one AudioSource on a persistent "UiSound" object made on first use. Each
 * call replaces the clip, so a new sound cuts off the one playing. The click clip is loaded from
 * Resources once and cached.
 */
using UnityEngine;

public class UISoundPlayer : MonoBehaviour {
	private static UISoundPlayer instance;
	static AudioClip clickClip;
	AudioSource asc;

	public static void PlaySound(AudioClip clip,float volume){			
		if (instance == null) {
			GameObject go = new GameObject("UiSound");
			instance = go.AddComponent<UISoundPlayer>();
		}
		instance.PlayMusic(clip,volume);
	}
	
	public static void PlayUiClickSound(){
		if (!SoundManager.isSoundOpen) {
			return;
		}
		if (instance == null) {
			GameObject go = new GameObject("UiSound");
			instance = go.AddComponent<UISoundPlayer>();
		}
		if (clickClip == null) {
			clickClip = Resources.Load<AudioClip>("Audio/Desktop/Menu_Click16");
		}
		// Click always plays at full volume.
		instance.PlayMusic(clickClip,1);
	}

	void Awake () {
		asc = gameObject.AddComponent<AudioSource> ();
	}
	
	void Start () {
		DontDestroyOnLoad (gameObject);
	}

	void PlayMusic(AudioClip clip,float volume){
		asc.clip = clip;
		asc.volume = volume;
		asc.Play ();
	}
}

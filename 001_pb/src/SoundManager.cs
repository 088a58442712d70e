/*
 * BackGroundMusicPlayer is a lazily created singleton on a persistent object with one looping
 * AudioSource. Each Play*Music call sets the Resources path and plays it. SoundManager forwards to
 * it and holds the music and sound switches loaded from LocalDataer. Main-city music plays only
 * when coming from other music, so entering the city again does not restart it.
 */
using UnityEngine;

public class BackGroundMusicPlayer : MonoBehaviour {
	private static BackGroundMusicPlayer instance = null;
	private static bool isMainCity = false;
	private static string path;
	AudioSource asc;

	public static void PlayLoginMusic(){
		if (instance == null) {
			GameObject go = new GameObject("Sound");
			instance = go.AddComponent<BackGroundMusicPlayer>();
		}		
		Debug.Log("@========================= BackGroundMusicPlayer:: PlayLoginMusic()");
		path = "Audio/LoginBG";
		isMainCity = false;
		instance.PlayMusic();
	}

	public static void PlayMainCityMusic(){
		if (instance == null) {
			GameObject go = new GameObject("Sound");
			instance = go.AddComponent<BackGroundMusicPlayer>();
		}
		Debug.Log("@========================= BackGroundMusicPlayer:: PlayMainCityMusic()");
		path = "Audio/MainCityBG";
		// isMainCity is cleared by the login and fight calls, so only a switch into main city
		// restarts the track.
		if (!isMainCity) {
			instance.PlayMusic();
		}
		isMainCity = true;
	}

	public static void PlayFightMusic(){
		if (instance == null) {
			GameObject go = new GameObject("Sound");
			instance = go.AddComponent<BackGroundMusicPlayer>();
		}
		Debug.Log("@========================= BackGroundMusicPlayer:: PlayFightMusic()");
		path = "Audio/FightBG";
		isMainCity = false;
		instance.PlayMusic();
	}

	/// <summary>
	/// Uses instance without creating it, so a Play*Music call must come first.
	/// </summary>
	public static void MusicSwitch(){
		if(SoundManager.isMusicOpen){
			instance.PlayMusic();
		}else{
			instance.StopMusic();
		}
	}

	public static void TempStopMusic(){
		instance.StopMusic ();
	}

	void Awake () {
		asc = gameObject.AddComponent<AudioSource> ();
		asc.loop = true;
	}

	void Start () {
		DontDestroyOnLoad (gameObject);
	}

	void PlayMusic(){
		AudioClip clip = Resources.Load <AudioClip>(path);
		// If the clip fails to load, the previous clip stays and is played.
		if (clip != null) {
			asc.clip = clip;
		}

		if (SoundManager.isMusicOpen) {
			asc.Play();
			
			// Fades the volume up from 0 over 1 s, with pitch 1.
			iTween.AudioFrom(gameObject, 0,1, 1);
		}
	}

	public void StopMusic(){
		asc.Pause ();
	}
}
public static class SoundManager {
	public static bool isMusicOpen = true;
	public static bool isSoundOpen = true;
	
	public static void Init () {
		isMusicOpen = LocalDataer.isMusicOpen;
		isSoundOpen = LocalDataer.isSoundOpen;
		// NGUI sounds pass through here and reach UISoundPlayer only while the sound switch is on.
		NGUITools.soundPlayCallback = OnNguiSoundPlay;
	}

	static void OnNguiSoundPlay(AudioClip clip,float volume){
		if (!isSoundOpen) {
			return;
		}	
		UISoundPlayer.PlaySound (clip, volume);		
	}
	
	public static void PlayLoginMusic(){
		BackGroundMusicPlayer.PlayLoginMusic ();
	}
	
	public static void PlayMainCityMusic(){
		BackGroundMusicPlayer.PlayMainCityMusic ();
	}

	public static void PlayFightMusic(){
		BackGroundMusicPlayer.PlayFightMusic ();
	}
	
	public static void MusicSwitch(){
		BackGroundMusicPlayer.MusicSwitch ();
	}		
}

/*
 * A Unity component that forwards its lifecycle callbacks to GameController, GameManager and
 * SceneManager. It also measures frames per second over windows of about one second.
 */
using UnityEngine;

namespace GameEngine
{
	public class GameEngine : MonoBehaviour 
    {
		int count = 0;
		float deltaTime = 0.0f;
		string fpsString;

        string ShowString;

		void Awake()
		{
			GameController.Awake();
		}

		void Start () 
		{
            ShowString = " | " + QualitySettings.GetQualityLevel() + " w" + Screen.width + " h" + Screen.height + " | ServerVersion=v" + Global.version +" | ClientVersion=" + Global.ClientVersion;
			GameController.Start();
		}

		void Update () 
		{
			GameController.Update();
			deltaTime += Time.deltaTime;
			count++;
			// Once at least a second has accumulated, the average fps and milliseconds per frame
			// are formatted and the window restarts; e.g. 30 frames over 1.0 s gives "30.00 fps,
			// 33.33 ms".
			if (deltaTime >= 1.0f)
			{
				fpsString = string.Format("{0:F} fps, {1:F} ms", count / deltaTime, deltaTime / count * 1000f);

				deltaTime = 0.0f;
				count = 0;
			}
		}

		void OnLevelWasLoaded(int level)
		{
			Debug.Log("GameEngine:OnLevelWasLoaded()");
			SceneManager.OnSceneLoaded();
        }
        void OnApplicationPause()
        {
        }
        void OnApplicationQuit()
        {
            GameManager.ApplicationQuit();
        }

        public static void MusicSwitch(bool flag)
        {
            AudioListener.volume = flag ? 1 : 0;
        }
	}
}

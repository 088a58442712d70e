/*
 * Uses a static flag to alternate across scene starts: the first start plays Movie.MP4 full
 * screen, the next shows the MovieWord panel.
 */
using UnityEngine;

public class MovieScene : MonoBehaviour {
	private static bool isShowWord=false;
	void Start () {
		if(isShowWord){
			GameObject goView = UIManager.AddUI("MovieWord");
			goView.AddComponent<MoviePanel>();
			isShowWord = false;
		}else{
			Handheld.PlayFullScreenMovie ("Movie.MP4", Color.black, FullScreenMovieControlMode.Hidden);
			isShowWord = true;
		}

	}
}

/*
 * Plays the assigned clip once at Awake through a new AudioSource, but only when sound is enabled
 * and a clip is set.
 */
using UnityEngine;

/// <summary>
/// 简易播放音乐的脚本
/// </summary>
public class SoundPlayer : MonoBehaviour
{
	/// <summary>
	/// 需要播放的音效
	/// </summary>
    public AudioClip SoundClip;
    //声音
    private AudioSource asource;  

    void Awake()
    {
        if (SoundManager.isSoundOpen&&SoundClip != null)
        {
            asource = gameObject.AddComponent<AudioSource>();
            asource.clip = SoundClip;
            asource.Play();
        }
    }
}

/*
 * Runs a settings panel. Awake wires the close, quit and choose buttons, sets the music and sound
 * toggles from SoundManager's current flags, and then attaches click handlers that copy each
 * toggle's value into SoundManager and LocalDataer.
 */
using UnityEngine;


public class OperationPanel : MonoBehaviour
{
    private Transform thisTF;

    private UIToggle togMusic;

    private UIToggle togSound;

    private void Awake()
    {
        thisTF = transform;

        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = ButtonCloseClick;
        UIEventListener.Get(thisTF.Find("ButtonQuite").gameObject).onClick = ButtonQuiteClick;
        UIEventListener.Get(thisTF.Find("ButtonChoose").gameObject).onClick = ButtonChooseClick;

        togMusic = thisTF.Find("ToggleMusic").GetComponent<UIToggle>();
        togSound = thisTF.Find("ToggleSound").GetComponent<UIToggle>();

        // 设置在面板出现前开启的setting
        togMusic.value = SoundManager.isMusicOpen;
        togSound.value = SoundManager.isSoundOpen;

        UIEventListener.Get(togMusic.gameObject).onClick = ToggleMusicClick;
        UIEventListener.Get(togSound.gameObject).onClick = ToggleSoundClick;
    }

    /// <summary>
    /// follow button click
    /// </summary>
    /// <param name="go"></param>
    private void ButtonCloseClick(GameObject go)
    {
        // Closing destroys this panel's own GameObject rather than hiding it.
        Destroy(gameObject);
    }

    private void ButtonQuiteClick(GameObject go)
    {
        // Logout runs in order: the Play800Interaction logout, a logout packet with no body,
        // clearing the stored login flag, GameManager's logout, and finally the login scene.
        Play800Interaction.getInstance().Logout();
        NetService.SendPacket(PacketID.PACKET_LOGIN_OUT_REQ, null);
        LocalDataer.isLogined = false;
        GameManager.LoginOut();
        SceneManager.LoadToScene(SceneManager.Scenes.Login);
    }

    private void ButtonChooseClick(GameObject go)
    {
    }

    /// <summary>
    /// Music toggle clicked
    /// </summary>
    /// <param name="go"></param>
    private void ToggleMusicClick(GameObject go)
    {
        Debug.Log(togMusic.value);

        SoundManager.isMusicOpen = togMusic.value;
        LocalDataer.isMusicOpen = SoundManager.isMusicOpen;
        // Only music is switched right away; the sound handler just stores its flag in both
        // places.
        SoundManager.MusicSwitch();
    }

    private void ToggleSoundClick(GameObject go)
    {
        Debug.Log(togSound.value);
        SoundManager.isSoundOpen = togSound.value;
        LocalDataer.isSoundOpen = SoundManager.isSoundOpen;
    }
}

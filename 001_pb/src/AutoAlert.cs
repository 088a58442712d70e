/*
 * Shows a short toast message that fades in while rising into place, then fades out upward and
 * removes itself about three seconds after creation. Show keeps one toast at a time in the static
 * go and autoAlert pair: text equal to the current toast is ignored, other text closes the current
 * toast and builds a new one from "lib/AutoAlertPrefab". Awake sets up the tweens and schedules
 * OnOk1 after 2 s, which reverses them and schedules OnOk2 after 1 s to call Close. Clicking the
 * child "Sprite" closes it at once.
 */
using UnityEngine;

public class AutoAlert : MonoBehaviour
{
    public delegate void Callback();

	static GameObject go; 
	static AutoAlert autoAlert;

    GameObject m_go_dialogBox;
    UILabel m_lbl_dialogBoxText;
    public string content;

    GameObject go_Container;

    Transform thisTF;

    TweenAlpha ta;
    TweenPosition tp;

    static public void Show(string _content)
    {
        Debug.Log("AutoAlert:: Show() " + _content);
        if (autoAlert != null)
        {
            // Repeating the visible text leaves the running toast and its scheduled fade
            // untouched.
            if(autoAlert.content == _content)
            {
                return;
            }
            else
            {
                autoAlert.Close();
                go = UIManager.AddUI("lib/AutoAlertPrefab");
                autoAlert = go.AddComponent<AutoAlert>();
            }
        }
        else
        {
            go = UIManager.AddUI("lib/AutoAlertPrefab");
            autoAlert = go.AddComponent<AutoAlert>();
        }
        autoAlert.ShowContent(_content);
    }

    public void ShowContent(string _content)
    {
        content = _content;
        m_lbl_dialogBoxText.text = content;
    }
    void Awake()
    {
        thisTF = transform;
        go_Container = thisTF.gameObject;
        m_lbl_dialogBoxText = thisTF.FindChild("Label_Content").GetComponent<UILabel>();
        UIEventListener.Get(thisTF.Find("Sprite").gameObject).onClick = OnClick;
        ta = go_Container.AddComponent<TweenAlpha>();
        tp = go_Container.AddComponent<TweenPosition>();
        // Entrance: alpha goes 0 to 1 and position rises from 80 units below to the origin, both
        // over 1 s with ease-out.
        ta.from = 0;
        ta.to = 1f;
        ta.duration = 1f;
        ta.method = UITweener.Method.EaseOut;

        tp.method = UITweener.Method.EaseOut;
        tp.from = new Vector3(0f, -80f, 0f);
        tp.to = Vector3.zero;
        tp.duration = 1f;

        Invoke("OnOk1", 2f);

    }

    /// <summary>
    /// 向上淡出
    /// </summary>
    void OnOk1()
    {
        // With from moved to 50 units above, playing in reverse carries the toast from the origin
        // up to y=50 while alpha falls back to 0.
        tp.from =  new Vector3(0f, 50f, 0f);
        tp.method = UITweener.Method.EaseIn;
        tp.PlayReverse();
        ta.method = UITweener.Method.EaseIn;
        ta.PlayReverse();
        Invoke("OnOk2", 1f);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnOk2()
    {
        Close();
    }

    void OnClick(GameObject go)
    {
        Close();
    }

	/// <summary>
	/// Clearing both statics makes the next Show build a new toast instead of comparing against
	/// this one.
	/// </summary>
	public void Close()
	{
		UIManager.DeleteUI(go);
		go = null;
		autoAlert = null;
	}

    void OnDestroy()
    {
    }
}

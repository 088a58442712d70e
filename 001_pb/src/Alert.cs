/*
 * Builds a modal dialog from the "lib/AlertPanel" prefab, in either a Yes/No form or a single-OK
 * form, and routes button clicks to caller callbacks. Each static entry point adds the panel
 * through UIManager, attaches a new Alert component and calls the matching Show overload. Show can
 * use the buttons and label found in Awake because Awake runs during AddComponent on an active
 * object. The static goAlert holds the latest panel, and each button handler deletes that panel
 * before invoking its callback. Clicking the background removes the panel without any callback.
 */
using UnityEngine;

public class Alert : MonoBehaviour
{


    /// <summary>
    /// Most recently created alert panel, shared by every Alert instance; the button handlers
    /// delete this panel, not their own gameObject.
    /// </summary>
    static GameObject goAlert; //prefebs

    GameObject m_go_dialogBox;
    UILabel m_lbl_dialogBoxText;
    GameObject m_go_dialogBox_Yes;
    GameObject m_go_dialogBox_No;
    GameObject m_go_dialogBox_Ok;
    Callback delegateYes;
    Callback delegateNo;
    Transform thisTF;
    Callback delegateOk;

    /// <summary>
    /// Replaces the previous alert: the panel in goAlert is deleted first, so repeated calls leave
    /// only one panel made this way.
    /// </summary>
    static public void ShowAlertRepeat(string content, Callback delegateYes, Callback delegateNo)
    {
        if (goAlert != null)
        {
            UIManager.DeleteUI(goAlert);
        }
        goAlert = UIManager.AddUI("lib/AlertPanel");
        Alert nowAlert = goAlert.AddComponent<Alert>();
        nowAlert.Show(content, delegateYes, delegateNo);
    }

	static public void CloseAlertRepeat()
	{
		UIManager.DeleteUI(goAlert);
	}



    /// <summary>
    /// Unlike ShowAlertRepeat, this overload and the two below create a new panel without deleting
    /// a prior one and only overwrite goAlert.
    /// </summary>
    static public void ShowAlert(string content, Callback delegateYes
, Callback delegateNo)
    {
        Debug.Log("Alert:: Show()");
        goAlert = UIManager.AddUI("lib/AlertPanel"); ;
        Alert nowAlert = goAlert.AddComponent<Alert>();
        nowAlert.Show(content, delegateYes, delegateNo);
    }

    static public void ShowAlert(string content, Callback delegateOk)
    {
        Debug.Log("Alert:: Show()");

        goAlert = UIManager.AddUI("lib/AlertPanel"); ;
        Alert nowAlert = goAlert.AddComponent<Alert>();
        nowAlert.Show(content, delegateOk);
    }

    static public void ShowAlert(string content)
    {
        Debug.Log("Alert:: Show() " + content);

        goAlert = UIManager.AddUI("lib/AlertPanel"); ;
        Alert nowAlert = goAlert.AddComponent<Alert>();
        nowAlert.Show(content);
    }

    /// <summary>
    /// Children are looked up by fixed names, so the prefab must contain button_Yes, button_Ok,
    /// button_No, Label_Content and bg or these lookups throw.
    /// </summary>
    void Awake()
    {
        thisTF = transform;

        m_go_dialogBox_Yes = thisTF.FindChild("button_Yes").gameObject;
        m_go_dialogBox_Ok = thisTF.FindChild("button_Ok").gameObject;
        m_go_dialogBox_No = thisTF.FindChild("button_No").gameObject;

        m_lbl_dialogBoxText = thisTF.FindChild("Label_Content").GetComponent<UILabel>();

        UIEventListener.Get(thisTF.Find("bg").gameObject).onClick = OnBg;

    }

    /// <summary>
    /// Pop-in animation scales from 10% to full size over 0.5 s, skipped while a tutorial guide
    /// step is active.
    /// </summary>
    void Start()
    {
        if (GuideManager.nowGuide != null)
        {
            return;
        }
        iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.one * 0.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
    }

    /// <summary>
    /// A background click closes this panel and runs no callback.
    /// </summary>
    void OnBg(GameObject go)
    {
        UIManager.DeleteUI(gameObject);
    }

    /// <summary>
    /// Yes/No mode: both buttons are shown, Ok is hidden, and each button gets its own handler.
    /// </summary>
    public void Show(string content, Callback _delegateYes, Callback _delegateNo)
    {
        delegateYes = _delegateYes;
        delegateNo = _delegateNo;
        m_lbl_dialogBoxText.text = content;
        UIEventListener.Get(m_go_dialogBox_Yes).onClick = OnYes;
        UIEventListener.Get(m_go_dialogBox_No).onClick = OnNo;
        m_go_dialogBox_Yes.SetActive(true);
        m_go_dialogBox_No.SetActive(true);
        m_go_dialogBox_Ok.SetActive(false);
    }

    /// <summary>
    /// OK mode: only the Ok button shows; the Yes/No callbacks stay unset.
    /// </summary>
    public void Show(string content, Callback _delegateOk)
    {
        delegateOk = _delegateOk;
        m_lbl_dialogBoxText.text = content;
        UIEventListener.Get(m_go_dialogBox_Ok).onClick = OnOK;
        m_go_dialogBox_Yes.SetActive(false);
        m_go_dialogBox_No.SetActive(false);
        m_go_dialogBox_Ok.SetActive(true);
    }
    /// <summary>
    /// Same as the callback form but delegateOk is never set here, so a fresh panel's OnOK only
    /// closes it.
    /// </summary>
    public void Show(string content)
    {
        m_lbl_dialogBoxText.text = content;
        UIEventListener.Get(m_go_dialogBox_Ok).onClick = OnOK;
        m_go_dialogBox_Yes.SetActive(false);
        m_go_dialogBox_No.SetActive(false);
        m_go_dialogBox_Ok.SetActive(true);
    }

    /// <summary>
    /// The panel is removed before the callback runs, so a callback that opens a new alert sets
    /// goAlert to a panel this handler will not delete.
    /// </summary>
    void OnOK(GameObject go)
    {
        UIManager.DeleteUI(goAlert);
        if (delegateOk != null)
        {
            delegateOk();
        }

    }

    void OnYes(GameObject go)
    {
        UIManager.DeleteUI(goAlert);
        if (delegateYes != null)
        {
            delegateYes();
        }
    }

    void OnNo(GameObject go)
    {
        UIManager.DeleteUI(goAlert);
        Debug.Log("OnNo");
        if (delegateNo != null)
        {
            delegateNo();
        }
    }
}

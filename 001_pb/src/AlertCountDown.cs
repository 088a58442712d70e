/*
 * Shows one confirmation panel with a countdown text and a content text, reusing the open panel
 * when there is one. Show builds the "lib/AlertCountDown" panel on first use and otherwise only
 * overwrites its labels and callbacks through UpdateData, so the latest caller's callbacks replace
 * earlier ones. Close deletes the panel and clears s_go_alert, which lets the next Show build a
 * fresh one. The countdown text is whatever string the caller passes; no timer runs here.
 */
using UnityEngine;


/// <summary>
/// 带倒计时窗口
/// </summary>
public class AlertCountDown : MonoBehaviour
{

    /// <summary>
    /// The open panel or null; Show and Close use it to keep a single instance.
    /// </summary>
    static GameObject s_go_alert;
    Transform m_tf_transform;

    public Callback m_cb_callbackYes;
    public Callback m_cb_callbackNo;

    UILabel m_lbl_countDown;
    UILabel m_lbl_content;

    public static void Show(string countDownContent, string content, Callback callbackYes, Callback callbackNo)
    {
        if (s_go_alert == null)
        {
            s_go_alert = UIManager.AddUI("lib/AlertCountDown");
            AlertCountDown nowAlert = s_go_alert.AddComponent<AlertCountDown>();
            nowAlert.UpdateData(countDownContent, content, callbackYes, callbackNo);
        }
        else
        {
            AlertCountDown nowAlert = s_go_alert.GetComponent<AlertCountDown>();
            nowAlert.UpdateData(countDownContent, content, callbackYes, callbackNo);
        }
    }





    void Awake()
    {
        m_tf_transform = transform;
        m_lbl_countDown = m_tf_transform.FindChild("Label_Time").GetComponent<UILabel>();
        m_lbl_content = m_tf_transform.FindChild("Label_Content").GetComponent<UILabel>();
        // The panel is closed before the callback runs, so the callback can call Show to open a new
        // panel.
        UIEventListener.Get(m_tf_transform.FindChild("button_Yes").gameObject).onClick = delegate (GameObject go)
        {
            Callback callbackYes = m_cb_callbackYes;
            Close();
            if (callbackYes != null)
            {
                callbackYes();
            }
        };
        // The No callback runs before Close, so a Show called from inside it reuses the still-open
        // panel, which Close then deletes.
        UIEventListener.Get(m_tf_transform.FindChild("button_No").gameObject).onClick = delegate (GameObject go)
        {
            if (m_cb_callbackNo != null)
            {
                m_cb_callbackNo();
            }
            Close();
        };

    }

    /// <summary>
    /// Both callbacks are overwritten, so passing null removes one set by an earlier Show.
    /// </summary>
    public void UpdateData(string countDownContent, string content, Callback callbackYes, Callback callbackNo)
    {
        m_lbl_countDown.text = countDownContent;
        m_lbl_content.text = content;
        m_cb_callbackYes = callbackYes;
        m_cb_callbackNo = callbackNo;
    }
    public static void Close()
    {
        if (s_go_alert != null)
        {
            UIManager.DeleteUI(s_go_alert);
            s_go_alert = null;
        }
    }
}

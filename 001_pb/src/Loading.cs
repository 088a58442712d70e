/*
 * Shows a single spinning loading panel whose two sprites rotate in opposite directions at 500
 * degrees per second. Show creates it once and otherwise restarts its 60 s timeout, after which
 * the panel hides itself if Hide has not been called.
 */
using UnityEngine;

/// <summary>
/// 转圈loading界面
/// 在一个什么时间之内没有得到返回的包，自动关闭
/// </summary>
public class Loading : MonoBehaviour {

    static GameObject go; //prefebs

    Transform thisTF;
    Transform tfSp1;
    Transform tfSp2;

    static public void Show()
    {
        if (go == null)
        {
            go = UIManager.AddUI("Loading");
            go.AddComponent<Loading>().OnTimer();

        }
        go.GetComponent<Loading>().OnTimer();
    }

    static public void Hide()
    {
        if (go != null)
        {
            UIManager.DeleteUI(go);
        }

    }

    void Awake()
    {
        thisTF = transform;
        tfSp1 = thisTF.Find("sp1");
        tfSp2 = thisTF.Find("sp2");
    }

    // Update is called once per frame
    void Update ()
    {
        tfSp1.Rotate(Vector3.back, Time.deltaTime *500f,Space.Self);
        tfSp2.Rotate(Vector3.forward, Time.deltaTime * 500f, Space.Self);
    }

    /// <summary>
    /// Cancels every pending Invoke on this component before scheduling HideTimeout, so each Show
    /// pushes the timeout back to a full 60 s.
    /// </summary>
    public void OnTimer()
    {
        if (IsInvoking())
        {
            CancelInvoke();
        }
        Invoke("HideTimeout", 60);
    }
    void HideTimeout()
    {
        Hide();
    }
}

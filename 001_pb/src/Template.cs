/*
 * Closes a panel: clicking the child "ButtonClose" removes this object's UI through
 * UIManager.DeleteUI.
 */
using UnityEngine;

public class Template : MonoBehaviour
{
    Transform thisTF;

    private void Awake()
    {
        this.thisTF = base.transform;
        UIEventListener.Get(this.thisTF.Find("ButtonClose").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtnClose);
    }

    private void OnBtnClose(GameObject go)
    {
        UIManager.DeleteUI(base.gameObject);
    }
}

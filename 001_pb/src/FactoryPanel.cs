/*
 * A panel whose only behaviour is closing itself through UIManager when ButtonClose is clicked.
 */
using UnityEngine;
using pb;

public class FactoryPanel : MonoBehaviour 
{
    private Transform thisTF;
    void Awake()
    {
        thisTF = this.transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
    }

    private void OnBtnClose(GameObject go)
    {
        UIManager.DeleteUI(this.gameObject);
    }
}

/*
 * Drives one slot of a formation layout: it caches the slot's sprite and labels, shows a ship or
 * mother ship from a pb.FormationInfo, and clears back to empty. In interactive mode (isGen false)
 * the background and delete button are wired. Clicking an empty slot opens a ship chooser;
 * clicking a filled one removes its entry through FormationDeployManager and resets. In generated
 * mode there are no handlers and no delete button, so the slot only displays.
 */
using UnityEngine;

/// <summary>
/// 编队部署和自动生成阵型中布阵用的局部脚本【阵型位置或者是空挂的也用这个类】.
/// </summary>
public class FormationLocer
{
    private UISprite pic;
    private UILabel labelName;
    private UILabel labCount;
    private GameObject goBtn;

    private Transform tf;
    private pb.FormationInfo info;
    private int locIndex;
    private bool isGen;

    public FormationLocer(Transform _tf, int _locIndex, bool _isGen = false)
    {
        tf = _tf;
        locIndex = _locIndex;
        isGen = _isGen;
        pic = tf.Find("Sprite").GetComponent<UISprite>();
        labelName = tf.Find("LabelName").GetComponent<UILabel>();
        // The count label is optional, and every later use checks labCount for null.
        if (tf.Find("Label") != null)
        {
            labCount = tf.Find("Label").GetComponent<UILabel>();
        }
        // goBtn stays null in generated mode, so ShowInfo skips it by checking isGen and Reset
        // skips it by a null check.
        if (!_isGen)
        {
            goBtn = tf.Find("Button").gameObject;
        }
        if (!isGen)
        {
            UIEventListener.Get(goBtn).onClick = OnClick;
            UIEventListener.Get(tf.Find("bg").gameObject).onClick = OnBGClick;
        }
        // Reset also clears tf, so the transform is only used during construction; afterwards the
        // slot works through the cached components.
        Reset();
    }

    private void OnBGClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        if (info == null)
        {
            // Slot 7 is the mother ship position and opens its own chooser. Other slots first pass
            // their index through the static ChooseShipPanel.locIndex, then open the ship chooser.
            if (locIndex == 7)
            {
                WindowsManager.LoadWindow(WindowsManager.Windows.ChooseMotherShipPanel);
            }
            else
            {
                ChooseShipPanel.locIndex = locIndex;
                WindowsManager.LoadWindow(WindowsManager.Windows.ChooseShip);
            }
        }
        else
        {
            FormationDeployManager.DelFormationInfo(info);
            info = null;
            Reset();
        }
    }

    private void OnClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        if (info != null)
        {
            FormationDeployManager.DelFormationInfo(info);
            info = null;
            Reset();
        }
    }

    public void ShowInfo(pb.FormationInfo _info)
    {
        pic.gameObject.SetActive(true);
        if (!isGen)
        {
            goBtn.gameObject.SetActive(true);
        }
        info = _info;
        // The "f" suffix goes on the mother ship picture in generated mode, but on ordinary ship
        // pictures in interactive mode.
        if (info.loc == 7)
        {
            if (isGen)
            {
                UIManager.LoadPicture(pic, MotherShipConfig.GetFormationpicByID(info.shipID) + "f", true);
            }
            else
            {
                UIManager.LoadPicture(pic, MotherShipConfig.GetFormationpicByID(info.shipID), true);
            }
            labelName.text = MotherShipConfig.GetNameByID(info.shipID);
        }
        else
        {
            if (isGen)
            {
                UIManager.LoadPicture(pic, OwnShipConfig.GetPicByID(info.shipID), true);
            }
            else
            {
                UIManager.LoadPicture(pic, OwnShipConfig.GetPicByID(info.shipID) + "f", true);
            }
            labelName.text = OwnShipConfig.GetNameByID(info.shipID);
        }
        if (labCount != null)
        {
            labCount.text = "×" + info.shipCount;
        }
    }

    public void Reset()
    {
        pic.gameObject.SetActive(false);
        labelName.text = string.Empty;
        if (labCount != null)
        {
            labCount.text = string.Empty;
        }
        if (goBtn != null)
        {
            goBtn.gameObject.SetActive(false);
        }
        info = null;
        tf = null;
    }
}

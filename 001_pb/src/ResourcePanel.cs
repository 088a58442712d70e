/*
 * Panel for choosing which of two resource buildings to construct at slot index. Start fills both
 * entries from config and from the build info. A build button sends a request, and OnResMakeRep
 * answers it by updating the scene through ResourceCtrl and closing the panel. The waitingRep flag
 * keeps the reply listener registered at most once and lets OnDestroy remove it.
 */
using System;
using UnityEngine;

public class ResourcePanel : MonoBehaviour {
    /// <summary>
    /// Slot LocIndex for the new building; it has to be set before a build button is pressed.
    /// </summary>
    public static int index;//当前需要操作的ID
    private Transform thisTF;
    /// <summary>
    /// Entry i offers building ID 14 + i, so the two entries are 14 and 15.
    /// </summary>
    private readonly int id = 14;//首次ID

    private ResourceMakeComp[] resMakeComp = new ResourceMakeComp[2];
    private bool waitingRep;
    private void Awake() {
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
        Transform tf;
        for (int i = 0; i < 2; i++) {
            tf = thisTF.Find("Recource" + i);
            // Array elements of a struct type are assigned in place, so these writes land in
            // resMakeComp itself.
            resMakeComp[i].btnOk = tf.Find("ButtonOK").gameObject;
            resMakeComp[i].name = tf.Find("name").GetComponent<UILabel>();
            resMakeComp[i].resMsg = tf.Find("resMsg").GetComponent<UILabel>();
            resMakeComp[i].time = tf.Find("time").GetComponent<UILabel>();
            resMakeComp[i].resShower = new ResShower(tf);
        }
    }

    private void Start() {
        // The HUD slides out while this panel is open, and OnBtnClose brings it back.
        ResourceMainUI.instance.HideUIs();
        pb.BuildInfo info;
        for (int i = 0; i < 2; i++) {
            info = BuildApi.GetBuildInfoByID(id + i);
            UIEventListener.Get(resMakeComp[i].btnOk).onClick = OnMakeBtnClick;
            resMakeComp[i].name.text = BuildConfig.GetNameByID(id + i);
            resMakeComp[i].resMsg.text = BuildConfig.GetContentByID(id + i);
            resMakeComp[i].time.text = Func.GetFormatTime(info.totalUpgradeTime);
            resMakeComp[i].resShower.Show(info.energy);
        }
    }

    //建造资源
    private void OnMakeBtnClick(GameObject go) {
        if (BuildManager.CanBuilding()) {
            // The button's parent is named Recource plus its entry number. Skipping the eight
            // letters of that prefix leaves the index; for example, Recource1 gives 1 and so build
            // ID 15.
            int curID = int.Parse(go.transform.parent.name.Substring(8));
            pb.BuildOperateReq req = new pb.BuildOperateReq();
            req.ID = id + curID;
            req.locIndex = index;
            NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_OP_REQ, req);
            // The listener is registered once while a reply is pending and removed on the reply
            // or when the panel is destroyed.
            if (!waitingRep) {
                waitingRep = true;
                Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResMakeRep);
            }
        }
    }
    [System.Serializable]
    struct ResourceMakeComp {
        public GameObject btnOk;
        public UILabel resMsg;
        public UILabel time;
        public UILabel name;
        public UISprite icon;
        public ResShower resShower;
    }

    private void OnResMakeRep(byte[] bytes) {
        // The listener is removed before the success check, so a failed reply also ends the wait
        // and the panel stays open for another try.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResMakeRep);
        waitingRep = false;
        pb.BuildOperateRep rep = NetService.ProtoDeserialize<pb.BuildOperateRep>(bytes);
        if (rep.isSuccess) {
            ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
            OnBtnClose(null);
        }
    }

    private void OnBtnHelp(GameObject go) {
        HelpPanel.enterScenes = SceneManager.Scenes.Diggings; 
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    private void OnBtnClose(GameObject go) {
        ResourceMainUI.instance.ShowUIs();
        // Closing restores the HUD, calls MoveBack on ResourceAreaRay and removes this panel,
        // whose OnDestroy then clears any pending listener.
        ResourceAreaRay.instance.MoveBack();
        UIManager.DeleteUI(this.gameObject);
    }

    private void OnDestroy() {
        if (waitingRep) {
            waitingRep = false;
            Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResMakeRep);
        }
    }
}

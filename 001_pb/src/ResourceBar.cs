/*
 * Floating NGUI label and progress bar that follows a resource building on screen. Init fills it
 * from a shared BuildInfo and hands operating buildings to ResTimeManager, which decrements the
 * time that this bar only reads. Update pins the bar over its target each frame. CheckBarPoint
 * hides the bar when another building covers that spot, and calls Init again to show it.
 */
using UnityEngine;
using System;

public class ResourceBar : MonoBehaviour {
    private Transform thisTF;
    private UILabel labName;
    private UILabel lab;
    private Camera nguiCamera;
    private Camera mainCamera;
    private Transform targetTF;
    private UIProgressBar bar;
    private GameObject goBar;
    private pb.BuildInfo info;
    private Vector3 targetPoint;
    private Vector3 screenPoint;
    private bool isHide = false;

    /// <summary>
    /// Uses the current NGUI camera, or the Camera child of the UI root when none is current;
    /// CheckBarPoint then starts polling every half second.
    /// </summary>
    private void Awake() {
        thisTF = transform;
        mainCamera = Camera.main;
        nguiCamera = UICamera.currentCamera;
        if (nguiCamera == null) {
            nguiCamera = UIManager.rootTransForm.Find("Camera").GetComponent<Camera>();
        }
        lab = thisTF.Find("Label").GetComponent<UILabel>();
        labName = thisTF.Find("LabelName").GetComponent<UILabel>();
        goBar = thisTF.Find("ProgressBar").gameObject;
        bar = goBar.GetComponent<UIProgressBar>();
        InvokeRepeating("CheckBarPoint", 0, 0.5f);
    }

    public void Init(pb.BuildInfo _info, Transform tf) {
        info = _info;
        targetTF = tf;
        // Every child is reactivated because CheckBarPoint may have hidden them; the progress bar
        // is then shown only while the building is operating.
        for (int i = 0, max = thisTF.childCount; i < max; i++) {
            thisTF.GetChild(i).gameObject.SetActive(true);
        }
        goBar.SetActive(info.isOperate);
        if (info.isOperate) {
            bar.value = Convert.ToSingle(info.updateLeftTime) / (float)info.totalUpgradeTime;
            //出现后交于管理器管理
            ResTimeManager.AddResource(info);
            //不在这进行计时 全部交给管理器进行
            InvokeRepeating("OnTimer", 0, 1);
        }
        lab.text = info.level.ToString();
        labName.text = BuildConfig.GetNameByID(info.ID);
    }

    /// <summary>
    /// Shows elapsed time as a fraction of the total; for example, a total of 100 with 25 left
    /// gives 0.75. Polling stops once less than one second is left.
    /// </summary>
    private void OnTimer() {
        bar.value = Convert.ToSingle(info.totalUpgradeTime - info.updateLeftTime) / (float)info.totalUpgradeTime;
        if (info.updateLeftTime < 1) {
            CancelInvoke("OnTimer");
        }
    }

    //资源建造结束
    private void OnFinishUpRep(byte[] bytes) {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REP, OnFinishUpRep);
        pb.BuildOperateCompleteRep rep = NetService.ProtoDeserialize<pb.BuildOperateCompleteRep>(bytes);
        Debug.Log("OnFinishUpRep() " + rep.isSuccess);
        if (rep.isSuccess) {
            ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
        }
    }

    //暂时性的 用这种方法固定位置
    private void Update() {
        //第一位检测
        if (targetTF == null || nguiCamera == null) {
            return;
        }
        // If the main camera is missing, it is fetched again and positioning waits a frame.
        if (mainCamera == null) {
            mainCamera = Camera.main;
            return;
        }
        // The target's world position goes to screen pixels through the main camera and back into
        // the NGUI camera's world space, with z zeroed for the screen point, so the bar stays over
        // the building when the view moves.
        targetPoint = targetTF.position;
        screenPoint = mainCamera.WorldToScreenPoint(targetPoint);
        screenPoint.z = 0;
        targetPoint = nguiCamera.ScreenToWorldPoint(screenPoint);
        thisTF.position = targetPoint;
    }

    //定时判断碰撞到地表点 
    private void CheckBarPoint() {
        // Casts up to 50 units from the main camera through the bar's screen position, hitting
        // only the build layer. A hit on anything other than the target's parent hides the
        // children once; a later hit on the parent re-runs Init to show them. When nothing is hit,
        // the state is unchanged.
        Vector3 localVector3 = nguiCamera.WorldToScreenPoint(thisTF.position);
        Ray ray = mainCamera.ScreenPointToRay(localVector3);
        RaycastHit rh;
        if (Physics.Raycast(ray, out rh, 50, 1 << LayerType.LAYER_BUILD)) {
            if (rh.transform != targetTF.parent) {
                if (!isHide) {
                    isHide = true;
                    for (int i = 0, max = thisTF.childCount; i < max; i++) {
                        thisTF.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            else {
                if (isHide) {
                    isHide = false;
                    Init(this.info, this.targetTF);
                }
            }
        }
    }
}

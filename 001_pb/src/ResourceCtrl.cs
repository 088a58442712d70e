/*
 * Maps each building slot under the Uraniumparcel and OtherParcel children to its name parsed as a
 * number, and shows the right content in each slot. UpdateResourceInfo is static and other classes
 * call it after server replies. It therefore depends on this component's Awake having filled the
 * map; before that, or after OnDestroy, every call returns without effect.
 */
using UnityEngine;
using System.Collections.Generic;

//资源基地总控
public class ResourceCtrl : MonoBehaviour {
    private Transform thisTF;

    //Key=parcel ID
    static Dictionary<int, Transform> targetParent = new Dictionary<int, Transform>();

    private void Awake() {
        // Child names must parse as integers and be unique across both groups, since int.Parse and
        // Dictionary.Add throw otherwise. Slots start hidden until a BuildInfo for them arrives.
        targetParent = new Dictionary<int, Transform>();
        thisTF = transform;
        Transform parcelTF = thisTF.Find("Uraniumparcel");
        Transform childTF;
        int max = parcelTF.childCount;
        for (int i = 0; i < max; i++) {
            childTF = parcelTF.GetChild(i);
            childTF.gameObject.SetActive(false);
            targetParent.Add(int.Parse(childTF.name), childTF);
        }

        parcelTF = thisTF.Find("OtherParcel");
        max = parcelTF.childCount;
        for (int i = 0; i < max; i++) {
            childTF = parcelTF.GetChild(i);
            childTF.gameObject.SetActive(false);
            targetParent.Add(int.Parse(childTF.name), childTF);
        }
    }
    private void Start() {
        InitResourceArea();
    }

    //初始化
    private void InitResourceArea() {
        int infoCount = PlayerData.playerInfo.resourceInfos.Count;
        Debug.Log("currResource.count: " + infoCount);
        for (int i = 0; i < infoCount; i++) {
            pb.BuildInfo info = PlayerData.playerInfo.resourceInfos[i];
            UpdateResourceInfo(info);
        }
    }

    //更新建筑信息
    public static void UpdateResourceInfo(pb.BuildInfo info) {
        Debug.Log("@dev===>isunlock: " + info.isUnlock + " LocIndex:" + info.LocIndex);
        // A LocIndex with no slot in this scene is ignored.
        if (!targetParent.ContainsKey(info.LocIndex)) {
            return;
        }

        Transform parent = targetParent[info.LocIndex];
        parent.gameObject.SetActive(true);
        if (info.isUnlock) {//已解锁
            // An existing ResourceInfo is reused so repeated updates do not stack models;
            // otherwise the model for the building ID is instantiated under the slot.
            ResourceInfo info_0 = parent.GetComponentInChildren<ResourceInfo>();
            if (null == info_0) {
                info_0 =
                UIManager.AddModel(BuildConfig.GetModelByID(info.ID), parent).AddComponent<ResourceInfo>();
            }
            info_0.InitResourceInfo(info);
            parent.Find("2parcel").gameObject.SetActive(false);
        }
        else {//未解锁
            // A locked slot keeps only its 2parcel child, which must exist. Everything else is
            // destroyed, including any model, whose ResourceInfo then destroys its bar.
            GameObject go = null;
            int max = parent.childCount;
            for (int i = 0; i < max; i++) {
                go = parent.GetChild(i).gameObject;
                if ("2parcel" == go.name) {
                    continue;
                }
                Destroy(go);
            }
            parent.Find("2parcel").gameObject.SetActive(true);
        }
    }

    private void OnDestroy() {
        targetParent.Clear();
    }
}

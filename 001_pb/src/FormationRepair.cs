/*
 * Lists the player's ships awaiting repair and sends single or bulk repair requests paid in gold
 * or diamond. Rows are cloned from a hidden template, named by repair uID and tracked in
 * repairShipGos. UpdateRepairPage reconciles the rows with PlayerData's warshipRepairInfo whenever
 * WorldMapManager reports a change. Each request adds a one-shot listener on the repair reply
 * packet; on success the handler removes rows and list entries itself, reports the ships to
 * FormationDeployManager and refreshes the panel's repair badge.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战舰维修页面.
/// </summary>
public class FormationRepair : MonoBehaviour
{
    /// <summary>
    /// Maps each repair uID to its row object. It must stay in step with warshipRepairInfo, which
    /// both UpdateRepairPage and the reply handlers maintain.
    /// </summary>
    private Dictionary<long, GameObject> repairShipGos = new Dictionary<long, GameObject>();

    private Transform thisTF;
    private UILabel labGold;
    private UILabel labDiamond;

    private GameObject temp;
    private GameObject tempParent;
    private GameObject btnGoldAll;
    private GameObject btnDiamondAll;

    private long currRepairID;
    /// <summary>
    /// Shared by single and bulk repair, since both listen on the same reply packet, so only one
    /// request of either kind is pending. Either reply handler clears it, whatever the outcome.
    /// </summary>
    private bool isRepairing;

    private void Awake()
    {
        thisTF = transform;
        labGold = thisTF.Find("All/goldAll").GetComponent<UILabel>();
        labDiamond = thisTF.Find("All/diamondAll").GetComponent<UILabel>();

        temp = thisTF.Find("Container/Grid/temp").gameObject;
        temp.SetActive(false);
        tempParent = thisTF.Find("Container/Grid").gameObject;

        btnGoldAll = thisTF.Find("btnGoldAll").gameObject;
        btnDiamondAll = thisTF.Find("btnDiamondAll").gameObject;

        // Both bulk buttons share one handler, which tells them apart by object name.
        UIEventListener.Get(btnGoldAll).onClick = OnAllRepair;
        UIEventListener.Get(btnDiamondAll).onClick = OnAllRepair;
    }

    private void Start()
    {
        UpdateRepairPage();
        ShowCurrency();

        // Subscribed only after the first build; OnDestroy removes both handlers.
        WorldMapManager.onRepairShipChanged += UpdateRepairPage;
        GameManager.onPlayerDataChanged += ShowCurrency;
    }

    private void OnEnable()
    {
        // Runs on each activation, so the bulk buttons are gray whenever the tab is shown with an
        // empty repair list.
        CheckBtnRepairAll();
    }

    private void CheckBtnRepairAll()
    {
        if (PlayerData.playerInfo.warshipRepairInfo.Count == 0)
        {
            UIManager.SetButtonColorToGray(btnGoldAll);
            UIManager.SetButtonColorToGray(btnDiamondAll);
        }
        else
        {
            UIManager.ResetButtonColorToNormal(btnGoldAll);
            UIManager.ResetButtonColorToNormal(btnDiamondAll);
        }
    }

    private void ShowCurrency()
    {
        labGold.text = PlayerData.GetFormatGold();
        labDiamond.text = Func.GetFormatNum(PlayerData.playerInfo.diamond);
    }

    private void UpdateRepairPage()
    {
        List<long> deleteRepairGos = new List<long>();
        List<pb.WarshipRepairInfo> temprepairinfos = new List<pb.WarshipRepairInfo>();
        int count = PlayerData.playerInfo.warshipRepairInfo.Count;
        Debug.Log("UpdateRepairPage:" + count);
        for (int i = 0; i < count; i++)
        {
            // First pass: uIDs that already have a row are kept, and the rest are queued as new
            // rows.
            if (repairShipGos.ContainsKey(PlayerData.playerInfo.warshipRepairInfo[i].uID))
            {
                deleteRepairGos.Add(PlayerData.playerInfo.warshipRepairInfo[i].uID);
            }
            else
            {
                temprepairinfos.Add(PlayerData.playerInfo.warshipRepairInfo[i]);
            }
        }
        // Rows whose uID is no longer in the list are destroyed; iterating a copy allows removing
        // from the dictionary inside the loop. Example: rows {1,2} against the list {2,3} keep 2
        // and destroy 1, and the next loop creates 3.
        foreach (KeyValuePair<long, GameObject> item in new List<KeyValuePair<long, GameObject>>(repairShipGos))
        {
            if (!deleteRepairGos.Contains(item.Key))
            {
                Destroy(item.Value);
                repairShipGos.Remove(item.Key);
            }
        }

        count = temprepairinfos.Count;
        pb.WarshipRepairInfo repairInfo = null;
        GameObject gobj = null;
        for (int i = 0; i < count; i++)
        {
            repairInfo = temprepairinfos[i];
            gobj = NGUITools.AddChild(tempParent, temp);
            Transform tf = gobj.transform;
            // The row is named by its uID so that OnSingleRepair can recover it from the clicked
            // button's parent.
            tf.name = repairInfo.uID.ToString();
            UIManager.LoadPicture(tf.Find("pic").GetComponent<UISprite>(), OwnShipConfig.GetPicByID(repairInfo.ID), false);
            tf.Find("name").GetComponent<UILabel>().text = OwnShipConfig.GetNameByID(repairInfo.ID) + " ×" + repairInfo.count;
            tf.Find("goldNum").GetComponent<UILabel>().text = Func.GetFormatNum(repairInfo.gold);
            tf.Find("diamondNum").GetComponent<UILabel>().text = Func.GetFormatNum(repairInfo.diamond);
            UIEventListener.Get(tf.Find("btnGold").gameObject).onClick = OnSingleRepair;
            UIEventListener.Get(tf.Find("btnDiamond").gameObject).onClick = OnSingleRepair;

            gobj.SetActive(true);
            repairShipGos.Add(repairInfo.uID, gobj);
        }

        // Asks the grid to lay the rows out again after additions and removals.
        tempParent.GetComponent<UIGrid>().repositionNow = true;
    }

    private void OnSingleRepair(GameObject go)
    {
        // The button's parent is the row, whose name is the uID set in UpdateRepairPage.
        currRepairID = long.Parse(go.transform.parent.name);
        Debug.Log("currRepairID:" + currRepairID);
        switch (go.name)
        {
            case "btnGold":
                Debug.Log("repair use gold");
                OnRepairShipReq(false);
                break;
            case "btnDiamond":
                Debug.Log("repair use diamond");
                OnRepairShipReq(true);
                break;
        }
    }

    private void OnAllRepair(GameObject go)
    {
        switch (go.name)
        {
            case "btnGoldAll":
                Debug.Log("repair all use gold");
                OnRepairAllReq(false);
                break;
            case "btnDiamondAll":
                Debug.Log("repair all use diamond");
                OnRepairAllReq(true);
                break;
        }
    }

    private void OnRepairShipReq(bool isdiamond)
    {
        if (isRepairing) return;
        isRepairing = true;
        // The listener is added before sending, so it is in place when the reply arrives;
        // OnRepairRep removes it again.
        Messenger.AddListener<byte[]>(PacketID.PACKET_WT_REPAIR_REP, OnRepairRep);
        pb.WTRepairReq req = new pb.WTRepairReq();
        req.uID = currRepairID;
        req.isAll = false;
        req.isDiamond = isdiamond;
        NetService.SendPacket(PacketID.PACKET_WT_REPAIR_REQ, req);
    }

    private void OnRepairRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WT_REPAIR_REP, OnRepairRep);
        isRepairing = false;
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            foreach (KeyValuePair<long, GameObject> item in repairShipGos)
            {
                // The break after Remove is required, because continuing to enumerate a dictionary
                // after changing it throws.
                if (currRepairID == item.Key)
                {
                    Destroy(item.Value);
                    repairShipGos.Remove(item.Key);
                    break;
                }
            }

            List<pb.WarshipRepairInfo> repairs = PlayerData.playerInfo.warshipRepairInfo;
            int count = PlayerData.playerInfo.warshipRepairInfo.Count;
            for (int i = 0; i < count; i++)
            {
                if (currRepairID == PlayerData.playerInfo.warshipRepairInfo[i].uID)
                {
                    // The entry's ship ID and count are reported through
                    // FormationDeployManager.UpdateWarShipsIsHave before the entry is removed. The
                    // break stops the loop from indexing past the shortened list.
                    FormationDeployManager.UpdateWarShipsIsHave(PlayerData.playerInfo.warshipRepairInfo[i].ID, PlayerData.playerInfo.warshipRepairInfo[i].count, true);
                    repairs.RemoveAt(i);
                    break;
                }
            }

            CheckBtnRepairAll();
            // The badge is refreshed through the static FormationPanel.instance, so the panel must
            // still exist when the reply arrives.
            FormationPanel.instance.UpdateRepairTips();
        }
    }

    private void OnRepairAllReq(bool isdiamond)
    {
        if (isRepairing) return;
        isRepairing = true;
        Messenger.AddListener<byte[]>(PacketID.PACKET_WT_REPAIR_REP, OnRepairAllRep);
        pb.WTRepairReq req = new pb.WTRepairReq();
        // No uID is set for a bulk request; it is marked isAll, and on success the client clears
        // every entry itself.
        req.isAll = true;
        req.isDiamond = isdiamond;
        NetService.SendPacket(PacketID.PACKET_WT_REPAIR_REQ, req);
    }

    private void OnRepairAllRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WT_REPAIR_REP, OnRepairAllRep);
        isRepairing = false;
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            foreach (KeyValuePair<long, GameObject> item in repairShipGos)
            {
                Destroy(item.Value);
            }
            repairShipGos.Clear();

            int count = PlayerData.playerInfo.warshipRepairInfo.Count;
            for (int i = 0; i < count; i++)
            {
                // Every entry's ships are reported before the list is cleared below, because this
                // loop reads ID and count from those entries.
                FormationDeployManager.UpdateWarShipsIsHave(PlayerData.playerInfo.warshipRepairInfo[i].ID, PlayerData.playerInfo.warshipRepairInfo[i].count, true);
            }

            List<pb.WarshipRepairInfo> repairinfos = PlayerData.playerInfo.warshipRepairInfo;
            repairinfos.Clear();
            CheckBtnRepairAll();
            FormationPanel.instance.UpdateRepairTips();
        }
    }

    private void OnDestroy()
    {
        // The events are static, so both handlers must be detached here or they would keep calling
        // into this destroyed component.
        repairShipGos = null;
        WorldMapManager.onRepairShipChanged -= UpdateRepairPage;
        GameManager.onPlayerDataChanged -= ShowCurrency;
    }
}

/*
 * Builds the world-map bookmark list from PlayerData.playerInfo.collectInfos, with one cloned row
 * per entry. The player can filter rows by friend or hostile marks, edit a note, toggle star,
 * friend and enemy marks, delete an entry or jump the camera to its point. Rows are indexed by uID
 * in singleItems or unionItems according to the entry's type. Each row is named after its uID so
 * click handlers can find the entry again, and the clicked entry is kept in updateCollectInfo
 * until its request is sent. Edits and deletes go to the server through NetService, and the reply
 * handlers change the row, the filter and the PlayerData list only when the server reports
 * success.
 */
using System.Collections.Generic;
using UnityEngine;
using pb;

public class CollectPanel : MonoBehaviour
{
	#region 字段

	private Transform thisTF;
    private GameObject singleItem;
    private GameObject singleTable;
    private UIGrid singleGrid;

    private GameObject unionItem;
    private GameObject unionTable;
    private UIGrid unionGrid;

    private UIToggle togAll;
    private UIToggle togFriend;
    private UIToggle togHostile;

    /// <summary>
    /// Active filter. Only all, friend and hostile are ever assigned to it, so both appears only as
    /// a row category.
    /// </summary>
    private CollectPanel.ItemType currItemType = ItemType.all;
    /// <summary>
    /// Rows keyed by uID for entries of type PERSON; every other type goes into unionItems. Each
    /// value keeps the row object and the filter category derived from its flags.
    /// </summary>
    private Dictionary<long, TogItem> singleItems = new Dictionary<long, TogItem>();
    private Dictionary<long, TogItem> unionItems = new Dictionary<long, TogItem>();
    #endregion

    /// <summary>
    /// Filter category of a row: friend or hostile when only that flag is set, both when both are
    /// set, all when neither is set. As a filter, all shows every row.
    /// </summary>
    private enum ItemType
    {
        friend = 0,
        hostile,
        both,
        all
    }

    private struct TogItem
    {
        public ItemType type;
        public GameObject go;
    }

    void Awake()
    {
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
        // The union tab's collider is switched off, so that tab can't receive clicks.
        thisTF.Find("Toggle/TogUnion").GetComponent<Collider>().enabled = false;

        singleItem = thisTF.Find("SinglePage/Container/Grid/Item").gameObject;
        // The template row stays hidden; Init clones it for each entry and activates each clone.
        singleItem.SetActive(false);
        singleTable = thisTF.Find("SinglePage/Container/Grid").gameObject;
        singleGrid = singleTable.GetComponent<UIGrid>();

        unionItem = thisTF.Find("UnionPage/Container/Grid/Item").gameObject;
        unionTable = thisTF.Find("UnionPage/Container/Grid").gameObject;
        unionGrid = unionTable.GetComponent<UIGrid>();

        // One delegate is shared by all three toggles, so any change rereads all three values in
        // OnToggleChange.
        EventDelegate onChange = new EventDelegate(OnToggleChange);
        togAll = thisTF.FindChild("togAll").GetComponent<UIToggle>();
        togAll.onChange.Add(onChange);
        togFriend = thisTF.FindChild("togFriend").GetComponent<UIToggle>();
        togFriend.onChange.Add(onChange);
        togHostile = thisTF.FindChild("togHostile").GetComponent<UIToggle>();
        togHostile.onChange.Add(onChange);
    }

    void Start()
    {
        currItemType = ItemType.all;
        Init();
    }

    /// <summary>
    /// Checks the toggles in the order all, friend, hostile and takes the first one that is on. If
    /// none is on, as during a toggle's deselect callback, the filter keeps its previous value, but
    /// the rows are still refreshed.
    /// </summary>
    void OnToggleChange()
    {
        if (togAll.value)
        {
            Debug.Log("@dev===>all");
            currItemType = ItemType.all;
        }
        else if (togFriend.value)
        {
            Debug.Log("@dev===>friend");
            currItemType = ItemType.friend;
        }
        else if (togHostile.value)
        {
            Debug.Log("@dev===>hostile");
            currItemType = ItemType.hostile;
        }
        RefreshDisplaye();
    }

    private void Init()
    {
        // Every entry is cloned from the single-page template under the single grid, whatever its
        // type; InitCollectItemInfo then files it into singleItems or unionItems by type.
        int targetCount = PlayerData.playerInfo.collectInfos.Count;
        Debug.Log("InitSinglePage" + targetCount);
        GameObject go = null;
        for (int i = 0; i < targetCount; i++)
        {
            go = NGUITools.AddChild(singleTable, singleItem);
            InitCollectItemInfo(go, PlayerData.playerInfo.collectInfos[i]);
            go.SetActive(true);
        }
        // repositionNow asks the NGUI grids to lay out their children again on their next update,
        // now that rows were added.
        singleGrid.repositionNow = true;
        unionGrid.repositionNow = true;
    }

    /// <summary>
    /// Fills a row from one entry and registers it. Init calls it for new rows, and
    /// OnRefreshCollectRep calls it again with the server's copy after an update. The row name
    /// becomes the uID string, which OnSingleItemClick parses back.
    /// </summary>
    private void InitCollectItemInfo(GameObject go,CollectInfo info)
    {
        Transform tf = go.transform;
        tf.name = info.uID.ToString();
        GameObject shoucang = tf.Find("shoucang").gameObject;
        GameObject youshan = tf.Find("youshan").gameObject;
        GameObject didui = tf.Find("didui").gameObject;

        tf.Find("lv_name").GetComponent<UILabel>().text = "LV:"+info.level.ToString() + " " + info.name;
        tf.Find("worldpos").GetComponent<UILabel>().text = "X" + info.point.x.ToString() + " Y" + info.point.y.ToString();
        tf.Find("InputBZ").GetComponent<UIInput>().label.text = info.label;
        // Sprites are only switched to the _down state when a flag is set; a cleared flag leaves
        // the sprite as it is.
        if (info.isStar)
        {
            shoucang.GetComponent<UISprite>().spriteName = "shoucang_down";
        }
        if (info.isFriend)
        {
            youshan.GetComponent<UISprite>().spriteName = "youshan_down";
        }
        if (info.isEnemy)
        {
            didui.GetComponent<UISprite>().spriteName = "didui_down";
        }

        TogItem item;
        item = new TogItem();
        // Example: isFriend true and isEnemy false gives friend; both true gives both, which
        // passes the friend filter and the hostile filter in RefreshDisplaye.
        if (info.isFriend && info.isEnemy)
        {
            item.type = ItemType.both;
        }
        else if(info.isEnemy)
        {
            item.type = ItemType.hostile;
        }
        else if (info.isFriend)
        {
            item.type = ItemType.friend;
        }
        else
        {
            item.type = ItemType.all;
        }
        item.go = go;

        if (info.type == CollectToType.PERSON)
        {
            // A repeated uID overwrites the stored item, so running this again for an updated
            // entry replaces it instead of throwing.
            if (singleItems.ContainsKey(info.uID))
            {
                singleItems[info.uID] = item;
            }
            else
            {
                singleItems.Add(info.uID, item);
            }
        }
        else
        {
            if (unionItems.ContainsKey(info.uID))
            {
                unionItems[info.uID] = item;
            }
            else
            {
                unionItems.Add(info.uID, item);
            }
        }

        // All six buttons share one handler, which tells them apart by the clicked object's name.
        UIEventListener.Get(tf.Find("close").gameObject).onClick = OnSingleItemClick;
        UIEventListener.Get(tf.Find("select").gameObject).onClick = OnSingleItemClick;
        UIEventListener.Get(tf.Find("beizhu").gameObject).onClick = OnSingleItemClick;

        UIEventListener.Get(shoucang).onClick = OnSingleItemClick;
        UIEventListener.Get(youshan).onClick = OnSingleItemClick;
        UIEventListener.Get(didui).onClick = OnSingleItemClick;
    }

    /// <summary>
    /// Destroys the entry's row and drops it from the dictionary chosen by its type. An unknown uID
    /// returns without changing anything.
    /// </summary>
    private void DelCollectItem(CollectInfo info)
    {
        if (info.type == CollectToType.PERSON)
        {
            if (!singleItems.ContainsKey(info.uID))
            {
                return;
            }
            Destroy(singleItems[info.uID].go);
            singleItems.Remove(info.uID);
        }
        else
        {
            if (!unionItems.ContainsKey(info.uID))
            {
                return;
            }
            Destroy(unionItems[info.uID].go);
            unionItems.Remove(info.uID);
        }
        singleGrid.repositionNow = true;
        unionGrid.repositionNow = true;
    }

    /// <summary>
    /// Linear search of the player's list; returns null if no entry has this uID.
    /// </summary>
    private CollectInfo GetCollectInfoByUid(long uid)
    {
        int count = PlayerData.playerInfo.collectInfos.Count;
        for (int i = 0; i < count; i++)
        {
            if (uid == PlayerData.playerInfo.collectInfos[i].uID)
            {
                return PlayerData.playerInfo.collectInfos[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Flips a two-state sprite and reports the new state. Example: with icon1 "shoucang_up"
    /// currently shown, the sprite becomes "shoucang_down" and true is returned; any other current
    /// sprite is set to icon1 and false is returned.
    /// </summary>
    private bool SetCollectType(GameObject btn,string icon1,string icon2)
    {
        UISprite tog = btn.GetComponent<UISprite>();
        if (icon1==tog.spriteName)
        {
            tog.spriteName = icon2;
            return true;
        }
        tog.spriteName = icon1;
        return false;
    }

    /// <summary>
    /// Entry chosen by the last row click. RefreshCollectReq and DelCollectReq send whatever this
    /// holds, so it must be set before they run.
    /// </summary>
    CollectInfo updateCollectInfo;
    private void OnSingleItemClick(GameObject go)
    {
        Transform parenttf = go.transform.parent;
        // The row object is the button's parent, and its name was set to the uID in
        // InitCollectItemInfo.
        string name = parenttf.name;
        Debug.Log("name:"+name);
        updateCollectInfo = GetCollectInfoByUid(long.Parse(name));

        switch (go.name)
        {
            case "close":
                DelCollectReq();
                break;
            case "select":
                Debug.Log(updateCollectInfo.point.x + ":" + updateCollectInfo.point.y);
                // Stores the entry's point as the world map camera position, then loads the
                // WorldMap scene through OnBtnClose.
                WorldMapManager.currCameraPos = updateCollectInfo.point;
                OnBtnClose(null);
                break;
            case "beizhu":
                UIInput beizhu = parenttf.Find("InputBZ").GetComponent<UIInput>();
                // An unchanged note sends nothing. Otherwise the new note is written onto the
                // entry, the input is cleared and an update is sent.
                if (updateCollectInfo.label == beizhu.value)
                {
                    break;
                }
                updateCollectInfo.label = beizhu.value;
                beizhu.value = string.Empty;
                RefreshCollectReq();
                break;
            case "shoucang":
                // The new flag value is the sprite state SetCollectType leaves behind. It is
                // written onto the entry returned by GetCollectInfoByUid before the update is
                // sent.
                updateCollectInfo.isStar = SetCollectType(go, "shoucang_up", "shoucang_down");
                RefreshCollectReq();
                break;
            case "youshan":
                updateCollectInfo.isFriend = SetCollectType(go, "youshan_up", "youshan_down");
                RefreshCollectReq();
                break;
            case "didui":
                updateCollectInfo.isEnemy = SetCollectType(go, "didui_up", "didui_down");
                RefreshCollectReq();
                break;
            default:
                break;
        }
    }

    private void RefreshCollectReq()
    {
        // The reply listener is added just before sending and removes itself on the first reply it
        // receives.
        Messenger.AddListener<byte[]>(PacketID.PACKET_COLLECT_UPDATE_REP, OnRefreshCollectRep);
        NetService.SendPacket(PacketID.PACKET_COLLECT_UPDATE_REQ, updateCollectInfo);
    }
    /// <summary>
    /// On success the row is rebuilt from the server's copy and the current filter is reapplied,
    /// since a changed friend or enemy flag can change visibility. The PlayerData entry with the
    /// same uID is then replaced in place, so list order stays the same.
    /// </summary>
    private void OnRefreshCollectRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_COLLECT_UPDATE_REP, OnRefreshCollectRep);
        CollectUpdateRep rep = NetService.ProtoDeserialize<CollectUpdateRep>(bytes);
        if (rep.isSuccess)
        {
            if (rep.collectInfo.type == CollectToType.PERSON)
            {
                // The row is looked up by the returned uID in the dictionary that matches the
                // returned type.
                InitCollectItemInfo(singleItems[rep.collectInfo.uID].go, rep.collectInfo);
            }
            else
            {
                InitCollectItemInfo(unionItems[rep.collectInfo.uID].go, rep.collectInfo);
            }
            RefreshDisplaye();

            int count = PlayerData.playerInfo.collectInfos.Count;
            for (int i = 0; i < count; i++)
            {
                if (rep.collectInfo.uID == PlayerData.playerInfo.collectInfos[i].uID)
                {
                    List<CollectInfo> collectInfos = PlayerData.playerInfo.collectInfos;
                    collectInfos.RemoveAt(i);
                    collectInfos.Insert(i, rep.collectInfo);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as RefreshCollectReq: add the one-shot reply listener, then send
    /// updateCollectInfo.
    /// </summary>
    private void DelCollectReq()
    {
        Messenger.AddListener<byte[]>(PacketID.PACKET_COLLECT_DELETE_REP, OnDelCollectRep);
        NetService.SendPacket(PacketID.PACKET_COLLECT_DELETE_REQ, updateCollectInfo);
    }
    /// <summary>
    /// On success, removes the returned entry's row, then the first PlayerData entry with that uID.
    /// On failure the row and the list stay as they are.
    /// </summary>
    private void OnDelCollectRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_COLLECT_DELETE_REP, OnDelCollectRep);
        CollectUpdateRep rep = NetService.ProtoDeserialize<CollectUpdateRep>(bytes);
        if (rep.isSuccess)
        {
            DelCollectItem(rep.collectInfo);
            int count = PlayerData.playerInfo.collectInfos.Count;
            for (int i = 0; i < count; i++)
            {
                if (rep.collectInfo.uID == PlayerData.playerInfo.collectInfos[i].uID)
                {
                    List<CollectInfo> collectInfos = PlayerData.playerInfo.collectInfos;
                    collectInfos.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides rows for the current filter. Example: under friend, a row of category friend
    /// or both is shown, while hostile rows and rows with neither flag (category all) are hidden.
    /// Under all, every row is shown.
    /// </summary>
    private void RefreshDisplaye()
    {
        switch (currItemType)
        {
            case ItemType.all:
                foreach (KeyValuePair<long, TogItem> t in singleItems)
                {
                    t.Value.go.SetActive(true);
                }
                foreach (KeyValuePair<long, TogItem> t in unionItems)
                {
                    t.Value.go.SetActive(true);
                }
                break;
            case ItemType.friend:
            case ItemType.hostile:
                foreach (KeyValuePair<long, TogItem> t in singleItems)
                {
                    if (currItemType == t.Value.type || t.Value.type == ItemType.both)
                    {
                        t.Value.go.SetActive(true);
                    }
                    else
                    {
                        t.Value.go.SetActive(false);
                    }
                }
                foreach (KeyValuePair<long, TogItem> t in unionItems)
                {
                    if (currItemType == t.Value.type || t.Value.type == ItemType.both)
                    {
                        t.Value.go.SetActive(true);
                    }
                    else
                    {
                        t.Value.go.SetActive(false);
                    }
                }
                break;
            // both is never assigned to currItemType, so this branch changes no row.
            default:
                break;
        }
        // Both grids lay out again after visibility changes.
        singleGrid.repositionNow = true;
        unionGrid.repositionNow = true;
    }

    #region 点击事件

    private void OnBtnHelp(GameObject go)
    {
        // Records WorldMap as HelpPanel's entry scene, then loads the Help scene.
        HelpPanel.enterScenes = SceneManager.Scenes.WorldMap;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    /// <summary>
    /// The panel is left by loading the WorldMap scene. The argument is ignored, so callers may
    /// pass null.
    /// </summary>
    private void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.WorldMap);
    }
    #endregion
}

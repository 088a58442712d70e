/*
 * Runs the detail panel for a resource building in one of two modes, chosen by the static index
 * set before the panel starts. When index is -1, Start shows the existing building found by the
 * static uid through Refurbish and re-runs Refurbish on ResTimeManager.onTimeOver; otherwise it
 * shows a build offer for building 16 at that location. In Start a camera renders the building
 * model into a RenderTexture shown on the panel's UITexture, and Update spins the model. Each
 * button sends a request and registers a one-shot reply listener; successful replies update
 * ResTimeManager and ResourceCtrl, then redraw the panel or close it. OnDestroy frees the texture
 * and either unsubscribes or resets index.
 */
using UnityEngine;
using System;

/// <summary>
/// 某一建筑点升级面板
/// </summary>
public class ResourceUpPanel : MonoBehaviour 
{
	/// <summary>
	/// 点击位置索引
	/// </summary>
	public static int index = -1;
	/// <summary>
	/// Read in Start only when index is -1, to look up the building shown via
	/// BuildApi.GetResInfoByUID.
	/// </summary>
	public static long uid;//UID
	private Transform thisTF;
	private UILabel LabelDescription;
	private UILabel labTime;
	private UILabel labName;
	private UILabel labNeedLv;
	private GameObject upgradeDemand;
	private GameObject goUpgrade;
	private GameObject goBuild;
    private GameObject goRemove;
    private GameObject goCancel;
    private GameObject goSpeedUp;
	private GameObject progressGo;
    private UISlider progressSlider;
    private UILabel leftTime;
	private ResShower resShower;
    /// <summary>
    /// The building currently shown. Refurbish sets it, and it stays null in build mode.
    /// </summary>
    private pb.BuildInfo info;
	/// <summary>
	/// The building ID offered in build mode; ShowModel maps it to model slot 2.
	/// </summary>
	private readonly int id = 16;
    private Transform tfBuild;
    /// <summary>
    /// Created in Start and released in OnDestroy, which also detaches it from modelCamera.
    /// </summary>
    private RenderTexture rt;
    private Camera modelCamera;
	
    void Awake()
	{
 		// base member
        thisTF = transform;
        Transform page;
		UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
		UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
		// upgrade
		page = thisTF.Find("PageUpgrade");
        LabelDescription = page.Find("LabelDescription").GetComponent<UILabel>();
        labName = page.Find("Label").GetComponent<UILabel>();
		goUpgrade = page.Find("ButtonUpgrade").gameObject;
		goBuild = page.Find("ButtonBuild").gameObject;
		goRemove = page.Find("ButtonRemove").gameObject;
        goCancel = page.Find("ButtonCancel").gameObject;
        goSpeedUp = page.Find("ButtonSpeedUp").gameObject;
		goUpgrade.SetActive(false);
		goBuild.SetActive(false);
        goRemove.SetActive(false);
        goCancel.SetActive(false);
        goSpeedUp.SetActive(false);
		//add listener
		UIEventListener.Get(goUpgrade).onClick = BtnUpgradeClick;
		UIEventListener.Get(goBuild).onClick = OnMakeBtnClick;
        UIEventListener.Get(goRemove).onClick = BtnDelClick;
		UIEventListener.Get(goCancel).onClick = BtnCancelClick;
        UIEventListener.Get(goSpeedUp).onClick = BtnSpeedUpClick;
		
		//upgrade splite
		page = thisTF.Find("UpgradeDemand");
		upgradeDemand = page.gameObject;
		resShower = new ResShower(page);
		labNeedLv = page.Find("needLv").GetComponent<UILabel>();
		labTime = page.Find("LabelTime").GetComponent<UILabel>();
		//process
		page = thisTF.Find("Progress");
		progressGo = page.gameObject;
        progressSlider = page.Find("Progress Bar").GetComponent<UISlider>();
        leftTime = page.Find("time").GetComponent<UILabel>();
		// Main-screen UI is hidden while the panel is open; OnBtnClose brings it back, so closing
		// should go through that method.
		ResourceMainUI.instance.HideUIs();
	}
	
	//初始化显示
	void Start()
	{
        if (index == -1)
        {
            Refurbish(BuildApi.GetResInfoByUID(uid));
            // The subscription exists only in upgrade mode; OnDestroy removes it under the same
            // index test, so index must not change while the panel is open.
            ResTimeManager.onTimeOver += Refurbish;
        }
        else
        {
            MakeUranium();
        }
        // The model camera draws into this texture rather than the screen, and the panel's
        // BuildTexture displays it.
        rt = new RenderTexture(512, 512, 10);
        modelCamera = base.transform.Find("/obj/Camera").GetComponent<Camera>();
        modelCamera.targetTexture = rt;
        thisTF.Find("BuildTexture").GetComponent<UITexture>().mainTexture = rt;
	}
	
	private void ShowModel(int buildid)
	{
		// Building IDs 14, 15 and 16 map to model slots 0, 1 and 2. Any other ID leaves tfBuild
		// null, and Update then skips rotation.
		switch (buildid)
        {
            case 14:
                tfBuild = ResourceAreaRay.ShowResourceModel(0);
                break;
            case 15:
                tfBuild = ResourceAreaRay.ShowResourceModel(1);
                break;
            case 16:
                tfBuild = ResourceAreaRay.ShowResourceModel(2);
                break;
            default:
                tfBuild = null;
                break;
        }
	}
	
	private void MakeUranium()
	{
		ShowModel(id);
		goBuild.SetActive(true);
	    pb.BuildInfo buildeInfo = BuildApi.GetBuildInfoByID(id);
        resShower.Show(buildeInfo.energy);
		labName.text = BuildConfig.GetNameByID(id);
        LabelDescription.text = BuildConfig.GetContentByID(id);
		labTime.text = Func.GetFormatTime(buildeInfo.totalUpgradeTime);
        // The build button is greyed when GetCurrMaxCanMakeNum reports fewer than one possible
        // build for the required energy.
        if (1 > Func.GetCurrMaxCanMakeNum(buildeInfo.energy))
        {
            UIManager.SetButtonColorToGray(goBuild);
        }
        else
        {
            UIManager.ResetButtonColorToNormal(goBuild);
        }
        // Build mode shows no center-level requirement and no progress bar, only the cost panel.
        labNeedLv.text = string.Empty;
        progressGo.SetActive(false);
        upgradeDemand.SetActive(true);
	}
	
    private void Refurbish(pb.BuildInfo buildeInfo)
    {
		// onTimeOver can report any building, so once info is set, updates for a different uID are
		// ignored. The first call from Start has info null and is accepted.
		if ((null != info) && (info.uID != buildeInfo.uID))
		{
			return;
		}          
        info = buildeInfo;
        ShowModel(info.ID);
        labName.text = BuildConfig.GetNameByID(info.ID) + " LV:" + info.level.ToString();
        LabelDescription.text = BuildConfig.GetContentByID(info.ID);
        // While an operation runs, cancel and speed-up replace remove and upgrade, and the
        // progress bar replaces the cost panel.
        if (info.isOperate)
        {
            goRemove.SetActive(false);
            goUpgrade.SetActive(false);
            goCancel.SetActive(true);
            goSpeedUp.SetActive(true);
            ResTimeManager.AddResource(info);
            // Refurbish can run repeatedly during an operation; this check stops repeating OnTimer
            // invokes from piling up.
            if (false == IsInvoking("OnTimer"))
            {
                InvokeRepeating("OnTimer", 0, 1.0f);
            }
            upgradeDemand.SetActive(false);
            progressGo.SetActive(true);
        }
        else
        {
            CancelInvoke("OnTimer");
            goRemove.SetActive(true);
            goUpgrade.SetActive(true);
            goCancel.SetActive(false);
            goSpeedUp.SetActive(false);
            resShower.Show(info.energy);
            labTime.text = Func.GetFormatTime(info.totalUpgradeTime);
            progressGo.SetActive(false);
            upgradeDemand.SetActive(true);
        }
        bool needLv = true;
        // Upgrading needs the building's level below the main center's level. Example: level 3
        // with center 5 shows the next level plainly; level 5 with center 5 shows 6 in red via the
        // [FF0000]...[-] tag and clears needLv.
        if (info.level < BuildApi.GetMainCenterLevel())
        {
            labNeedLv.text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), info.level + 1);
        }
        else
        {
            labNeedLv.text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), "[FF0000]" + (info.level + 1) + "[-]");
            needLv = false;
        }
        //不能升级或等级不够
        if (1 > Func.GetCurrMaxCanMakeNum(info.energy) || (!needLv))
        {
            UIManager.SetButtonColorToGray(goUpgrade);
        }
        else
        {
            UIManager.ResetButtonColorToNormal(goUpgrade);
        }
    }
	//进度条监听
	void OnTimer()
    {
        // Runs every second. It reads info.updateLeftTime but does not change it.
        leftTime.text = Func.GetFormatTime(info.updateLeftTime);
        // The elapsed time is converted to float before dividing, so total 100 with 25 left gives
        // 0.75 instead of integer zero.
        progressSlider.value = Convert.ToSingle(info.totalUpgradeTime - info.updateLeftTime) / info.totalUpgradeTime;
        // Stops ticking once less than one second remains.
        if (1 > info.updateLeftTime)
        {
            CancelInvoke("OnTimer");
        }
    }
    void OnFinishUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REP, OnFinishUpRep);
        pb.BuildOperateCompleteRep rep = NetService.ProtoDeserialize<pb.BuildOperateCompleteRep>(bytes);
        Debug.Log("OnFinishUpRep() " + rep.isSuccess);
        if (rep.isSuccess)
        {
            Refurbish(rep.buildInfo);
        }
    }
	//取消请求
	void BtnCancelClick(GameObject go)
	{
		// The cancel request is sent only if the player confirms the L0010 alert.
		Alert.ShowAlert(LangConfig.GetString("L0010"), OnStopReq, null);
	}
	//取消请求
	void OnStopReq()
	{
		pb.BuildCancelReq req = new pb.BuildCancelReq();
		req.uID = info.uID;
		NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REQ, req);
		Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REP, OnStopRep);
	}
	//取消返回
	void OnStopRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REP, OnStopRep);
		pb.BuildCancelRep rep = NetService.ProtoDeserialize<pb.BuildCancelRep>(bytes);
        Debug.Log("OnStopRep() " + rep.isSuccess + " isOperate" + rep.buildInfo.isOperate);
		if (rep.isSuccess)
		{
			// Shared building state is updated before Refurbish, so the timer manager, the
			// resource view and the panel all agree.
			ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
			ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
			Refurbish(rep.buildInfo);
		}
	}
    void BtnSpeedUpClick(GameObject go)
    {
        // The confirmation shows the diamond cost from BuildApi.GetNeedDiamondBySpeed for the
        // current building.
        Alert.ShowAlert(LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(info)),speedUp, null);
    }

    void speedUp()
    {
        pb.BuildSpeedUpReq req = new pb.BuildSpeedUpReq();
        req.uID = info.uID;
        NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REP, OnSpeedUpRep);
    }
    void OnSpeedUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REP, OnSpeedUpRep);
        pb.BuildSpeedUpRep rep = NetService.ProtoDeserialize<pb.BuildSpeedUpRep>(bytes);
        Debug.Log("OnSpeedUpRep() " + rep.isSuccess + " isOperate:" + rep.buildInfo.isOperate);
        if (rep.isSuccess)
        {
            ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
            ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
            Refurbish(rep.buildInfo);
            // After a successful speed-up, a notice names the building and its level from the
            // reply.
            AutoAlert.Show(LangConfig.GetString("L0005", BuildConfig.GetNameByID(rep.buildInfo.ID),rep.buildInfo.level));
        }
    }
    //升级请求
	void BtnUpgradeClick(GameObject go)
	{
        // BuildManager.CanBuilding gates both upgrade and build; if it fails, nothing is sent.
        if (false == BuildManager.CanBuilding())
        {
            return;
        }
		pb.BuildOperateReq req = new pb.BuildOperateReq();
        // Upgrade identifies the existing building by uID and ID; build mode instead sends ID with
        // locIndex.
        req.uID = info.uID;
        req.ID = info.ID;
        NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_OP_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResUpRep);
	}
	//升级返回
	void OnResUpRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResUpRep);
		pb.BuildOperateRep rep = NetService.ProtoDeserialize<pb.BuildOperateRep>(bytes);
        Debug.Log("OnResUpRep() " + rep.isSuccess + " isOperate " + rep.buildInfo.isOperate);
		if (rep.isSuccess)
		{
			ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
			ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
			Refurbish(rep.buildInfo);
		}
    }
    //拆除
	void BtnDelClick(GameObject go)
	{
		Alert.ShowAlert(LangConfig.GetString("L0080"), OnDelReq, null);
	}
	//拆除
	void OnDelReq()
	{
		pb.BuildCancelReq req = new pb.BuildCancelReq();
        req.uID = info.uID;
        // Removal reuses the BuildCancelReq message type but sends it under the remove packet ID.
        NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_ROMOVE_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_ROMOVE_REP, OnDelRep);
	}
	//拆除
	void OnDelRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_ROMOVE_REP, OnDelRep);
		pb.BuildCancelRep rep = NetService.ProtoDeserialize<pb.BuildCancelRep>(bytes);
		Debug.Log("OnDelRep() " + rep.isSuccess + " LocIndex:" + rep.buildInfo.LocIndex);
		if (rep.isSuccess)
		{
			ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
			ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
			// After a successful removal the panel closes through OnBtnClose, which restores the
			// main UI and camera.
			OnBtnClose(null);
		}
	}
    void OnBtnHelp(GameObject go)
    {
		// Records Diggings as the scene the help page was entered from before switching scenes.
		HelpPanel.enterScenes = SceneManager.Scenes.Diggings;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }
	//关闭
	void OnBtnClose(GameObject go)
	{
		ResourceMainUI.instance.ShowUIs();
		ResourceAreaRay.instance.MoveBack();
		UIManager.DeleteUI(gameObject);
	}
	void Update()
	{
		if (null == tfBuild)
		{
			return;
		}
		// Spins the model 20 degrees per second around its local up axis, scaled by frame time.
		tfBuild.Rotate(Vector3.up, Time.deltaTime* 20.0f,Space.Self);
	}
	//建造
	void OnMakeBtnClick(GameObject go)
	{
        if (false == BuildManager.CanBuilding())
        {
            return;
        }
		pb.BuildOperateReq req = new pb.BuildOperateReq();
		req.ID = id;
		// The clicked location index tells the server where to place the new building.
		req.locIndex = index;
		NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_OP_REQ, req);
		Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResMakeRep);
	}
	
	void OnResMakeRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResMakeRep);
		pb.BuildOperateRep rep = NetService.ProtoDeserialize<pb.BuildOperateRep>(bytes);
		if (rep.isSuccess)
		{
			ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
			// A successful build closes the panel at once, so build mode never redraws.
			OnBtnClose(null);
		}
	}
	void OnDestroy()
	{
		resShower.Destroy();
        resShower = null;
        info = null;
        // The camera is detached only if it still targets this panel's texture, before that
        // texture is released.
        if (null != modelCamera && modelCamera.targetTexture == rt)
        {
            modelCamera.targetTexture = null;
        }
        if (null != rt)
        {
            rt.Release();
            Destroy(rt);
            rt = null;
        }
        // In build mode index is reset to -1, so a later panel opens in upgrade mode unless the
        // caller sets index again.
        if (-1 == index)
		{
	        ResTimeManager.onTimeOver -= Refurbish;
		}
		else
		{
			index = -1;
		}
	}
}

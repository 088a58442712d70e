/*
 * Awake copies the static id into buildID and finds the widgets, and Start draws the page and then
 * subscribes Refurbish to BuildManager's operate and complete events and OnTime to its timer
 * event. Each Refurbish fetches the building's record into info and shows either the cost block
 * with the upgrade button or the progress block with cancel and speed-up, chosen by
 * info.isOperate. Speed-up and cancel ask for confirmation, send a request, listen for the reply
 * once and, on success, hand the result to BuildManager and redraw. OnDestroy undoes all three
 * subscriptions.
 */
using UnityEngine;
using System;

/// <summary>
/// Upgrade page of one city building: its level, the next level's cost and time, and upgrade,
/// speed-up and cancel. The upgrade itself runs through BuildManager, whose events refresh the page.
/// </summary>
public class PageUpgrade : MonoBehaviour
{
	/// <summary>
	/// Building ID, set by the panel before it adds this page.
	/// </summary>
	public static int id;

	private int buildID;
	private Transform thisTF;
	private UILabel labName;
	private UILabel labDescription;
	private UILabel labTime;
	private UILabel labNeedLv;
	private GameObject goUpgrade;
	private GameObject goCancel;
	private GameObject goSpeedUp;
	private GameObject upgradeDemand;
	private GameObject progressGo;
	private UISlider progressSlider;
	private UILabel leftTime;
	private ResShower resShower;
	/// <summary>
	/// Set only by Refurbish; OnTime and the button handlers read the record fetched at the last
	/// redraw.
	/// </summary>
	private pb.BuildInfo info;

	void Awake()
	{
		// Kept per page: the static is overwritten by the next panel that opens.
		buildID = id;
		thisTF = transform;
		labName = thisTF.Find("Label").GetComponent<UILabel>();
		labDescription = thisTF.Find("LabelDescription").GetComponent<UILabel>();
		goUpgrade = thisTF.Find("ButtonUpgrade").gameObject;
		goCancel = thisTF.Find("ButtonCancel").gameObject;
		goSpeedUp = thisTF.Find("ButtonSpeedUp").gameObject;
		UIEventListener.Get(goUpgrade).onClick = BtnUpgradeClick;
		UIEventListener.Get(goCancel).onClick = BtnCancelClick;
		UIEventListener.Get(goSpeedUp).onClick = BtnSpeedUpClick;

		Transform page = thisTF.Find("UpgradeDemand");
		upgradeDemand = page.gameObject;
		resShower = new ResShower(page);
		labNeedLv = page.Find("needLv").GetComponent<UILabel>();
		labTime = page.Find("LabelTime").GetComponent<UILabel>();

		page = thisTF.Find("Progress");
		progressGo = page.gameObject;
		progressSlider = page.Find("Progress Bar").GetComponent<UISlider>();
		leftTime = page.Find("time").GetComponent<UILabel>();
	}

	void Start()
	{
		// Drawn before subscribing, so info is already set when the first timer event reaches
		// OnTime.
		Refurbish(buildID);
		BuildManager.operateEventer.addCallback(Refurbish);
		BuildManager.completeEventer.addCallback(Refurbish);
		BuildManager.onTimeEventer.addCallback(OnTime);
	}

	/// <summary>
	/// Build events come for every building; other ids are ignored.
	/// </summary>
	void Refurbish(int nowID)
	{
		if (nowID != buildID)
		{
			return;
		}
		info = BuildApi.GetBuildInfoByID(buildID);
		labName.text = BuildConfig.GetNameByID(buildID) + " LV:" + info.level.ToString();
		labDescription.text = BuildConfig.GetContentByID(buildID);
		if (info.isOperate)
		{
			goUpgrade.SetActive(false);
			goCancel.SetActive(true);
			goSpeedUp.SetActive(true);
			upgradeDemand.SetActive(false);
			progressGo.SetActive(true);
			// Fills the bar and time at once rather than waiting for the next timer event.
			OnTime(buildID);
			return;
		}
		goUpgrade.SetActive(true);
		goCancel.SetActive(false);
		goSpeedUp.SetActive(false);
		progressGo.SetActive(false);
		upgradeDemand.SetActive(true);
		resShower.Show(info.energy);
		labTime.text = Func.GetFormatTime(info.totalUpgradeTime);

		// The centre caps every other building's level; the centre itself has no cap.
		bool needLv = true;
		if (buildID == BuildConfig.CenterID)
		{
			labNeedLv.text = string.Empty;
		}
		else if (info.level < BuildApi.GetMainCenterLevel())
		{
			labNeedLv.text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), info.level + 1);
		}
		else
		{
			labNeedLv.text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), "[FF0000]" + (info.level + 1) + "[-]");
			needLv = false;
		}
		// The button is only greyed; BtnUpgradeClick repeats both checks and shows the matching
		// alert.
		if (!needLv || !Func.CheckSufficientEnergy(info.energy))
		{
			UIManager.SetButtonColorToGray(goUpgrade);
		}
		else
		{
			UIManager.ResetButtonColorToNormal(goUpgrade);
		}
	}

	void OnTime(int nowID)
	{
		// Timer events for this building after the upgrade ends or is cancelled leave the bar as
		// it is.
		if (nowID != buildID || !info.isOperate)
		{
			return;
		}
		leftTime.text = Func.GetFormatTime(info.updateLeftTime);
		// Elapsed fraction: 600 total with 150 left gives 0.75.
		progressSlider.value = Convert.ToSingle(info.totalUpgradeTime - info.updateLeftTime) / info.totalUpgradeTime;
	}

	#region upgrade
	void BtnUpgradeClick(GameObject go)
	{
		// Same order as the base-state list: queue, centre level, then resources.
		if (!BuildManager.CanBuilding())
		{
			return;
		}
		// The same centre-level cap Refurbish shows in labNeedLv.
		if (buildID != BuildConfig.CenterID && info.level >= BuildApi.GetMainCenterLevel())
		{
			Alert.ShowAlert(LangConfig.GetString("L0112"));
		}
		else if (!Func.CheckSufficientEnergy(info.energy))
		{
			// The alert's confirm runs gotoShop, which opens the bag on its resource-buying view.
			Alert.ShowAlert(LangConfig.GetString("L0113"), gotoShop);
		}
		else
		{
			BuildManager.BuildUpgrade(buildID);
		}
	}

	void gotoShop()
	{
		BagPanel.initShowType = BagPanel.InitShowType.buyRes;
		SceneManager.LoadToScene(SceneManager.Scenes.Bag);
	}
	#endregion

	#region speedup
	void BtnSpeedUpClick(GameObject go)
	{
		Alert.ShowAlert(LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(info)), speedUp);
	}

	void speedUp()
	{
		pb.BuildSpeedUpReq req = new pb.BuildSpeedUpReq();
		req.uID = info.uID;
		NetService.SendPacket(PacketID.PACKET_BUILD_SPEED_UP_REQ, req);
		// OnSpeedUpRep removes itself on the first reply, so each confirmed speed-up listens for
		// exactly one reply.
		Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_SPEED_UP_REP, OnSpeedUpRep);
	}

	void OnSpeedUpRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_BUILD_SPEED_UP_REP, OnSpeedUpRep);
		pb.BuildSpeedUpRep rep = NetService.ProtoDeserialize<pb.BuildSpeedUpRep>(bytes);
		if (rep.isSuccess)
		{
			// BuildManager gets both the old record and the server's new one; Refurbish then
			// fetches the record again for the page.
			BuildManager.BuildSpeedSuccess(info, rep.buildInfo);
			BuildManager.BuildUpgradeTips(rep.buildInfo);
			Refurbish(buildID);
		}
	}
	#endregion

	#region cancel
	void BtnCancelClick(GameObject go)
	{
		Alert.ShowAlert(LangConfig.GetString("L0011"), OnCancelOK);
	}

	void OnCancelOK()
	{
		pb.BuildCancelReq req = new pb.BuildCancelReq();
		req.uID = info.uID;
		NetService.SendPacket(PacketID.PACKET_BUILD_CANCEL_REQ, req);
		Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_CANCEL_REP, OnCancelRep);
	}

	void OnCancelRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_BUILD_CANCEL_REP, OnCancelRep);
		pb.BuildCancelRep rep = NetService.ProtoDeserialize<pb.BuildCancelRep>(bytes);
		if (rep.isSuccess)
		{
			// After a successful cancel Refurbish finds isOperate cleared and shows the cost block
			// again, assuming BuildCancelSuccess clears it.
			BuildManager.BuildCancelSuccess(info);
			Refurbish(buildID);
		}
	}
	#endregion

	void OnDestroy()
	{
		// Without these removals BuildManager's events would keep calling into the destroyed page;
		// resShower.Destroy likewise detaches its player-data handler.
		BuildManager.operateEventer.delCallback(Refurbish);
		BuildManager.completeEventer.delCallback(Refurbish);
		BuildManager.onTimeEventer.delCallback(OnTime);
		resShower.Destroy();
		resShower = null;
		info = null;
	}
}

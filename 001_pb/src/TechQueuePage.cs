/*
 * Shows the queue of technologies being upgraded, one at a time, with its neighbors as small icons
 * to the left and right, and lets the player page through it, speed it up or cancel it. It reads
 * the queue and the running countdown from TechTimeManager. InitTechQueue redraws the page on
 * start, on arrow clicks, after a successful server reply and whenever TechTimeManager raises
 * onTimeOver. OnTimer polls the countdown once a second. Speed-up and cancel send a request, add a
 * one-shot reply listener and redraw on success.
 */
using UnityEngine;
using pb;

public class TechQueuePage : MonoBehaviour {
	
	Transform thisTF;
	UISprite techicon;
	UILabel techname;
	UILabel time;
	GameObject btnL;
	GameObject btnR;
	GameObject btnQ;
	GameObject btnC;
	GameObject techInfoPanel;
	GameObject spriteC;
	GameObject spriteL;
	GameObject spriteR;
	
	UISprite cTechIcon;
	UILabel cTechlv;
	UISprite lTechIcon;
	UILabel lTechlv;
	UISprite rTechIcon;
	UILabel rTechlv;
	
	UISlider progressBar;
	
	/// <summary>
	/// Position in TechTimeManager.operateTechIds of the shown tech; it is reset to 0 whenever it
	/// falls out of range.
	/// </summary>
	int currTechIndex;
	BuildInfo currTechInfo;
	
	void Awake() {
		thisTF = transform;
		
		btnL = thisTF.Find("ButtonL").gameObject;
		btnR = thisTF.Find("ButtonR").gameObject;
		btnQ = thisTF.Find("ButtonQuick").gameObject;
		btnC = thisTF.Find("ButtonCancel").gameObject;
		
		Transform tf = thisTF.Find("Tech");
		techInfoPanel = tf.gameObject;
		techicon = tf.Find("techicon").GetComponent<UISprite>();
		techname = tf.Find("techname").GetComponent<UILabel>();
		time = tf.Find("time").GetComponent<UILabel>();
		spriteC = tf.Find("SpriteC").gameObject;
		spriteL = tf.Find("SpriteL").gameObject;
		spriteR = tf.Find("SpriteR").gameObject;
		cTechIcon = spriteC.GetComponent<UISprite>();
		cTechlv = spriteC.transform.Find("Label").GetComponent<UILabel>();
		lTechIcon = spriteL.GetComponent<UISprite>();
		lTechlv = spriteL.transform.Find("Label").GetComponent<UILabel>();
		rTechIcon = spriteR.GetComponent<UISprite>();
		rTechlv = spriteR.transform.Find("Label").GetComponent<UILabel>();
		progressBar = tf.Find("Progress Bar").GetComponent<UISlider>();
		
		UIEventListener.Get(btnL).onClick = OnBtnClick;
		UIEventListener.Get(btnR).onClick = OnBtnClick;
		UIEventListener.Get(btnQ).onClick = OnBtnClick;
		UIEventListener.Get(btnC).onClick = OnBtnClick;
		// Redraws when a tech upgrade finishes; the handler is removed in OnDestroy because the
		// event is static and would otherwise keep calling a destroyed page.
		TechTimeManager.onTimeOver += InitTechQueue;
	}
	
	void Start () {
		InitTechQueue();
	}
	
	/// <summary>
	/// SetQueuePage first hides both arrows and side icons, so the checks below only turn on what
	/// applies; for example, index 0 of 3 shows only the right side.
	/// </summary>
	public void InitTechQueue() {
		int techCount = TechTimeManager.operateTechIds.Count;
		if (techCount > 0) {
			SetQueuePage(true);
			// The queue may have shrunk since the last draw, so an index past the end resets to 0.
			if (currTechIndex < 0 || currTechIndex > techCount-1) {
				currTechIndex = 0;
			}
			currTechInfo = TechTimeManager.GetTechInfo(TechTimeManager.operateTechIds[currTechIndex]);
			techicon.spriteName = "null";
			UIManager.LoadPicture(techicon, TechConfig.GetIconByID(currTechInfo.ID), true);
			techname.text = TechConfig.GetNameByID(currTechInfo.ID) + "  Lv." + currTechInfo.level.ToString();
			time.text = Func.GetFormatTime(currTechInfo.updateLeftTime);
			
			UIManager.LoadPicture(cTechIcon, TechConfig.GetIconByID(currTechInfo.ID), false);
			cTechlv.text = "Lv." + currTechInfo.level.ToString();
			if (currTechIndex > 0) {
				UIManager.LoadPicture(lTechIcon, TechConfig.GetIconByID(TechTimeManager.operateTechIds[currTechIndex-1]), false);
				lTechlv.text = "Lv." + TechTimeManager.GetTechInfo(TechTimeManager.operateTechIds[currTechIndex-1]).level.ToString();
				spriteL.SetActive(true);
				btnL.SetActive(true);
			}
			if (currTechIndex < techCount-1) {
				UIManager.LoadPicture(rTechIcon, TechConfig.GetIconByID(TechTimeManager.operateTechIds[currTechIndex+1]), false);
				rTechlv.text = "Lv." + TechTimeManager.GetTechInfo(TechTimeManager.operateTechIds[currTechIndex+1]).level.ToString();
				spriteR.SetActive(true);
				btnR.SetActive(true);
			}
			// The one-second poll is started only if it is not already running; OnTimer cancels
			// itself when the countdown no longer applies.
			if (!this.IsInvoking("OnTimer")) {
				this.InvokeRepeating("OnTimer",0,1f);
			}
		}
		else {
			SetQueuePage(false);
		}
	}
	
	/// <summary>
	/// Reads TechTimeManager.info, the tech whose countdown the manager is ticking, rather than
	/// currTechInfo.
	/// </summary>
	void OnTimer() {
		if (null == TechTimeManager.info) {
			return;
		}
		// Progress is time done over total time; for example, a total of 100 with 25 left gives
		// 0.75. The label only updates while the shown tech is the one being ticked.
		if (TechTimeManager.info.ID == currTechInfo.ID && TechTimeManager.info.updateLeftTime > 0) {
			time.text = Func.GetFormatTime(TechTimeManager.info.updateLeftTime);
			progressBar.value = System.Convert.ToSingle(TechTimeManager.info.totalUpgradeTime-TechTimeManager.info.updateLeftTime)/(float)TechTimeManager.info.totalUpgradeTime;
		}
		else {
			// Otherwise the poll stops, the label shows the L0077 text and the bar empties.
			CancelInvoke("OnTimer");
			time.text = LangConfig.GetString("L0077");
			progressBar.value = 0;
		}
	}
	
	void OnBtnClick(GameObject go) {
		int techNum = TechTimeManager.operateTechIds.Count;
		switch(go.name) {
		case "ButtonL":
			// Stepping left from index 0, or from an index out of range, lands on 0.
			if (currTechIndex > 0 && currTechIndex < techNum) {
				currTechIndex--;
			}
			else {
				currTechIndex = 0;
			}
			InitTechQueue();
			break;
		case "ButtonR":
			if (currTechIndex < techNum-1) {
				currTechIndex++;
			}
			InitTechQueue();
			break;
		case "ButtonQuick":
			// The diamond cost comes from the time left on TechTimeManager.info; confirming calls
			// OnTechQuickReq.
			Alert.ShowAlert(LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(TechTimeManager.info.updateLeftTime)), OnTechQuickReq);
			break;
		case "ButtonCancel":
			OnTechCancelReq();
			break;
		}
	}
	
	/// <summary>
	/// Speed-up and cancel target the tech the manager is timing, identified by the uID of
	/// TechTimeManager.info.
	/// </summary>
	void OnTechQuickReq() {
		BuildSpeedUpReq req = new BuildSpeedUpReq();
		req.uID = TechTimeManager.info.uID;
		
		NetService.SendPacket(PacketID.PACKET_TECHNOLOGY_BUILD_SPEED_UP_REQ, req);
		
		Messenger.AddListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_SPEED_UP_REP, OnTechQuickRep);
	}
		
	void OnTechQuickRep(byte[] bytes) {
		// The listener is removed before parsing so each request handles a single reply.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_SPEED_UP_REP, OnTechQuickRep);
		
		BuildSpeedUpRep rep = NetService.ProtoDeserialize<BuildSpeedUpRep>(bytes);
		Debug.Log("OnTechQuickRep:"+rep.isSuccess);
		if (rep.isSuccess) {
			// The manager updates its id list and tech entry and restarts its timer before the
			// page redraws.
			TechTimeManager.UpdatePlayerTechInfos(rep.buildInfo, rep.producID);
			InitTechQueue();
		}
	}
	
	void OnTechCancelReq() {
		BuildCancelReq req = new BuildCancelReq();
		req.uID = TechTimeManager.info.uID;
		
		NetService.SendPacket(PacketID.PACKET_TECHNOLOGY_BUILD_CANCEL_REQ, req);
		
		Messenger.AddListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_CANCEL_REP, OnTechCancelRep);
	}
		
	void OnTechCancelRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_CANCEL_REP, OnTechCancelRep);
		
		BuildCancelRep rep = NetService.ProtoDeserialize<BuildCancelRep>(bytes);
		if (rep.isSuccess) {
			TechTimeManager.UpdatePlayerTechInfos(rep.buildInfo, rep.producID);
			InitTechQueue();
		}
	}
	
	/// <summary>
	/// Disabling also stops the poll and drops currTechInfo. Both branches hide the arrows and side
	/// icons, and InitTechQueue turns them back on as needed.
	/// </summary>
	void SetQueuePage(bool enabled) {
		if (enabled) {
			btnQ.SetActive(true);
			btnC.SetActive(true);
			techInfoPanel.SetActive(true);
		}
		else {
			btnQ.SetActive(false);
			btnC.SetActive(false);
			techInfoPanel.SetActive(false);
			CancelInvoke("OnTimer");
			currTechInfo = null;
		}
		btnL.SetActive(false);
		btnR.SetActive(false);
		spriteL.SetActive(false);
		spriteR.SetActive(false);
	}
	
	void OnDestroy() {
		TechTimeManager.onTimeOver -= InitTechQueue;
	}
}

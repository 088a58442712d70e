/*
 * Runs the tutorial as a chain of steps read from GuideCfg, with the current step in the static
 * nowGuide. CheckGuide picks a starting step from saved progress; StartGuideID records the step
 * locally and on the server, then checkTarget polls every 0.1 s until the step's UI conditions
 * hold and opens GuideArrowMono. When the overlay finishes, checkNext follows nextGuideID; a value
 * of -1 saves -1, which CheckGuide then treats as finished.
 */
using UnityEngine;


public class GuideManager 
{
    public static GuideData nowGuide = null;

	static public Transform tfClickTarget;
	static public Transform tfLookTarget;
	static uint timerID;

    public static void CheckGuide()//入口
	{
        if (nowGuide == null) 
		{
            // Saved progress: 0 starts step 10, -1 means finished, any other ID resumes at its
            // breakToID unless that is -1 or the ID is not configured.
            int checkID = PlayerData.playerInfo.nowPlayerGuideID;
			Debug.Log("############## " + checkID);
			if (checkID == 0)
			{
                StartGuideID(10);
			}
			else if (checkID == -1)
			{
				return;
			}
			else
			{
				if (GuideCfg.GetGuideData(checkID) != null && GuideCfg.GetGuideData(checkID).breakToID != -1)
				{
					StartGuideID(GuideCfg.GetGuideData(checkID).breakToID);
				}
			}
        }
    }

	/// <summary>
	/// Every step change is sent to the server as a PlayerGuideReq; saving -1 also opens the
	/// check-in panel.
	/// </summary>
	static void SaveGuideID(int id)
	{
		PlayerData.playerInfo.nowPlayerGuideID = id;
		pb.PlayerGuideReq req = new pb.PlayerGuideReq();
		req.newPlayerStep = id;
		NetService.SendPacket(PacketID.PACKET_PLAYER_GUIDE_REQ, req);
        if (id == -1)
        {
            CheckinPannel.ShowCheckPannel();
        }
	}
    /// <summary>
    /// 开始一个物体的寻找过程
    /// </summary>
    public static void StartGuideID(int id)
    {
        if (nowGuide != null)
        {
            Clear();
        }
        nowGuide = GuideCfg.GetGuideData(id);
        if (nowGuide == null) return;
   

        SaveGuideID(nowGuide.ID);
        checkTarget();
    }
	/// <summary>
	/// Retries by registering itself again as a one-shot 0.1 s timer whenever a condition fails;
	/// timerID keeps the latest registration so Clear and JumpGuide can cancel it.
	/// </summary>
	static void checkTarget()
	{
        Transform tfTarget1 = null;
        tfClickTarget = null;
		tfLookTarget = null;

		// Waits while the object named by needCloseObjComplete is still open.
		if(!string.IsNullOrEmpty(nowGuide.needCloseObjComplete))
		{
            tfTarget1 = UIManager.rootTransForm.FindChild(nowGuide.needCloseObjComplete);
            if (tfTarget1 != null && tfTarget1.gameObject.activeInHierarchy)
            {
                timerID = TimerManager.Register(0.1f, checkTarget, 1);
                return;
            }
        }

		// Waits until the object named by needShowObj exists; it need not be active.
		if (!string.IsNullOrEmpty(nowGuide.needShowObj))
		{
			Transform tfNeedToShow = UIManager.rootTransForm.FindChild(nowGuide.needShowObj);
			if (tfNeedToShow == null)
			{
				timerID = TimerManager.Register(0.1f, checkTarget, 1);
				return;
			}
		}

		// With neither target configured the hint appears as soon as the checks above pass.
		if(string.IsNullOrEmpty(nowGuide.clickTarget) && string.IsNullOrEmpty(nowGuide.lookTarget))//界面打开时提示
		{
			onFound();
		}
		else
		{
			if(!string.IsNullOrEmpty(nowGuide.clickTarget))
			{
				tfClickTarget = UIManager.rootTransForm.FindChild(nowGuide.clickTarget);
			}
			if(!string.IsNullOrEmpty(nowGuide.lookTarget))
			{
				tfLookTarget = UIManager.rootTransForm.FindChild(nowGuide.lookTarget);
			}



			// Either target being found and active in the hierarchy is enough to show the overlay.
			if(tfClickTarget != null && tfClickTarget.gameObject.activeInHierarchy || tfLookTarget != null && tfLookTarget.gameObject.activeInHierarchy)
			{
				onFound();
			}
			else
			{
				timerID = TimerManager.Register(0.1f, checkTarget, 1);
			}
		}
	}


    static void onFound() 
	{
		GuideArrowMono.show();
	}

    /// <summary>
    /// 指引完成后，检测是否有下一个
    /// </summary>
	public static void checkNext()
	{
        Debug.Log("GuideManager::checkNext()  --------------  " + nowGuide.nextGuideID);
		if(nowGuide.nextGuideID == -1)
		{
			nowGuide = null;
			timerID = 0;
			DontClickAnythingPanel.HideDontClickAnythingPanel();
			SaveGuideID(-1);
		}
		else
		{
			// The next ID is read before nowGuide is cleared, and clearing it first means
			// StartGuideID skips Clear.
			int nextID = nowGuide.nextGuideID;
			nowGuide = null;
			StartGuideID(nextID);
		}
		
		
	}

    /// <summary>
    /// 跳过新手引导
    /// </summary>
    public static void JumpGuide()
    {
        // Cancelling the pending poll stops checkTarget from running after nowGuide is cleared,
        // then -1 marks the guide finished.
        if (timerID != 0)
            TimerManager.UnRegister(timerID);
        nowGuide = null;
        timerID = 0;
        DontClickAnythingPanel.HideDontClickAnythingPanel();
        SaveGuideID(-1);
    }
	/// <summary>
    /// 重置一个新的寻找过程
	/// </summary>
	public static void Clear()
	{
		if (timerID != 0)
			TimerManager.UnRegister(timerID);
		nowGuide = null;
		timerID = 0;
	}
}

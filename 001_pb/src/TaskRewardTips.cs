/*
 * Shows a popup listing up to four rewards with a close button. Awake stores the object in a
 * static field and hides it, so the static Show works only after one instance has awakened. Show
 * fills the slots and activates the popup, and the close button hides it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pb;

/// <summary>
/// 任务领取奖励显示
/// </summary>
public class TaskRewardTips : MonoBehaviour
{
    private Transform thisTF;
    private UISprite[] rewardsIcon;
    private UILabel[] rewardsCount;
    private Transform btnCloseTf;
    private GameObject btnCloseGo;

    private static GameObject rewardTipsGo;
    
    void Awake()
    {
        thisTF = transform;
        rewardTipsGo = gameObject;

        btnCloseTf = thisTF.Find("btnOk");
        btnCloseGo = btnCloseTf.gameObject;
        UIEventListener.Get(btnCloseGo).onClick = OnBtnClose;

        rewardsIcon = new UISprite[4];
        rewardsCount = new UILabel[4];
        Transform tmpTf = null;
        for (int i = 0; i < rewardsIcon.Length; i++)
        {
            // Each slot is a child named reward0 to reward3 with a UILabel and a child "effect"
            // sprite.
            tmpTf = thisTF.Find("reward"+i);
            rewardsCount[i] = tmpTf.GetComponent<UILabel>();
            rewardsIcon[i] = tmpTf.Find("effect").GetComponent<UISprite>();
        }

        rewardTipsGo.SetActive(false);
    }

    void ShowRewards(List<ObjectInfo> rewards)
    {
        int count = rewards.Count;
        GameObject go = null;        
        float delay = 0.5f;
        for (int i = 0; i < rewardsIcon.Length; i++)
        {
            // Scale is reset to one before ScaleFrom, so a repeated show grows from zero to full
            // size again.
            rewardsCount[i].transform.localScale = Vector3.one;
            go = rewardsCount[i].gameObject;
            // Rewards past the fourth are not shown, and unused slots are hidden.
            if (i < count)
            {
                rewardsCount[i].text = MissionRewardConfig.GetNameByID(rewards[i].ID) + "  ×" + Func.GetFormatNum(rewards[i].count);
                UIManager.LoadPicture(rewardsIcon[i], MissionRewardConfig.GetIconByID(rewards[i].ID), false);
                go.SetActive(true);
                // Pop-in animations are skipped while a guide is running.
                if (null == GuideManager.nowGuide)
                {
                    iTween.ScaleFrom(go, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutElastic));
                }
            }
            else
            {
                go.SetActive(false);
            }
        }
        btnCloseTf.localScale = Vector3.one;
        if (null == GuideManager.nowGuide)
        {
            // The 0.5 s delay lets the button pop in after the rewards.
            iTween.ScaleFrom(btnCloseGo, iTween.Hash("scale", Vector3.zero, "delay", delay, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutElastic));
        }
        rewardTipsGo.SetActive(true);

        go = null;
    }

    void OnBtnClose(GameObject go)
    {
        rewardTipsGo.SetActive(false);
    }

    public static void Show(List<ObjectInfo> rewards)
    {
        TaskRewardTips rewardTips = rewardTipsGo.GetComponent<TaskRewardTips>();
        rewardTips.ShowRewards(rewards);
    }
}

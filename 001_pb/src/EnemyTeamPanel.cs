/*
 * Shows one row per enemy team with its name, world position and remaining time, and keeps the
 * rows matched to PlayerData's enemy team list. UpdateEnemyTeam runs on Start and on every
 * onTeamUpdate notification. It clones the hidden "Message" template for teams not yet shown and
 * destroys rows whose team has left the list; rows are keyed by the team's uID in updateTimeLabs
 * and in each row's name. A repeating OnTimer call rewrites each row's time label every second
 * from leftTime, which EnemyTeamManager counts down.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public class EnemyTeamPanel : MonoBehaviour 
{
    private Transform parentTF;
    private UIGrid mGrid;

    private Transform tempMsg;
    /// <summary>
    /// Time label of each displayed row, keyed by team uID; the same uID is the row object's name.
    /// </summary>
    private Dictionary<long, UILabel> updateTimeLabs = new Dictionary<long, UILabel>();

    void Awake()
    {
        Transform tf = this.transform;
        UIEventListener.Get(tf.Find("bg/BtnEnter").gameObject).onClick = this.OnBtnClose;
        UIEventListener.Get(tf.Find("bg/BtnClose").gameObject).onClick = this.OnBtnClose;

        parentTF = tf.Find("Scroll View/Grid");
        mGrid = parentTF.GetComponent<UIGrid>();
        tempMsg = parentTF.Find("Message");
        tempMsg.gameObject.SetActive(false);
    }

	void Start () 
    {
        UpdateEnemyTeam();
        EnemyTeamManager.onTeamUpdate += UpdateEnemyTeam;
	}
	
    /// <summary>
    /// update
    /// </summary>
    private void UpdateEnemyTeam()
    {
        // Starts with every displayed uID. Each uID still in the list is removed from tempKeys, so
        // whatever remains marks rows to delete.
        List<long> tempKeys = new List<long>();

        foreach (KeyValuePair<long, UILabel> keys in updateTimeLabs)
        {
            tempKeys.Add(keys.Key);
        }

        int count = PlayerData.playerInfo.enemyTeamInfos.Count;
        WarshipTeamInfo info = null;
        for (int i = 0; i < count; i++)
        {
            info = PlayerData.playerInfo.enemyTeamInfos[i];

            if (updateTimeLabs.ContainsKey(info.uID))
            {
                tempKeys.Remove(info.uID);
            }
            else
            {
                //new

                Transform go = GameObject.Instantiate(tempMsg) as Transform;
                go.parent = parentTF;
                go.localScale = Vector3.one;
                go.name = info.uID.ToString();

                go.Find("name").GetComponent<UILabel>().text = info.name;
                go.Find("worldpos").GetComponent<UILabel>().text = "X" + info.point.x + "  Y" + info.point.y;
                UILabel lab = go.Find("time").GetComponent<UILabel>();
                lab.text = Func.GetFormatTime(info.leftTime);
                go.gameObject.SetActive(true);

                updateTimeLabs.Add(info.uID, lab);
            }
        }

        // IsInvoking() without arguments checks for any pending invoke on this behaviour, so the
        // one-second refresh is started only once and fires immediately.
        if (0 < count && !IsInvoking())
        {
            InvokeRepeating("OnTimer", 0, 1);
        }


        count = tempKeys.Count;
        if (0 < count)
        {
            for (int i = 0; i < count; i++)
            {
                updateTimeLabs.Remove(tempKeys[i]);
                // The row is found by name, which was set to the team's uID when the row was
                // created.
                GameObject.Destroy(parentTF.Find(tempKeys[i].ToString()).gameObject);
            }
        }

        mGrid.Reposition();
        mGrid.repositionNow = true;
    }

    void OnTimer()
    {
        int count = PlayerData.playerInfo.enemyTeamInfos.Count;
        WarshipTeamInfo info = null;
        for (int i = 0; i < count; i++)
        {
            info = PlayerData.playerInfo.enemyTeamInfos[i];

			if (updateTimeLabs.ContainsKey(info.uID))
            {
                updateTimeLabs[info.uID].text = Func.GetFormatTime(info.leftTime);
            }
        }
    }

    private void OnBtnClose(GameObject go)
    {
        GameObject.Destroy(this.gameObject);
    }

    void OnDestroy()
    {
        // The delegate is static and outlives this panel, so the handler must be removed when the
        // panel is destroyed.
        EnemyTeamManager.onTeamUpdate -= UpdateEnemyTeam;
    }
}

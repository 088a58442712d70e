/*
 * Shows the formation of the current stage, CardNodePanel.nowCardID, in seven slots together with
 * the stage's story text. Awake places each entry from CardApi into the slot given by its loc. The
 * close button switches FormationPanel back to the deploy view.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// 查看战斗编队
/// </summary>
public class FormationGen : MonoBehaviour 
{
    public static FormationGen instance;
    private Transform thisTF;
    private FormationLocer[] locers = new FormationLocer[7];

	void Awake()
	{
        instance = this;
        this.thisTF = this.transform;

        for (int i = 0; i < 7; i++)
        {
            locers[i] = new FormationLocer(thisTF.Find((i + 1).ToString()), i + 1, true);
        }

        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = this.CloseClick;

        List<FormationInfo> infos = CardApi.GetFormationInfoByID(CardNodePanel.nowCardID);
        // A null result leaves every slot as it was constructed.
        if (infos != null)
        {
            int count = infos.Count;

            Debug.Log("FormationGen->CardNodePanel.nowCardID: " + CardNodePanel.nowCardID + " count: " + count);
            for (int i = 0; i < count; i++)
            {
                // An entry's loc of 1..7 selects locers[0..6].
                locers[infos[i].loc - 1].ShowInfo(infos[i]);
            }
        }


        thisTF.Find("Label").GetComponent<UILabel>().text = CardsConfig.GetStoryByID(CardNodePanel.nowCardID);
	}

    private void CloseClick(GameObject go)
    {
        FormationPanel.instance.ShowDeploy();
    }

    void OnDestroy()
    {
        // The static instance is cleared so nothing holds on to the destroyed view.
        this.locers = null;
        instance = null;
    }
}

/*
 * Shows the cards of one chapter, chosen through the static nowChapterID, in a fixed grid. Open
 * cards have their stars lit and a click handler, while locked ones are grayed out and disabled.
 * Clicking an open card stores its ID in nowCardID, points the map panel at this chapter and loads
 * the formation scene for a PVE battle.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardNodePanel : MonoBehaviour {

    /// <summary>
    /// Shown as the denominator of the chapter's star total, for example 12/45.
    /// </summary>
    public static int ONE_CARD_STAR_COUNT = 45;

    public static int nowChapterID;
    public static int nowCardID;

    Transform thisTF;

    List<int> cardIds;
    void Awake()
    {
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = OnBtnClose;
        thisTF.Find("LabelPower").GetComponent<UILabel>().text = PlayerData.playerInfo.power + "/" + PlayerData.playerInfo.powerLimit;
        thisTF.Find("LabelStarCount").GetComponent<UILabel>().text = CardApi.GetChapterStarsCount(nowChapterID) + "/" + ONE_CARD_STAR_COUNT;
        thisTF.Find("LabelName").GetComponent<UILabel>().text = ChapterConfig.GetNameByID(nowChapterID);
        Transform gridTF = thisTF.Find("Grid");
        cardIds = CardsConfig.GetCardsByChapterID(nowChapterID);
        int cardCount = cardIds.Count;
        Transform tfTemp;
        Transform tfBg;
        // The grid must already hold at least as many children as the chapter has cards, because
        // rows are fetched by index rather than created here.
        for (int i = 0; i < cardCount; i++)
        {
            tfTemp = gridTF.GetChild(i);
            // The row is renamed to its index so that OnCard can map the clicked object back into
            // cardIds.
            tfTemp.gameObject.name = i.ToString();
            tfBg = tfTemp.Find("Background");

            UIManager.LoadPicture(tfTemp.Find("Sprite").GetComponent<UISprite>(), CardsConfig.GetDialogByID(cardIds[i]), false);
            if (CardApi.GetCardIsOpen(cardIds[i]))
            {
                UIEventListener.Get(tfTemp.gameObject).onClick = OnCard;
                UIManager.ResetPictureColorToNormal(tfBg.GetComponent<UISprite>());
                int starCount = CardApi.GetCardStarsCount(cardIds[i]);
                // Stars are lit from star0 upward, so a count of 2 lights star0 and star1.
                for (int j = 0; j < starCount; j++)
                {
                    tfTemp.FindChild("star" + j + "/bright").gameObject.SetActive(true);
                }
                tfTemp.Find("Lock").gameObject.SetActive(false);
                tfTemp.GetComponent<UIButton>().enabled = true;
            }
            else
            {
                tfTemp.GetComponent<UIButton>().enabled = false;
                UIManager.SetPictureColorToGray(tfBg.GetComponent<UISprite>());
                tfTemp.Find("Lock").gameObject.SetActive(true);
            }
        }
    }

    void OnCard(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        MapPanel.ShowType = 1;
        MapPanel.chapterId = nowChapterID;
        nowCardID = cardIds[int.Parse(go.name)];
        FormationPanel.currDeployType = FormationPanel.DeployType.PVE;
        SceneManager.LoadToScene(SceneManager.Scenes.Formation);
    }

    void OnBtnClose(GameObject go)
    {
        UIManager.DeleteUI(gameObject);
    }
    void Start()
    {
        // During a guide the panel appears at once, without the scale-in animation.
        if (GuideManager.nowGuide != null) { return; }
        iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
    }
}

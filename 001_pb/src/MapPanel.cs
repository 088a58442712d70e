/*
 * Chapter map. Awake adds the buff strip, then for each configured chapter fills its name and star
 * label, locks chapters past the player's current one and wires its button to open that chapter's
 * card window. Other code can set ShowType to 1 and chapterId before loading the map, and the map
 * then opens that chapter's card window straight away. Update slowly turns the main camera.
 */
using UnityEngine;

public class MapPanel : MonoBehaviour {

    private Transform thisTF;
    private Transform tfMainCamera;

    public static int ShowType;
    public static int chapterId;
    public static int ONE_CARD_STAR_COUNT=45;

    void Awake(){
        thisTF = transform;
        tfMainCamera = Camera.main.transform;

        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        thisTF.Find("AnchorRB").gameObject.AddComponent<LevelBuf>();


        Transform stagesTF = thisTF.Find("Chapter");
        int count = ChapterConfig.ids.Count;

        int chapterID = 0;
        int starCount = 0;
        // The current chapter is the chapter of the last card in the player's list, or 1 if there
        // are no cards. For example, a last card in chapter 3 locks chapters 4 and up.
        int currentChapter = 1;
        if (PlayerData.playerInfo.cards.Count > 0) {
            currentChapter = CardsConfig.GetChaptersByID(PlayerData.playerInfo.cards[PlayerData.playerInfo.cards.Count-1].ID);
        }
        Transform itemTF = null;
        for (int i=0; i<count; i++) {
            chapterID = ChapterConfig.ids[i];
            starCount = CardApi.GetChapterStarsCount(chapterID);
            Debug.Log("id=" + chapterID + " starcount=" + starCount);
            // Each chapter's child under Chapter is named by its id, and chapterOnClick parses
            // that parent name back into the id.
            itemTF = stagesTF.Find(chapterID.ToString());
            if (chapterID > currentChapter) {
                itemTF.Find("Lock").gameObject.SetActive(true);
            }else {
                itemTF.Find("Lock").gameObject.SetActive(false);
            }
            itemTF.Find("info/LabelName").GetComponent<UILabel>().text = ChapterConfig.GetNameByID(chapterID);
            itemTF.Find("info/LabelStars").GetComponent<UILabel>().text = starCount + "/" + ONE_CARD_STAR_COUNT;
            UIEventListener.Get(itemTF.Find("Button").gameObject).onClick = chapterOnClick;
            // Entries scale in staggered by 0.2 seconds per index, except while the current guide
            // step has ID 120.
            if(GuideManager.nowGuide==null||GuideManager.nowGuide.ID!=120)
            {
            
                iTween.ScaleFrom(itemTF.gameObject,
                             iTween.Hash("scale",Vector3.zero,"delay",i*0.2,"time",1f,"islocal",true));
            }
        }



        ShowBufs();
    }

    void ShowBufs()
    {
        if(ShowType == 1)
        {
            CardNodePanel.nowChapterID = chapterId;
            WindowsManager.LoadWindow (WindowsManager.Windows.CardNode);
        }
    }
	
	void chapterOnClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        Debug.Log("chapterOnClick() go.name=" + go.name);
        CardNodePanel.nowChapterID = int.Parse(go.transform.parent.name);
        WindowsManager.LoadWindow(WindowsManager.Windows.CardNode);
    }

	void OnBtnHelp (GameObject go)
	{
		HelpPanel.enterScenes=SceneManager.Scenes.Map;
		SceneManager.LoadToScene (SceneManager.Scenes.Help);
	}
	
	void OnBtnClose (GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}

    void Update()
    {
        // Rotate uses local space by default, so the camera turns 0.5 degrees per second about its
        // own up axis.
        tfMainCamera.Rotate(Vector3.up, Time.deltaTime * 0.5f);
    }
}

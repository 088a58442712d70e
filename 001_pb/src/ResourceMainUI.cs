/*
 * Resource-area HUD holding the resource panel and a one-line preview of the latest chat message.
 * The static instance lets other panels call HideUIs and ShowUIs, which slide both groups out and
 * back with iTween. The positions saved in Awake are the home positions both methods start from.
 * The chat preview is refreshed from ChatMessageManager on Start and on every chat event until the
 * object is destroyed.
 */
using UnityEngine;

public class ResourceMainUI : MonoBehaviour {
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so callers such as ResourcePanel need the HUD to
    /// exist while they run.
    /// </summary>
    public static ResourceMainUI instance;

    private Transform thisTF;

    //资源信息
    private GameObject goRes;

    //聊天信息
    private GameObject goChat;
    private UILabel lastChatContent;

    float time;
    private Vector3 goResPosition;
    private Vector3 goChatPosition;

    private void Awake() {
        instance = this;

        thisTF = transform;

        Transform tf;

        tf = thisTF.Find("AnchorTR");

        tf = tf.Find("ResourcePanel");
        goRes = tf.gameObject;
        UIEventListener.Get(tf.Find("Button").gameObject).onClick = OnBtnClose;

        tf = thisTF.Find("AnchorBL");
        tf = tf.Find("Chat");
        goChat = tf.gameObject;
        lastChatContent = tf.Find("Label").GetComponent<UILabel>();
        UIEventListener.Get(tf.Find("ButtonChat").gameObject).onClick = OnButtonChatClick;

        // Saved before ShowUIs runs, so later tweens can always return to the layout position.
        goResPosition = goRes.transform.localPosition;
        goChatPosition = goChat.transform.localPosition;
        ChatMessageManager.onGetChatMessage += UpdateLastChatContent;

        ShowUIs();
    }

    //展示界面
    public void ShowUIs() {
        Debug.Log("MainUI::ShowUIs()");
        //赋值下去
        goRes.transform.localPosition = goResPosition;
        goChat.transform.localPosition = goChatPosition;

        if (GuideManager.nowGuide != null)                   //引导中不需要任何动画
        {
            return;
        }

        time = 0;

        // The two tweens are staggered: the resource panel starts after 0.2 s and the chat after
        // 0.4 s, each lasting 0.2 s. MoveFrom places the object at the given local point and
        // animates it back to its current position.
        time += 0.2f;
        iTween.MoveFrom(goRes, iTween.Hash("position", new Vector3(goResPosition.y, 150, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));

        time += 0.2f;
        iTween.MoveFrom(goChat, iTween.Hash("position", new Vector3(goChatPosition.y, -170, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        return;
    }

    //隐藏界面
    public void HideUIs() {
        // Skipped during a guide, matching ShowUIs, so the groups stay in place then.
        if (GuideManager.nowGuide != null) {
            return;
        }

        time = 0;

        time += 0.2f;
        // MoveTo uses the same target points and timings as ShowUIs, in the opposite direction.
        iTween.MoveTo(goRes, iTween.Hash("position", new Vector3(goRes.transform.localPosition.y, 150, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));

        time += 0.2f;
        iTween.MoveTo(goChat, iTween.Hash("position", new Vector3(goChat.transform.localPosition.y, -170, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        return;
    }

    //回主城
    private void OnBtnClose(GameObject go) {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    //战斗属性界面
    private void OnBaseStateClick(GameObject go) {
        SceneManager.LoadToScene(SceneManager.Scenes.BaseState);
    }

    //呼出聊天窗口
    private void OnButtonChatClick(GameObject go) {
        ChatPanel.currscene = ChatPanel.CurrScene.resource;
        WindowsManager.LoadWindow(WindowsManager.Windows.Chat);
    }

    //设置界面
    private void OnSetClick(GameObject go) {
        WindowsManager.LoadWindow(WindowsManager.Windows.Operation);
    }

    private void Start() {
        UpdateLastChatContent(null);
    }

    //更新文本框最后一条新闻
    private void UpdateLastChatContent(pb.MessageInfo chatmsg) {
        // The argument is ignored: the text always comes from the last entry in
        // ChatMessageManager.chatMsgs, so Start can pass null. An empty list leaves the label
        // untouched.
        Debug.Log("resource mainui chat");
        int count = ChatMessageManager.chatMsgs.Count;
        if (count == 0) {
            return;
        }
        chatmsg = ChatMessageManager.chatMsgs[count - 1];
        string str = null;

        // Whispers use the L0048 text with the recipient when this player sent them, and L0049
        // with the sender otherwise. Every other type uses L0050 with the sender.
        if (chatmsg.type == pb.MessageType.MSG_CHAT_TYPE_WHISPER) {
            if (chatmsg.sender.name == PlayerData.playerInfo.RoleName) {
                str = LangConfig.GetString("L0048", chatmsg.recipient.name);
            }
            else {
                str = LangConfig.GetString("L0049", chatmsg.sender.name);
            }
        }
        else {
            str = LangConfig.GetString("L0050", chatmsg.sender.name);
        }
        str += " ";
        // Only plain-text content is appended here; report and achievement content get their own
        // suffix below.
        if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_STR) {
            str += chatmsg.messageContent.msg;
        }

        // The text is wrapped in an NGUI color tag chosen by channel; a type not listed stays
        // uncolored.
        switch (chatmsg.type) {
            case pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER:
                str = string.Format("[ffe2b3]{0}[-]", str);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_GUILD:
                str = string.Format("[6ed4ff]{0}[-]", str);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_WHISPER:
                str = string.Format("[ff6ac3]{0}[-]", str);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_SYSTEM:
                str = string.Format("[ff6b49]{0}[-]", str);
                break;
        }
        // The battle-report suffix sits outside the channel color with its own tag, and names the
        // other side of the fight relative to this player.
        if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT) {
            if (PlayerData.playerInfo.RoleName == chatmsg.messageContent.reportInfo.attacker) {
                str += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0051", chatmsg.messageContent.reportInfo.victim));
            }
            else {
                str += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0052", chatmsg.messageContent.reportInfo.attacker));
            }
        }
        else if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT) {
            str += string.Format("[83ff7d]{0}[-]", "Report");
        }

        lastChatContent.text = str;
    }

    private void OnBtnHelp(GameObject go) {
        HelpPanel.enterScenes = SceneManager.Scenes.Diggings;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    private void OnDestroy() {
        instance = null;
        // Unsubscribing keeps the static event from calling this destroyed component.
        ChatMessageManager.onGetChatMessage -= UpdateLastChatContent;
    }
}

/*
 * Draws the tutorial overlay for the step in GuideManager.nowGuide: a hint label beside an NPC, a
 * highlight border around the target and, for some steps, a bouncing arrow. GuideManager calls
 * show, which adds the panel and this component; Start then runs ShowArrow, which reads the look
 * or click target, sizes and places the border, and animates it closing in from 1920x1080. The
 * background and border take clicks only after that animation completes. A click is forwarded to
 * the target's own handler, or first to a building for some steps, then Over destroys the panel
 * and asks GuideManager for the next step.
 */
using System;
using UnityEngine;

public class GuideArrowMono : MonoBehaviour
{
    /// <summary>
    /// The current overlay panel; the iTween calls in ShowArrow target it, so their onupdate and
    /// oncomplete messages reach this component.
    /// </summary>
    static GameObject go;
    public Transform tfArrow;


    UILabel labTip;
    Transform tfBorder;
    GameObject goBorder;
    GameObject goBG;
    Transform thisTF;
    Transform tfCityBorder;

	Transform tfResBorder;
    /// <summary>
    /// ShowArrow sets at most one of these from arrowDirect; they decide where the arrow sits
    /// relative to the border.
    /// </summary>
    bool isNone;
    bool isLeft;
    bool isRight;
    bool isTop;
    bool isBottom;

    /// <summary>
    /// Handlers copied from the click target at setup and replayed by onUserOperate when the player
    /// clicks through the overlay.
    /// </summary>
    UIEventListener.VoidDelegate nowOnClick;
    UIEventListener.BoolDelegate nowOnPress;
    GuideData nowGuide;
    Bounds nowBounds;
    UISprite spBorder;

    static public void show()
    {
        Debug.Log(" show() -------------------");
        go = UIManager.AddUI("guide/GuideArrowPanel");
        go.AddComponent<GuideArrowMono>();
        // The input blocker is hidden so the overlay can receive clicks; Over shows it again.
        DontClickAnythingPanel.HideDontClickAnythingPanel();

    }

    void Awake()
    {
        thisTF = transform;
        tfArrow = thisTF.Find("Arrow");
        tfBorder = thisTF.Find("border");
        goBorder = tfBorder.gameObject;
        goBG = thisTF.Find("bg").gameObject;
        tfCityBorder = thisTF.Find("CityBorder");
	    tfResBorder = thisTF.Find("ResBorder");
	}

    void Start()
    {
        ShowArrow();
    }

    void ShowArrow()
    {
        nowGuide = GuideManager.nowGuide;
        Debug.Log("ShowArrow() ---------------------------------- nowGuide.id=" + nowGuide.ID);

		Transform tfNpc;
        // The NPC on the side given by npcDirect is used and the other hidden; any value but Left
        // selects the right NPC.
        if (nowGuide.npcDirect == NpcDirect.Left)
        {
			thisTF.Find("Rnpc").gameObject.SetActive(false);
			tfNpc = thisTF.Find("Lnpc");
        }
        else
        {
			thisTF.Find("Lnpc").gameObject.SetActive(false);
			tfNpc = thisTF.Find("Rnpc");
        }

		UIEventListener.Get(tfNpc.Find("Button").gameObject).onClick = JumpGuideClick;

		labTip = tfNpc.Find("Label").GetComponent<UILabel>(); 
		// Reset so the later null check can tell whether the default border branch already
		// assigned it.
		spBorder = null;

        gameObject.SetActive(true);
        tfArrow.gameObject.SetActive(false);

		isNone = false;
        isLeft = false;
        isRight = false;
        isTop = false;
        isBottom = false;


        if (nowGuide.arrowDirect == ArrowDirect.none)
        {
            isNone = true;
        }
        else if (nowGuide.arrowDirect == ArrowDirect.Left)
        {
            isLeft = true;
            // The arrow sprite points left at 0 degrees; the other directions rotate it about Z by
            // 180, 90 and -90.
            tfArrow.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else if (nowGuide.arrowDirect == ArrowDirect.Right)
        {
            isRight = true;
            tfArrow.localRotation = Quaternion.Euler(0f, 0f, 180f);
        }
        else if (nowGuide.arrowDirect == ArrowDirect.Top)
        {
            isTop = true;
            tfArrow.localRotation = Quaternion.Euler(0f, 0f, 90f);
        }
        else if (nowGuide.arrowDirect == ArrowDirect.Bottom)
        {
            isBottom = true;
            tfArrow.localRotation = Quaternion.Euler(0f, 0f, -90f);
        }



        labTip.text = nowGuide.tip;
        Debug.Log("tfLookTarget=" + GuideManager.tfLookTarget + "  tfClickTarget=" + GuideManager.tfClickTarget);


        // The look target takes precedence for highlighting, so a step can highlight one object
        // while clicks go to another.
        Transform tfTarget = GuideManager.tfLookTarget != null ? GuideManager.tfLookTarget : GuideManager.tfClickTarget;
        // NGUI returns world-space bounds; converting centre and size into this panel's space lets
        // them drive localPosition and widget sizes.
        Bounds b = NGUIMath.CalculateAbsoluteWidgetBounds(tfTarget);


        nowBounds = new Bounds();
        nowBounds.center = base.transform.InverseTransformPoint(b.center);
        // The size goes through InverseTransformVector rather than InverseTransformPoint, so it
        // picks up only the panel's scale, not its position offset.
        nowBounds.size = base.transform.InverseTransformVector(b.size);
        Debug.Log("nowBounds=" + nowBounds.center + " " + nowBounds.size);


        if (!tfTarget)
        {
            goBorder.SetActive(false);
        }



        // For these guide IDs the border is a pre-made CityBorder child named after the ID, placed
        // over a child of MainCityRay.instance.buildsTF; all five are hidden first so only the
        // current one shows.
        if (nowGuide.ID == 20 || nowGuide.ID == 30 || nowGuide.ID == 290 || nowGuide.ID == 440 || nowGuide.ID == 370)
        {
            goBorder.SetActive(false);
            tfCityBorder.gameObject.SetActive(true);


			tfCityBorder.Find("20").gameObject.SetActive(false);
			tfCityBorder.Find("30").gameObject.SetActive(false);
			tfCityBorder.Find("290").gameObject.SetActive(false);
			tfCityBorder.Find("370").gameObject.SetActive(false);
			tfCityBorder.Find("440").gameObject.SetActive(false);
			// goBorder now points at the chosen pre-made border, so the tween, arrow and click
			// handling below all act on it.
			goBorder = tfCityBorder.Find(nowGuide.ID.ToString()).gameObject;
			goBorder.SetActive(true);
            if (nowGuide.ID == 20)
            {

                Transform tfTar = MainCityRay.instance.buildsTF.Find("8");
                SetBoderPosition(tfTar);
            }
            else if (nowGuide.ID == 30)
            {
                Transform tfTar = MainCityRay.instance.buildsTF.Find("1");
                SetBoderPosition(tfTar);
            }
            else if (nowGuide.ID == 290)
            {
                Transform tfTar = MainCityRay.instance.buildsTF.Find("5");
                SetBoderPosition(tfTar);
            }
            else if (nowGuide.ID == 370)
            {
                Transform tfTar = MainCityRay.instance.buildsTF.Find("8");
                SetBoderPosition(tfTar);
            }
            else if (nowGuide.ID == 440)
            {
                Transform tfTar = MainCityRay.instance.buildsTF.Find("4");
                SetBoderPosition(tfTar);
            }
		}
		else if (nowGuide.ID == 450 || nowGuide.ID == 470)
		{
			goBorder.SetActive(false);
			tfResBorder.gameObject.SetActive(true);

			tfResBorder.Find("450").gameObject.SetActive(false);
			tfResBorder.Find("470").gameObject.SetActive(false);
			goBorder = tfResBorder.Find(nowGuide.ID.ToString()).gameObject;
			goBorder.SetActive(true);
			if (nowGuide.ID == 450)
			{
				Transform tfTar = ResourceAreaRay.instance.buildsTF.FindChild("dingwei/OtherParcel/1");
				SetBoderPosition(tfTar);
			}
			else if (nowGuide.ID == 470)
			{
				Transform tfTar = ResourceAreaRay.instance.buildsTF.FindChild("dingwei/OtherParcel/2");
				SetBoderPosition(tfTar);
			}

		}
		else
        {
            tfCityBorder.gameObject.SetActive(false);
            // Default case: the border is centred on the target and padded by 30 units per axis,
            // e.g. a 200x80 target gives a 230x110 border, while its collider keeps the unpadded
            // size.
            if (tfTarget)
            {
                tfBorder.localPosition = nowBounds.center;
                spBorder = goBorder.GetComponent<UISprite>();
                spBorder.width = (int)nowBounds.size.x + 30;
                spBorder.height = (int)nowBounds.size.y + 30;
                BoxCollider boxCollider = goBorder.GetComponent<BoxCollider>();
                boxCollider.size = nowBounds.size;

            }
        }



        // The city and resource branches leave spBorder unset, so it is taken from the selected
        // border; the tweens below read its final width and height.
        if (spBorder == null)
        {
            spBorder = goBorder.GetComponent<UISprite>();
        }



        // The border ping-pongs its alpha, starting from 0.3 after a 1 s delay.
        TweenAlpha twa = goBorder.AddComponent<TweenAlpha>();
        twa.delay = 1;
        twa.from = 0.3f;
        twa.style = UITweener.Style.PingPong;


        TweenPosition tsArrow = tfArrow.gameObject.AddComponent<TweenPosition>();
        tsArrow.style = UITweener.Style.PingPong;
        tsArrow.duration = 0.6f;


        // Only Boder-type steps show the arrow, set at the border edge on the side named by the
        // direction and bouncing 40 units outward; e.g. Left with a 230-wide border at x=100
        // starts at 100+115=215 and moves to 255.
        if (nowGuide.jumpType == JumpType.Boder)
        {
            UISprite sp = goBorder.GetComponent<UISprite>();
            Transform tfBder = goBorder.transform;
            int spW = sp.width;
            int spH = sp.height;
            tfArrow.gameObject.SetActive(true);

            if (isLeft)
            {
                tfArrow.localPosition = new Vector3(tfBder.localPosition.x + spW / 2, tfBder.localPosition.y, 0f);
                tsArrow.from = tfArrow.localPosition;
                tsArrow.to = new Vector3(tfArrow.localPosition.x + 40, tfArrow.localPosition.y, 0f);
            }

            if (isRight)
            {
                tfArrow.localPosition = new Vector3(tfBder.localPosition.x - spW / 2, tfBder.localPosition.y, 0f);
                tsArrow.from = tfArrow.localPosition;
                tsArrow.to = new Vector3(tfArrow.localPosition.x - 40, tfArrow.localPosition.y, 0f);
            }

            if (isTop)
            {
                tfArrow.localPosition = new Vector3(tfBder.localPosition.x, tfBder.localPosition.y + spH / 2, 0f);
                tsArrow.from = tfArrow.localPosition;
                tsArrow.to = new Vector3(tfArrow.localPosition.x, tfArrow.localPosition.y + 40, 0f);
            }

            if (isBottom)
            {
                tfArrow.localPosition = new Vector3(tfBder.localPosition.x, tfBder.localPosition.y - spH / 2, 0f);
                tsArrow.from = tfArrow.localPosition;
                tsArrow.to = new Vector3(tfArrow.localPosition.x, tfArrow.localPosition.y - 40, 0f);
            }
        }

        nowOnClick = null;
        nowOnPress = null;
        // Captured before the overlay covers the target, so onUserOperate can still run the
        // target's own handlers.
        if (GuideManager.tfClickTarget != null)
        {
            nowOnClick = UIEventListener.Get(GuideManager.tfClickTarget.gameObject).onClick;
            nowOnPress = UIEventListener.Get(GuideManager.tfClickTarget.gameObject).onPress;
        }


        // Width and height shrink from 1920 and 1080 to the border's final size over 1 s, a
        // full-screen frame closing in on the target.
        iTween.ValueTo(go, iTween.Hash(
            "from", 1920, "to", spBorder.width, "time", 1f
            , "onupdate", "OnWidthUpdate"

           ));

        // Only this height tween reports completion, which then enables clicks on the background
        // and border.
        iTween.ValueTo(go, iTween.Hash(
            "from", 1080, "to", spBorder.height, "time", 1f
            , "onupdate", "OnHeightUpdate"
            , "oncomplete", "OnMoveComplete", "oncompletetarget", go
           ));
    }


    void OnMoveComplete()
    {
        UIEventListener.Get(goBG).onClick = OnClick;
        UIEventListener.Get(goBorder).onClick = OnClick;
    }


    void OnWidthUpdate(float value)
    {
        // iTween passes floats; they are rounded to whole pixels for the widget size.
        spBorder.width = Convert.ToInt32(value);
    }


    void OnHeightUpdate(float value)
    {
        spBorder.height = Convert.ToInt32(value);
    }


    /// <summary>
    /// Projects a 3D world object onto the UI: its position goes to screen space with the main
    /// camera, back to world space with the UI camera, then into the border parent's space with z
    /// set to 0. Named cameras are used when Camera.main or UICamera.currentCamera is null.
    /// </summary>
    void SetBoderPosition(Transform tf)
    {
        Debug.Log("SetBoderPosition() " + UICamera.currentCamera + " " + Camera.main);

        Camera camera = Camera.main;
        if (camera == null)
        {
            camera = thisTF.Find("/MainCamera").GetComponent<Camera>();
        }

        Camera cam = UICamera.currentCamera;
        if (cam == null)
        {
            cam = UIManager.rootTransForm.Find("Camera").GetComponent<Camera>();
        }
        Vector3 pos = cam.ScreenToWorldPoint(camera.WorldToScreenPoint(tf.position));
        goBorder.transform.localPosition = goBorder.transform.parent.InverseTransformPoint(new Vector3(pos.x, pos.y, 0f));
    }

    /// <summary>
    /// The NPC button asks for confirmation; Yes destroys the overlay and skips the rest of the
    /// guide, No leaves it open.
    /// </summary>
    void JumpGuideClick(GameObject go)
    {

        Alert.ShowAlert(LangConfig.GetString("L0063"), delegate ()
        {
            GameObject.Destroy(gameObject);
            GuideManager.JumpGuide();
        }, delegate ()
        {
        });


    }

    /// <summary>
    /// With JumpType.Any any click on background or border completes the step; otherwise only a
    /// border click does, and for the listed IDs the matching building is first triggered through
    /// its ray class.
    /// </summary>
    void OnClick(GameObject go)
    {
        Debug.Log("OnClick() " + nowGuide.jumpType);
        UISoundPlayer.PlayUiClickSound();
        if (nowGuide.jumpType == JumpType.Any)
        {
            onUserOperate();
        }
        else if (go == goBorder)
        {
            if (nowGuide.ID == 30)
            {
                MainCityRay.instance.GuideClickBuild("1");
            }
            else if (nowGuide.ID == 290)
            {
                MainCityRay.instance.GuideClickBuild("5");
            }
            else if (nowGuide.ID == 440)
            {
                MainCityRay.instance.GuideClickBuild("4");
            }
            else if (nowGuide.ID == 450)
            {
                ResourceAreaRay.instance.GuideHitBuild("1");
            }
            else if (nowGuide.ID == 370)
            {
                MainCityRay.instance.GuideClickBuild("8");
            }
            else if (nowGuide.ID == 470)
            {
                ResourceAreaRay.instance.GuideHitBuild("2");
            }

			onUserOperate();
        }
    }

    /// <summary>
    /// The target's onClick wins; onPress is replayed only as a press-down (true) when no onClick
    /// was captured.
    /// </summary>
    void onUserOperate()
    {
        Debug.Log("GuideArrowMono::onUserOperate()");
        if (nowOnClick != null)
        {
            nowOnClick(GuideManager.tfClickTarget.gameObject);
        }
        else if (nowOnPress != null)
        {
            nowOnPress(GuideManager.tfClickTarget.gameObject, true);
        }
        Over();
    }


    /// <summary>
    /// The input blocker goes back up and this panel is destroyed before checkNext starts the next
    /// step, which may hide the blocker again.
    /// </summary>
    void Over()
    {
        Debug.Log("GuideArrowMono::Over()");
        DontClickAnythingPanel.ShowDontClickAnythingPanel();

		GameObject.Destroy(gameObject);
        GuideManager.checkNext();
    }


    void OnDestroy()
    {

    }
}

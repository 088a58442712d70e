/*
 * Drives a horizontal, snapping item carousel inside an NGUI UIPanel whose child UIGrid holds the
 * items. StartSet gathers the active grid children and centers the first one. Press, Drag and a
 * second Press (normally relayed by MovCtrlContents) move the panel with the pointer. On release
 * the nearest item is clamped, sprung to the center and onDragFinished is raised. Both the resting
 * and the dragging code scale and fade items by their distance from the center, and callers read
 * centerIndex as the selected item.
 */
using System;
using System.Collections.Generic; 
using UnityEngine;

public class MovingControl : MonoBehaviour {
    public delegate void OnDragFinished();
    private Transform thisTF, gridTF;
    private UIPanel mpanel;
    private List<Transform> items = new List<Transform>();

    public int showNum = 5;     //MovingControl 出来的items  显示几个; 单数: 中间一个是最大的; 双数: 中间两个大小相同
    /*以目前items的个数：
     * Equipment :8
     * LegionPerson : 8
     * Legion Medal : 5
     * ARTIFACT MALL :5
     * MARKET : 8
     *汇总下来要显示出来，，要调这个showNum value值
     * */
    public bool isNarrow = true;
    public float narrowRatio = 1.0f;
    public bool isShadow = true;
    int centerNum;
    [HideInInspector]
    public int centerIndex;
    float gridWidth;
    int itemsCount;
    public OnDragFinished onDragFinished;

    float initX;
    float currTfX;
    bool isDrag;
    Vector3 pos1;
    /// <summary>
    /// 移动组件 Awake
    /// </summary>
    void Awake()
    {
        thisTF = transform;
        mpanel = thisTF.GetComponent<UIPanel>();

        if (null == mpanel)
        {
            Debug.LogError("UIPanel is null");
        }
        // Awake needs a UIGrid somewhere below this object; its cellWidth is the spacing used for
        // all slot math.
        UIGrid uiGrid = thisTF.GetComponentInChildren<UIGrid>();
        gridTF = uiGrid.transform;
        gridWidth = uiGrid.cellWidth;
    }
    /// <summary>
    /// 开始设置
    /// </summary>
    public void StartSet()
    {
        // showNum 5 gives centerNum 3 and showNum 4 gives 2; centerNum is the 1-based slot that
        // shows the selected item.
        if (0 != showNum % 2)
        {
            centerNum = showNum / 2 + 1;
        }
        else
        {
            centerNum = showNum / 2;
        }
        GameObject go;
        Transform tmpTF = null;
        for (int i = 0, j = gridTF.childCount; i < j; i++)
        {
            tmpTF = gridTF.GetChild(i);
            go = tmpTF.gameObject;
            // Only children active at this call become items, so inactive templates are left out
            // and item order follows child order.
            if (go.activeSelf)
            {
                items.Add(tmpTF);
            }
        }
        centerIndex = 0;
        itemsCount = items.Count;

        Vector3 pos = gridTF.localPosition;
        pos.x = -gridWidth * (int)(showNum * 0.5f);
        gridTF.localPosition = pos;
        SetDisplayEffect();
    }
    /// <summary>
    /// 设置滚动效果
    /// </summary>
    void SetDisplayEffect()
    {
        int index = -1;
        int num = 0;
        // The panel target x is (centerNum - 1 - centerIndex) * gridWidth; with showNum 5 that is
        // (2 - centerIndex) * gridWidth, which with the grid shifted left by (int)2.5 = 2 cells
        // sums to -centerIndex * gridWidth.
        MovCtrlSpring.Begin(mpanel.gameObject, new Vector3((centerNum - 1 - centerIndex) * gridWidth, 0, 0), 8f);
        Transform tmpTF; UISprite[] sprites;
        // Walks showNum + 2 slots around the center; index - centerIndex equals i - centerNum, so
        // num is how many items each one lies from the selected item.
        for (int i = 0, j = showNum + 1; i <= j; i++)
        {
            index = i + centerIndex - centerNum;
            if (0 <= index && index < itemsCount)
            {
                num = System.Math.Abs(centerNum - i);
                tmpTF = items[index];
                if (isNarrow)
                {
                    // With narrowRatio 1, num 0 keeps scale 1 and num 2 gives 0.8; the alpha below
                    // is 1, 0.5 and 0.33 for num 0, 1 and 2.
                    tmpTF.localScale = Vector3.one * (10 - num * narrowRatio) * 0.1f;
                }
                if (isShadow)
                {
                    sprites = tmpTF.GetComponentsInChildren<UISprite>();
                    for (int m = 0, n = sprites.Length; m < n; m++)
                    {
                        sprites[m].alpha = 1f / (num + 1);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 拖动开始
    /// </summary>
    public void Drag()
    {
        if (!isDrag)
        {
            isDrag = true;
            // Moves the panel by the pointer's horizontal travel since Press, then shifts the clip
            // region the opposite way so the visible window stays put while the contents scroll.
            currTfX = initX + Input.mousePosition.x - pos1.x;
            thisTF.localPosition = new Vector3(currTfX, 0f, 0f);
            Vector4 clipRange = mpanel.baseClipRegion;
            mpanel.clipOffset = Vector2.zero;
            clipRange.x = -currTfX;
            mpanel.baseClipRegion = clipRange;


            Transform tmpTF; UISprite[] sprites;
            float num = 1;
            int index = -1;
            // distance is the fractional item index under the center; 2.7 rounds to mindex 3 and
            // 2.4 to 2, and Press(false) later clamps the result into range.
            float distance = -(thisTF.localPosition.x + gridTF.localPosition.x) / gridWidth;
            int mindex = (int)distance;
            if (0.5f < distance - mindex)
            {
                mindex += 1;
            }
            centerIndex = mindex;
            for (int i = 0, j = showNum + 1; i <= j; i++)
            {
                index = i + mindex - centerNum;
                if (0 <= index && index < itemsCount)
                {
                    // This reduces to the item's fractional distance from the center: with
                    // distance 2.7, item 3 gets 0.3, so scale 0.97 and alpha about 0.77.
                    num = System.Math.Abs(centerNum - i + distance - mindex);
                    tmpTF = items[index];
                    if (isNarrow)
                    {
                        tmpTF.localScale = Vector3.one * (10 - num * narrowRatio) * 0.1f;
                    }
                    if (isShadow)
                    {
                        sprites = tmpTF.GetComponentsInChildren<UISprite>();
                        for (int m = 0, n = sprites.Length; m < n; m++)
                        {
                            sprites[m].alpha = 1f / (num + 1f);
                        }
                    }
                }
            }
            isDrag = false;
        }
    }
    /// <summary>
    /// 滚动
    /// </summary>
    /// <param name="delta"></param>
    public void Scroll(float delta)
    {
    }
    /// <summary>
    /// 按下时
    /// </summary>
    /// <param name="pressed"></param>
    public void Press(bool pressed)
    {
        if (pressed)//按下时
        {
            // Records the pointer and panel x as the base for Drag, and stops the spring so it
            // does not pull the panel against the pointer.
            pos1 = Input.mousePosition;
            initX = thisTF.localPosition.x;
            DisableSpring();
        }
        else//拖动要停止时
        {
            if (0 > centerIndex)
            {
                centerIndex = 0;
            }
            else if (centerIndex > itemsCount - 1)
            {
                centerIndex = itemsCount - 1;
            }
            // Snaps to the clamped item before raising onDragFinished, so listeners read the final
            // centerIndex; with no items the clamp leaves it at -1.
            SetDisplayEffect();
            if (null != onDragFinished)
            {
                onDragFinished();
            }
        }
    }
    /// <summary>
    /// 停用Spring
    /// </summary>
    void DisableSpring()
    {
        MovCtrlSpring ps = GetComponent<MovCtrlSpring>();
        if (null != ps)
        {
            ps.enabled = false;
        }
    }
}

/*
 * Snaps a horizontally scrolling panel to whole grid cells once a drag ends. The start position is
 * recorded in Awake, and the grid's cell width and the panel's view size are read in Start.
 * DragFinished rounds the clip offset to the nearest cell and clamps it between 0 and the content
 * width minus the view width. It shows or hides the left and right hint objects depending on
 * whether an end was reached. It then points a SpringPanel at the start position shifted by the
 * snapped offset.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollViewSpring : MonoBehaviour
{
	UIScrollView draggablePanel;
	UIPanel mPanel;
	Vector2 viewSize;
	Vector3 targetInitPos;
	private UIGrid mGrid;
	private float gridWidth=1;

	GameObject tipsL;
	GameObject tipsR;
	
	void Awake(){
		targetInitPos = this.transform.localPosition;
		// The two hint objects are siblings of this panel; the left one starts hidden, and the
		// right one keeps whatever state it was authored with.
		tipsL = this.transform.parent.Find("tsspl").gameObject;
		tipsL.SetActive(false);
		tipsR = this.transform.parent.Find("tsspr").gameObject;
	}
	
	// Use this for initialization
	void Start () {
		mPanel = this.GetComponent<UIPanel>();
		viewSize = mPanel.GetViewSize();
		draggablePanel = this.GetComponent<UIScrollView>();
		mGrid = GetComponent<UIGrid>();
		if(null == mGrid){
			mGrid = GetComponentInChildren<UIGrid>();
		}
		
		gridWidth = mGrid.cellWidth;

		//after drag end move pan to snap point
		draggablePanel.onDragFinished += DragFinished;
	}
	
	int GetGridHideInactiveChildNum(){
		List<Transform> childlist = mGrid.GetChildList();
		int listcount = childlist.Count;
		int ret = 0;
		for(int i=0;i<listcount;i++)
		{
			if(childlist[i].gameObject.activeSelf){
				ret++;
			}
		}		return ret;
	}
		
	void DragFinished(){
		// Remainder within the current cell. With gridWidth 100, an offset of 230 gives 30; a
		// negative offset such as -30 gives -30.
		float setX = mPanel.clipOffset.x%gridWidth;
		float maxX=0;
		if(mGrid.hideInactive){
			// Content width minus view width is the largest offset. For example, 5 visible cells
			// of 100 in a 320-wide view give 180.
			maxX = gridWidth * GetGridHideInactiveChildNum() - viewSize.x;
		}else{
			maxX = gridWidth * mGrid.GetChildList().Count - viewSize.x;
		}
		
		// An offset already on a cell boundary leaves the panel, hints and spring untouched.
		if(setX==0){
			return;
		}
		
		// Rounds to the nearer boundary: 230 (remainder 30) becomes 200, and 280 (remainder 80)
		// becomes 280-80+100 = 300.
		if(setX<gridWidth*(0.5f)){
			setX = mPanel.clipOffset.x - setX;
		}else{
			setX = mPanel.clipOffset.x - setX + gridWidth;
		}
		
		if(0>=setX){
			setX = 0;
			tipsL.SetActive(false);
			tipsR.SetActive(true);
		}else if(maxX<=setX){
			setX = maxX;
			tipsL.SetActive(true);
			tipsR.SetActive(false);
		}else{
			tipsL.SetActive(true);
			tipsR.SetActive(true);
		}
		
		// Reuses an existing SpringPanel, or adds one the first time.
		SpringPanel panel = this.GetComponent<SpringPanel>();
		
		if(panel == null){
			panel = this.gameObject.AddComponent<SpringPanel>();
		}
		
		// The target is measured from the position captured in Awake, so an offset of setX maps to
		// local x = targetInitPos.x - setX.
		panel.target = new Vector3(targetInitPos.x - setX, targetInitPos.y, targetInitPos.z);
		
		panel.enabled=true;
	}
}

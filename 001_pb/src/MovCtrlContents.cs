/*
 * Relays NGUI press, drag and scroll events from one list item to a MovingControl, which Start
 * takes from the nearest parent when none is assigned.
 */
using UnityEngine;

public class MovCtrlContents : MonoBehaviour
{
	/// <summary>
	/// Moving control that will be dragged.
	/// </summary>

	public MovingControl movingControl;

	void Start ()
	{
		if (movingControl == null)
		{
			movingControl = NGUITools.FindInParents<MovingControl>(gameObject);
		}
	}

	void OnPress (bool pressed)
	{
		if (enabled && NGUITools.GetActive(gameObject) && movingControl != null)
		{
			movingControl.Press( pressed );
		}
	}

	/// <summary>
	/// The drag delta is not passed on; MovingControl.Drag reads the pointer position itself.
	/// </summary>
	void OnDrag (Vector2 delta)
	{
		if( enabled && NGUITools.GetActive(gameObject) && movingControl != null)
		{
            movingControl.Drag();
		}
	}

    void OnScroll(float delta)
    {
        if (enabled && NGUITools.GetActive(gameObject) && movingControl != null)
        {
            movingControl.Scroll(delta);
        }
    }
}

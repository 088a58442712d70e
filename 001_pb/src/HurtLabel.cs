/*
 * Shows floating damage numbers in battle and reuses the popups through two static lists.
 * GetHurtLabel takes the first sleeping label, or builds a new one from the Battle/HudLabel UI.
 * ShowString sets the text and starts tweens whose completion calls Close, which moves the label
 * back to the sleep list and hides it. Clear destroys every pooled label and empties both lists.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public class HurtLabel : MonoBehaviour {
	Transform	thisTF;
	GameObject	go;
	GameObject	goLabel;
	UILabel		lab;

	/// <summary>
	/// Pool of reusable damage popups: a fresh one is listed as active, and one taken from
	/// sleepObjs is added back to activeObjs.
	/// </summary>
	static List<HurtLabel> activeObjs = new List<HurtLabel>();
	static List<HurtLabel> sleepObjs = new List<HurtLabel>();

	public static HurtLabel GetHurtLabel()
	{
		HurtLabel hurt;
		if(sleepObjs.Count == 0)
		{
			GameObject go = UIManager.AddUI("Battle/HudLabel",null);
			hurt = go.AddComponent<HurtLabel>();
			activeObjs.Add(hurt);
		}else
		{
			// A reused label is still inactive at this point; ShowString reactivates it.
			hurt = sleepObjs[0] ;
			sleepObjs.RemoveAt(0);
			activeObjs.Add(hurt);
		}
		return hurt;
	}

	public static void Clear()
	{
		int num = activeObjs.Count;
		for(int i=0; i<num; i++){
			// Destroy here takes the label's GameObject, so the label objects are removed
			// from the scene.
			GameObject.Destroy(activeObjs[i].gameObject);
		}
		activeObjs.Clear();

		num = sleepObjs.Count;
		for(int i=0; i<num; i++){
			GameObject.Destroy(sleepObjs[i].gameObject);
		}
		sleepObjs.Clear();
	}

	void Awake ()
	{
		thisTF = transform;
		go = gameObject;
		goLabel = go.transform.Find ("Label").gameObject;
		lab = goLabel.GetComponent<UILabel> ();
	}

	public void ShowString(BattleContentHit hit)
	{
		go.SetActive (true);
		// Hit and Double show the same text: the hurt value cast to int, which drops any fraction,
		// so 12.7 shows as 12. Every other type shows miss.
		if(hit.type == BattleContentHitType.Hit) 
		{
			lab.text = ((int)hit.hurt).ToString();
		}else if(hit.type == BattleContentHitType.Double)
		{
			lab.text = ((int)hit.hurt).ToString();
		}else
		{
			lab.text = "miss";
		}
		thisTF.localScale = Vector3.one;
		iTween.ScaleTo (go, iTween.Hash (
			"scale", Vector3.one/2, 
			"delay", 0.5f, 
			"time", 0.5f, 
			"easetype", iTween.EaseType.easeInOutQuad));
		thisTF.localPosition = Vector3.zero;
		// Both tweens wait 0.5 s. The label then shrinks to half size over 0.5 s while rising to
		// local y 300 over 1 s. The move's oncomplete then invokes Close on this object.
		iTween.MoveTo (go, iTween.Hash (
			"position", new Vector3(0,300,0),
			"delay", 0.5f,
			"time", 1, 
			"islocal", true, 
			"easetype", iTween.EaseType.easeInOutQuad, 
			"oncomplete", "Close",
			"oncompletetarget", go));
	}

	public void Close()
	{
		activeObjs.Remove(this);
		sleepObjs.Add(this);
		go.SetActive (false);
	}

	void OnDestroy ()
	{
		thisTF = null;
		go = null;
		lab = null;
	}

}

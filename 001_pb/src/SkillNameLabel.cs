/*
 * Pools floating skill-name labels built from the Battle/SkillNameLabel UI, using the same get,
 * show, close and clear cycle as HurtLabel.
 */
using UnityEngine;
using System.Collections.Generic;
public class SkillNameLabel : MonoBehaviour {
	Transform	thisTF;
	GameObject	go;
	GameObject	goLabel;
	UILabel		lab;
	
	/// <summary>
	/// Same pooling rules as HurtLabel: reused labels are listed in activeObjs again.
	/// </summary>
	static List<SkillNameLabel> activeObjs = new List<SkillNameLabel>();
	static List<SkillNameLabel> sleepObjs = new List<SkillNameLabel>();
	
	public static SkillNameLabel GetSkillNameLabel()
	{
		SkillNameLabel hurt;
		if(sleepObjs.Count == 0)
		{
			GameObject go = UIManager.AddUI("Battle/SkillNameLabel",null);
			hurt = go.AddComponent<SkillNameLabel>();
			activeObjs.Add(hurt);
		}else
		{
			// Takes the first sleeping label, which stays inactive until ShowString is called.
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
			// Unity destroys these objects at the end of the frame, but the lists below are
			// emptied at once.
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
		go.SetActive (true);
		goLabel = go.transform.Find ("Label").gameObject;
		lab = goLabel.GetComponent<UILabel> ();
	}
	
	public void ShowString(string str)
	{
		go.SetActive (true);
		lab.text = str;
		thisTF.localScale = Vector3.one;
		// The label pops in from a tenth of its size over 0.1 s and holds for 1 s. It then rises
		// to local y 100 over 1 s, and the move's oncomplete calls Close, which returns it to the
		// sleep list.
		iTween.ScaleFrom (go, iTween.Hash (
			"scale", Vector3.one/10,
			"time", 0.1f, 
			"easetype", iTween.EaseType.easeInOutQuad));
		thisTF.localPosition = Vector3.zero;
		iTween.MoveTo (go, iTween.Hash (
			"position", new Vector3(0,100,0),
			"delay", 1f,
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

/*
 * Start and Update are both empty, so this component has no behaviour.
 */
using UnityEngine;

public class MainPanel : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {

	}
}

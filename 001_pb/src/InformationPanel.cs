/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class InformationPanel : MonoBehaviour {



	void Start () {
	
	}
	
	void Update () {
	
	}
}

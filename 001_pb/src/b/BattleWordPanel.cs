/*
 * Battle overlay that owns every actor's ship bar, keyed by actor id. Awake publishes the panel
 * through the static instance, finds the NGUI camera, and maps slot numbers 1 to 7 to the ChipBar
 * children of the left and right anchors. Destroying the panel clears both label pools and resets
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;

namespace b
{
    public class BattleWordPanel : MonoBehaviour
    {
	    public static BattleWordPanel instance;

	    private Transform thisTF;
	    
	    private Transform tfLeft;
	    private Transform tfRight;

	    private Camera nguiCamera;
	    private Vector3 targetPoint;
	    private Vector3 screenPoint;

	    private Dictionary<int,Transform> leftTFs   = new Dictionary<int, Transform> ();
	    private Dictionary<int,Transform> rightTFs  = new Dictionary<int, Transform> ();

	    private Dictionary<int,ShipBar> bars = new Dictionary<int, ShipBar>(); 

	    void Awake ()
	    {
		    nguiCamera = UICamera.currentCamera;
		    if (nguiCamera == null)
		    {
			    nguiCamera = UIManager.rootTransForm.Find ("Camera").GetComponent<Camera>();
		    }

		    instance = this;
		    thisTF = transform;

		    tfLeft = thisTF.FindChild ("Anchor/Left");
		    tfRight = thisTF.FindChild ("Anchor/Right");

		    for(int i=1; i<8; i++)
		    {
			    leftTFs.Add (i, tfLeft.Find ("ChipBar"+i));
			    rightTFs.Add (i, tfRight.Find ("ChipBar"+i));
		    }
	    }

	    public ShipBar AddShipBar (
		    Actor	actor,
		    int 	count)
	    {
		    GameObject go = null;

		    if(BattlePlay.nowCameraType == CameraType.SplitCamera){
			    if(actor.isLeft)
			    {
				    // locIndex must lie in 1 to 7, the keys added in Awake, or the dictionary
				    // lookup throws.
				    go = UIManager.AddUI ("Battle/ShipBarViewer", leftTFs[actor.locIndex]);
			    }
			    else
			    {
				    go = UIManager.AddUI ("Battle/ShipBarViewer", rightTFs[actor.locIndex]);
			    }
		    }else
		    {
				go = UIManager.AddUI ("Battle/ShipBarViewer", thisTF);
			}

		    go.transform.localPosition = Vector3.zero;
		    go.SetActive (true);

		    ShipBar sb = go.AddComponent<ShipBar> ();

		    Debug.Log ("actor.id=" + actor.id + " count=" + count);
		    // Only the non-split layout calls init with the actor's located transform.
		    if(BattlePlay.nowCameraType != CameraType.SplitCamera){
				sb.init (actor, LocationApi.GetTransform (actor), count);
			}
		    // Dictionary.Add throws if this actor id already has a bar.
		    bars.Add (actor.id, sb);

		    return sb;
	    }

		public void ShowAllBars(){
			foreach(ShipBar sb in bars.Values){
				sb.Show ();
			}

		}

	    public void DelChipBar (Actor actor)
	    {
		    // Throws if the actor has no bar. The entry is removed only after its bar's Destroy
		    // has run.
		    bars [actor.id].Destroy ();
		    bars.Remove (actor.id);
	    }

	    void OnDestroy ()
	    {
		    HurtLabel.Clear();
		    SkillNameLabel.Clear();

		    instance = null;
	    }
    }
}

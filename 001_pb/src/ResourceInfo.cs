/*
 * Attached to a building model, it creates its ResourceBar once and refreshes it on each
 * InitResourceInfo. On click it opens the upgrade window for this building's uID, and it destroys
 * the bar together with the model.
 */
using UnityEngine;

/// <summary>
/// 资源模型信息
/// </summary>
public class ResourceInfo : MonoBehaviour {
    private ResourceBar rb;

    private pb.BuildInfo buildinfo;
	
    public void InitResourceInfo(pb.BuildInfo info) {
        buildinfo = info;
        if (null == rb) {
            rb = UIManager.AddUI("city/BuildBar").AddComponent<ResourceBar>();
        }
        rb.Init(info, transform);
    }

    public void OnClick() {
        ResourceUpPanel.uid = buildinfo.uID;
        WindowsManager.LoadWindow(WindowsManager.Windows.UpResource);
    }
	
	private void OnDestroy() {
        if (null != rb) {
            Destroy(rb.transform.gameObject);
        }    
    }
}

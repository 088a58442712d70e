// THROWAWAY placeholder for the build until the real class lands; deleted then.
namespace b { public class ShipBar : UnityEngine.MonoBehaviour { public void init(Actor a, UnityEngine.Transform t, int count) {} public void Show() {} public void Destroy() {} } }

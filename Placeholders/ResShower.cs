// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class ResShower { public ResShower(UnityEngine.Transform t) {} public void Show(pb.Energy e) {} public void Show(pb.Energy e, int n) {} public void Destroy() {} }

// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class LocationApi { public static UnityEngine.Transform GetTransform(b.Actor a) { return null; } }

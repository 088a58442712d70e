// THROWAWAY placeholder for the build until the real class lands; deleted then.
using UnityEngine;
public static class Func {
	public static string GetFormatTime(int s) { return null; }
	public static string GetFormatNum(long n) { return null; }
	public static int GetCurrMaxCanMakeNum(pb.Energy e) { return 0; }
	public static bool CheckSufficientEnergy(pb.Energy e) { return false; }
	public static Vector3[] ArrayReverse(Vector3[] a) { return a; }
}

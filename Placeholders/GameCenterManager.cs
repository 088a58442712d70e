// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class GameCenterManager { public static void Init() {} }

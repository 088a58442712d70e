// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class LoginCtrl { public static void AccountLogin(string a, string p) {} public static void TouristLogin() {} }

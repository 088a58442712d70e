/*
 * Global settings plus a server clock that stores the offset between server time and Unity's real
 * time since startup, so server time can be read later without another sync.
 */
using UnityEngine;

public static class Global 
{
    public static bool DebugMode = true;
    public static string version = "1.10";
    public static string ClientVersion = "v1.0402";
    public static bool isGameCenter = false;
    public static string serverListUrl = "http://203.0.113.10/";
    public static string WebUrl = "http://10.0.1.234/";

    // login server ip
    public static string serverIP = "10.0.1.120";
    public static int serverPort = 8888;

    // 服务器时间
    public static float loginServerTime = 0;
    public static float pausedTime = 0;

    internal static float time = 1f;

    public static void SetServerTime(float value)
    {
        // E.g. a server time of 1000 set at realtime 10 stores 990, and GetServerTime at realtime
        // 25 then returns 1015.
        loginServerTime = value - Time.realtimeSinceStartup;
    }

    public static float GetServerTime()
    {
        return loginServerTime + Time.realtimeSinceStartup;
    }
}

/*
 * Persists login and audio settings in Unity PlayerPrefs, one key per property. Each getter falls
 * back to a default when its key has never been written.
 */
using UnityEngine;

/// <summary>
/// Handle Client Local Data
/// </summary>
public static class LocalDataer
{
    public static string accountName
    {
        get
        {
            // Returns null rather than a string when no account name has been saved, so "never
            // set" can be told apart from a stored value.
            return PlayerPrefs.HasKey("AccountName") ? PlayerPrefs.GetString("AccountName") : null;
        }
        set
        {
            PlayerPrefs.SetString("AccountName", value);
        }
    }
    public static string accountPassword
    {
        get
        {
            return PlayerPrefs.HasKey("accountPassword") ? PlayerPrefs.GetString("accountPassword") : null;
        }
        set
        {
            PlayerPrefs.SetString("accountPassword", value);
        }
    }

    public static bool isGuestLogin
    {
        get
        {
            // Booleans are stored as ints, 1 for true and 0 for false; a missing key reads as
            // false.
            return PlayerPrefs.HasKey("GetIsGuestLogin") ? PlayerPrefs.GetInt("GetIsGuestLogin") == 1 : false;
        }
        set
        {
            PlayerPrefs.SetInt("GetIsGuestLogin", value ? 1 : 0);
        }
    }

    public static string thirdPartyAccountName
    {
        get
        {
            return PlayerPrefs.HasKey("ThirdPartyAccountName") ? PlayerPrefs.GetString("ThirdPartyAccountName") : null;
        }
        set
        {
            PlayerPrefs.SetString("ThirdPartyAccountName", value);
        }
    }
    public static bool isLogined
    {
        get
        {
            return PlayerPrefs.HasKey("isLogined") ? PlayerPrefs.GetInt("isLogined") == 1 : false;
        }
        set
        {
            PlayerPrefs.SetInt("isLogined", value ? 1 : 0);
        }
    }
    public static int lastLoginServerIndex
    {
        get
        {
           // There is no HasKey check here: PlayerPrefs.GetInt returns 0 for a missing key, so a
           // first run yields server index 0.
           return PlayerPrefs.GetInt("lastLoginServerIndex");
        }
        set
        {
            PlayerPrefs.SetInt("lastLoginServerIndex", value);
        }
    }
    public static bool isMusicOpen
    {
        get
        {
            // Unlike the login flags, music defaults to on when its key is absent; isSoundOpen
            // below does the same.
            return PlayerPrefs.HasKey("isMusicOpen") ? PlayerPrefs.GetInt("isMusicOpen") == 1 : true;
        }
        set
        {
            PlayerPrefs.SetInt("isMusicOpen", value ? 1 : 0);
        }
    }
    public static bool isSoundOpen
    {
        get
        {
            return PlayerPrefs.HasKey("isSoundOpen") ? PlayerPrefs.GetInt("isSoundOpen") == 1 : true;
        }
        set
        {
            PlayerPrefs.SetInt("isSoundOpen", value ? 1 : 0);
        }
    }
}

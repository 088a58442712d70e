/*
 * Shows a localized network-error alert and reports whether the device has a network route.
 * Unity's reachability flag counts as connected when it reports either mobile data or the
 * local-area network (Wi-Fi).
 */
using UnityEngine;
using GameEngine;

public class ExceptionManager
{
    public ExceptionManager()
    {
    }
    public static void NetworkException(Callback dealwithYes)
    {
        // The lambda passed to Alert guards against a null dealwithYes, so callers may pass null
        // when they need no follow-up.
        Alert.ShowAlert(LangConfig.GetString("L0001"), () =>
        {
            if (dealwithYes != null)
            {
                dealwithYes();
            }
        });
    }

    public static bool CheckExistNetwork()
    {
        if (CheckExistMobile() || CHeckExistWifi())
        {
            return true;
        }
        return false;
    }
    public static bool CheckExistMobile()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            return true;
        }
        return false;
    }
    public static bool CHeckExistWifi()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return true;
        }
        return false;
    }
}

/*
 * Unity component with ad-display methods, three of them static and so callable without an
 * instance.
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
    void Start()
    {
    }


    void callAd()
    {
    }
    public static void showAM()
    {
    }

    public static void showUnityAd()
    {
    }

    public static void showAdMob()
    {
    }
}

/*
 * Component whose public showUnityAd hands off to the private showRandomAd.
 */
using UnityEngine;

public class UnityAdScript : MonoBehaviour
{
    void Start()
    {

    }

    void showRandomAd()
    {
    }

    public void showUnityAd()
    {
        showRandomAd();
    }
}

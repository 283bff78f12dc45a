/*
 * Opens another app's store listing and logs a custom analytics event.
 */
using UnityEngine;

public class CrossP : MonoBehaviour
{
    public void loadApp()
    {
        Application.OpenURL("market://details?id=com.example.otherapp");
        UnityEngine.Analytics.Analytics.CustomEvent("CrossP");
    }

}

using UnityEngine;
using UnityEngine.Advertisements;

public class unityads_show : MonoBehaviour
{
    void Start()
    {
        // Check if UnityAds ready before calling Show method:
        if (Advertisement.isReady("defaultZone"))
        {
            Advertisement.Show("defaultZone", null);
        }
    }
}

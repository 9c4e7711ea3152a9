// Stand-in for the Google Analytics plug-in (GoogleAnalytics), an analytics service: screen views are kept and printed, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public List<string> screens = new List<string>();

    public static GoogleAnalytics instance { get { return (GoogleAnalytics)FindObjectsOfType(typeof(GoogleAnalytics)).FirstOrDefault(); } }

    public void LogScreen(string title)
    {
        screens.Add(title);
        EngineHost.Print("[Analytics] " + title);
    }
}

// Stand-in for the AdMob banner and interstitial plug-in (AdmobVNTIS, AdmobVNTIS_Interstitial), an ad service: no ad is fetched; what the game asks for is kept and printed.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
    public enum Rules { ALIGN_PARENT_LEFT, CENTER_VERTICAL, ALIGN_PARENT_BOTTOM }

    public bool bannerShown;
    public Vector2 margins;
    public Rules[] rules;

    public static AdmobVNTIS _get() { return (AdmobVNTIS)FindObjectsOfType(typeof(AdmobVNTIS)).FirstOrDefault(); }
    public static void _showBanner() { if (_get()) _get().showBanner(); }
    public static void _hideBanner() { if (_get()) _get().hideBanner(); }

    public void showBanner()
    {
        bannerShown = true;
        EngineHost.Print("[Admob] banner shown");
    }

    public void hideBanner()
    {
        bannerShown = false;
        EngineHost.Print("[Admob] banner hidden");
    }

    public void setMargins(float x, float y)
    {
        margins = new Vector2(x, y);
        EngineHost.Print("[Admob] margins " + x + ", " + y);
    }

    public void setRules(Rules[] rules, int count)
    {
        this.rules = rules.Take(count).ToArray();
        EngineHost.Print("[Admob] rules " + string.Join(", ", this.rules));
    }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public void showInterstitial() { EngineHost.Print("[Admob] interstitial shown"); }
}

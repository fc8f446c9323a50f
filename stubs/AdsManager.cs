// Stand-in for the ad manager. Ad services are not rebuilt: each call only writes a log line naming
// the ad it stands for. It shows nothing and is never paid for.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void nativeaddsmall() => Debug.Log("ad: native small");
    public void nativeaddmedium() => Debug.Log("ad: native medium");
    public void nativeaddLarge() => Debug.Log("ad: native large");
    public void NativeaSmalldestroy() => Debug.Log("ad: native small closed");
    public void Nativeamediumdestroy() => Debug.Log("ad: native medium closed");
    public void Nativealargedestroy() => Debug.Log("ad: native large closed");
    public void nativeadddestroy() => Debug.Log("ad: native closed");
    public void ShowInterstitial() => Debug.Log("ad: interstitial");
    public void ShowAppLovin() => Debug.Log("ad: interstitial (AppLovin)");
    public void ShowStartappSplash() => Debug.Log("ad: splash (Startapp)");
    public void ShowUnityAdd() => Debug.Log("ad: video (Unity)");
    public void ShowUnityAdmobStartapp() => Debug.Log("ad: interstitial (Unity, AdMob, Startapp)");
    public void ShowHeyzappadd() => Debug.Log("ad: interstitial (Heyzap)");
    public void ShowHeyzappAmobStartapp() => Debug.Log("ad: interstitial (Heyzap, AdMob, Startapp)");
    public void ShowUnityHeyzappapplovinStartappadmob() => Debug.Log("ad: interstitial (Unity, Heyzap, AppLovin, Startapp, AdMob)");
}

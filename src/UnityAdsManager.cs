/*
 * Bridges to Android: each method fetches the current activity through UnityPlayer and invokes the
 * Java method of the same name on it. The activity must therefore define AddBannerAds, ShowInt,
 * ShowVideo and QuitGame.
 */
using UnityEngine;

public static class UnityAdsManager
{
    public static void AddBannerAds()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("AddBannerAds", 1);
    }
    public static void ShowInt()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShowInt", 1);
    }
    public static void ShowVideo(int type)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The ad type is passed through unchanged; ShopSkin asks for type 1 when offering coins.
        jo.Call("ShowVideo", type);
    }
    public static void QuitGame()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("QuitGame");
    }
}

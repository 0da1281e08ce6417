/*
 * Keeps one star object alive across scenes. On the first Start it picks a store channel from the
 * app identifier and starts Umeng analytics with it.
 */
using UnityEngine;
using Umeng;

public class star : MonoBehaviour {

    public static star instance;
    public static bool isads = true;
    void Awake()
    {
        isads = true;
        // A later copy, such as one in a scene that is loaded again, is destroyed so that instance
        // keeps the first object.
        if (instance)
        {
            //如果已经存在一个star对象，并且不是当前对象，就立刻摧毁当前对象
            DestroyImmediate(gameObject);
        }
        else
        {
            //设置当前对象不要随着场景的切换而销毁
            DontDestroyOnLoad(gameObject);
            instance = this; //其他对象直接引用star对象的方法是star.instance.方法名
        }
    }
    /// <summary>
    /// Static, so the analytics setup runs once per process even if another star instance reaches
    /// Start.
    /// </summary>
    static bool started = false;
    private string Channel;
    void Start()
    {
        if (!started)
        {
            Debug.Log("application=" + Application.identifier);
            // Checks run in order and match substrings, so an identifier containing both "mi" and
            // "vivo" yields "xiaomi". Any identifier with no match falls back to "huawei".
            if (Application.identifier.Contains("nearme.gamecenter"))
            {
                Channel = "oppo";
            }
            else if (Application.identifier.Contains("mi"))
            {
                Channel = "xiaomi";
            }
            else if (Application.identifier.Contains("jinli"))
            {
                Channel = "jinli";
            }
            else if (Application.identifier.Contains("vivo"))
            {
                Channel = "vivo";
            }
            else if (Application.identifier.Contains("mz"))
            {
                Channel = "meizu";
            }
            else
            {
                Channel = "huawei";
            }
            if (Channel == null)
            {
                Channel = "None";
                started = false;
            }

            if (!started)
            {
                //初始化数据统计SDK  
                Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", Channel);
                Analytics.EnableActivityDurationTrack(false);

                started = true;
            }
        }
    }
}

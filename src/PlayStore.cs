using UnityEngine;

public class PlayStore : MonoBehaviour {

    public string url;
    public string urlIOS;

    public void Click()
    {
#if UNITY_ANDROID
        Application.OpenURL("market://details?id=" + url);
#endif
#if UNITY_IOS
       Application.OpenURL(urlIOS);
#endif
#if UNITY_EDITOR && !UNITY_ANDROID && !UNITY_IOS
        Application.OpenURL("market://details?id=" + url);
#endif
    }

}

/*
 * Wraps static calls into a Java plugin class for screen and video ads, banner and native ads,
 * video availability checks, a device id and exiting the game. Each call reaches that class
 * through getJava. When the class is null, a call returns early, returns false or an empty string,
 * or reports false to the ad callback. Exceptions from the Java side are logged and never
 * rethrown.
 */
using System;
using UnityEngine;

public enum AdType
{
	/// <summary>
	/// Values count up from 0, so Video is 1 and Splash is 4; only Video is used here, as the type
	/// code sent to checkCanPlayAtPosition.
	/// </summary>
	ScreenAd = 0,
    Video,
    Banner,
    Native,
    Splash
}



public class SDK 
{
	/// <summary>
	/// Cached handle that stays null until construction succeeds; getJava tries to build it again
	/// on every call while it is null.
	/// </summary>
	static AndroidJavaClass mJava;

    static AndroidJavaClass getJava()
    {
        try
        {
            if (mJava == null)
            {
                mJava = new AndroidJavaClass("com.tomato.plugins.PluginAPI");
            }
        }
        catch(Exception e)
        {
            // The failure is only logged and null is returned, so every caller null-checks the
            // result.
            UnityEngine.Debug.LogError("getJava >> " + e.Message);
        }
        return mJava;        
    }

    //点击退出
    public static void exitGame()
    {
        try
        {
            var jo = getJava();
            if (jo == null) return;
            jo.CallStatic("exitGame");
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("退出报错:" + e.Message);
        }
    }

    // 播放插屏广告
    public static void playScreenAd(int pos,Action<bool> callback)
    {
        // A negative position is only logged and the request is still sent; playVideoAd makes the
        // mirror-image check, so pos 0 passes both.
        if(pos < 0)
        {
            UnityEngine.Debug.LogError("插屏广告的位置编号应该大于0");
        }
        playScreenOrVideoAd(pos,callback);
    }

    //播放视频广告
    public static void playVideoAd(int pos,Action<bool> callback)
    {
        if(pos > 0)
        {
            UnityEngine.Debug.LogError("视频广告的位置编号应该小于0");
        }
        playScreenOrVideoAd(pos,callback);
    }

    //显示banner
    public static void showBanner()
    {
        try
        {
            var jo = getJava();
            if (jo == null) return;
            jo.CallStatic("showBanner");  
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("showBanner:" + e.Message);
        }
    }

    //隐藏banner
    public static void hideBanner()
    {
        try
        {
            var jo = getJava();
            if (jo == null) return;
            jo.CallStatic("hideBanner");  
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("hideBanner:" + e.Message);
        }
    }

    //隐藏原生广告
    public static void hideNative()
    {
        try
        {
            var jo = getJava();
            if (jo == null) return;
            jo.CallStatic("hideNative");  
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("hideNative:" + e.Message);
        }
    }

    //播放原生广告  xOfLeftBottom,yOfLeftBottom 是位置左下角的坐标值
    public static void playNative(int pos,int xOfLeftBottom,int yOfLeftBottom,int width,int height,Action<bool> callback)
    {
        try
        {
            var jo = getJava();
            if (jo == null)
            {
                // Without the Java class, the caller is told false at once instead of never
                // getting a result.
                if(callback != null)
                    callback(false);
                return;
            }
            // The Action is wrapped in an AdPlayCallback proxy so the Java side can report the
            // outcome later through OnResult.
            jo.CallStatic("playNative",pos,xOfLeftBottom,yOfLeftBottom,width,height,new AdPlayCallback(callback));
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("播放原生广告报错:" + e.Message);
            if (callback != null)
                callback(false);
        }
    }

    //看看在这个位置是否有视频资源 pos 是 根据平台的视频位置枚举值
    public static bool checkCanPlayVideoAtPos(int pos)
    {
        try
        {
            var jo = getJava();
            if (jo == null) return false;
            // Sends AdType.Video, which is 1, as the ad type, so the check is about video
            // availability at pos.
            return jo.CallStatic<bool>("checkCanPlayAtPosition", pos,(int)AdType.Video);
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("checkCanPlayAtPos:" + e.Message);
        }
        // Reached only when the Java call threw.
        return false;
    }

    //取得设备唯一标识
    public static string getUid()
    {
        try
        {
            var jo = getJava();
            // An empty string rather than null marks failure, both here and below.
            if (jo == null) return "";
            return jo.CallStatic<string>("getUid");
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("getUid:" + e.Message);
        }
        return "";
    }

    //内部播放插屏或者视频广告
    private static void playScreenOrVideoAd(int pos,Action<bool> callback)
    {
        try
        {
            var jo = getJava();
            if (jo == null)
            {
                if(callback != null)
                    callback(false);
                return;
            }
            // Screen and video ads share this Java method, and pos is the only value that tells
            // them apart.
            jo.CallStatic("playScreenOrVideo",pos,new AdPlayCallback(callback));        
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("播放广告报错:" + e.Message);
            if (callback != null)
                callback(false);
        }
    }
}

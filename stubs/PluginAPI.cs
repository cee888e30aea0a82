//安卓端(广告平台和设备)的替身: 只有SDK.cs调用的方法, 状态记下到达安卓端的调用
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.tomato.plugins
{
    public static class PluginAPI
    {
        //已加载广告的位置
        public static HashSet<int> ads = new HashSet<int>();
        public static bool bannerShown;
        public static bool nativeShown;
        public static int[] nativeRect;
        public static bool exited;

        public static void exitGame()
        {
            exited = true;
        }

        //播放插屏或者视频广告, 结果交给回调
        public static void playScreenOrVideo(int pos, AndroidJavaProxy cb)
        {
            cb.Invoke("OnResult", new object[] { ads.Contains(pos) });
        }

        public static bool checkCanPlayAtPosition(int pos, int adType)
        {
            return ads.Contains(pos);
        }

        public static void showBanner()
        {
            bannerShown = true;
        }

        public static void hideBanner()
        {
            bannerShown = false;
        }

        //播放原生广告
        public static void playNative(int pos, int x, int y, int width, int height, AndroidJavaProxy cb)
        {
            bool loaded = ads.Contains(pos);
            nativeShown |= loaded;
            nativeRect = new int[] { x, y, width, height };
            cb.Invoke("OnResult", new object[] { loaded });
        }

        public static void hideNative()
        {
            nativeShown = false;
        }

        //设备唯一标识
        public static string getUid()
        {
            return Environment.MachineName;
        }
    }
}

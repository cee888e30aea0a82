/*
 * Marks each command-line argument as a position with a loaded ad, then calls the SDK functions in
 * turn as a game script would, printing each result or the stub state the call changed.
 */
#:project ../src/TomatoPlugin/TomatoPlugin.csproj
//示例: 像游戏脚本一样调用SDK的每个功能, 参数是有广告的位置(安卓端替身的PluginAPI.ads)
using com.tomato.plugins;

foreach (var arg in args)
{
    // int.Parse throws a FormatException on any argument that is not an integer, which ends the
    // run before any SDK call.
    PluginAPI.ads.Add(int.Parse(arg));
}
Console.WriteLine("getUid: " + SDK.getUid());
SDK.showBanner();
Console.WriteLine("showBanner, bannerShown: " + PluginAPI.bannerShown);
SDK.playScreenAd(1, ret => Console.WriteLine("playScreenAd(1): " + ret));
Console.WriteLine("checkCanPlayVideoAtPos(-2): " + SDK.checkCanPlayVideoAtPos(-2));
SDK.playVideoAd(-2, ret => Console.WriteLine("playVideoAd(-2): " + ret));
SDK.playNative(3, 0, 0, 320, 100, ret => Console.WriteLine("playNative(3): " + ret));
SDK.hideNative();
SDK.hideBanner();
SDK.exitGame();
Console.WriteLine("exitGame, exited: " + PluginAPI.exited);

/*
 * Checks that SDK calls reach the stubbed Android side: results come back through callbacks into a
 * list, side effects show in PluginAPI fields, and log messages land in a captured standard-error
 * buffer. xUnit builds a new instance for each test, so the constructor resets the loaded
 * positions to 1, -2 and 3 every time, while the other static PluginAPI fields carry over between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.tomato.plugins;
using Xunit;

public class SDKTests
{
    List<bool> results = new List<bool>();
    StringWriter err = new StringWriter();

    public SDKTests()
    {
        PluginAPI.ads.Clear();
        PluginAPI.ads.UnionWith(new[] { 1, -2, 3 });
        // Console.SetError swaps the process-wide error writer, so the stub's Debug.LogError
        // output lands in err, where the wrong-sign and null-callback tests inspect it.
        Console.SetError(err);
    }

    [Fact]
    public void ScreenAdResultComesBackThroughCallback()
    {
        SDK.playScreenAd(1, results.Add);
        // Position 5 is not in the loaded set, so the stub reports false.
        SDK.playScreenAd(5, results.Add);
        Assert.Equal(new[] { true, false }, results);
    }

    [Fact]
    public void VideoAdPlaysWhereOneIsLoaded()
    {
        Assert.True(SDK.checkCanPlayVideoAtPos(-2));
        // Position -3 is not loaded, so the check reports false.
        Assert.False(SDK.checkCanPlayVideoAtPos(-3));
        SDK.playVideoAd(-2, results.Add);
        Assert.Equal(new[] { true }, results);
    }

    [Fact]
    public void NativeAdShowsAtItsRectangleThenHides()
    {
        SDK.playNative(3, 10, 20, 300, 200, results.Add);
        Assert.Equal(new[] { true }, results);
        Assert.True(PluginAPI.nativeShown);
        // The stub records the rectangle as x, y, width, height in argument order.
        Assert.Equal(new[] { 10, 20, 300, 200 }, PluginAPI.nativeRect);
        SDK.hideNative();
        Assert.False(PluginAPI.nativeShown);
    }

    [Fact]
    public void BannerShowsThenHides()
    {
        SDK.showBanner();
        Assert.True(PluginAPI.bannerShown);
        SDK.hideBanner();
        Assert.False(PluginAPI.bannerShown);
    }

    [Fact]
    public void UidIsNonEmptyAndStable()
    {
        Assert.NotEmpty(SDK.getUid());
        Assert.Equal(SDK.getUid(), SDK.getUid());
    }

    [Fact]
    public void ExitGameReachesAndroidSide()
    {
        SDK.exitGame();
        Assert.True(PluginAPI.exited);
    }

    [Fact]
    public void WrongSignedPositionsAreLoggedAndStillPlayed()
    {
        // Positions -2 and 1 are both loaded, so each ad still plays and reports true; the sign
        // mismatch only has to show up in the log.
        SDK.playScreenAd(-2, results.Add);
        SDK.playVideoAd(1, results.Add);
        Assert.Equal(new[] { true, true }, results);
        Assert.Contains("插屏广告的位置编号应该大于0", err.ToString());
        Assert.Contains("视频广告的位置编号应该小于0", err.ToString());
    }

    [Fact]
    public void NullCallbackDoesNoHarm()
    {
        SDK.playScreenAd(1, null);
        SDK.playNative(5, 0, 0, 1, 1, null);
        // A null callback passes if nothing containing that error text reaches standard error and
        // no exception escapes the calls.
        Assert.DoesNotContain("报错", err.ToString());
    }
}

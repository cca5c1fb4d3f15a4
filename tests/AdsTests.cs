/*
 * Covers the ad layer: an AdManager driving a CoilAdsBanner, a banner reloading after an ad error,
 * a LogAdListener attached to an AdBanner, the mapping of Android error objects onto shared
 * AdError values, and the CoilAds component's SDK set-up. Each test builds components with the
 * GameTest helpers and advances Engine frames or seconds. It then reads what reached the Android
 * side, either through the newest UnityAdBanner or through the UnityCoilAds statics.
 */
using Ads;
using CoilAds;
using CoilAds.Banner;
using com.coilads.unity;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void AdManagerShowsAndHidesTheBanner()
    {
        Ads("banner-unit");
        // One frame lets the banner start before ShowBanner is called. The ad unit given to Ads
        // must then appear on the Android banner.
        Engine.Frame();
        AdManager.ShowBanner();
        Assert.True(Banner.visible);
        Assert.Equal("banner-unit", Banner.adUnit);
        AdManager.HideBanner();
        Assert.False(Banner.visible);
    }

    [Fact]
    public void BannerWithoutContentLoadsAgainAfterTheRefreshTime()
    {
        Ads();
        Engine.Frame(2);
        Assert.Contains("CoilAdsBanner -> OnAdError -> No ads", Engine.Logs);
        Assert.Equal(1, Banner.loads);
        // Ads() with no ad unit ends in a No ads error after two frames. The reload waits for the
        // refresh time: after 29.9 s there is still one load, and 0.2 s more (30.1 s) brings the
        // second.
        Engine.Seconds(29.9f);
        Assert.Equal(1, Banner.loads);
        Engine.Seconds(0.2f);
        Assert.Equal(2, Banner.loads);
    }

    [Fact]
    public void LogAdListenerLogsTheLoadAndAClick()
    {
        Add<AdBanner>(b =>
        {
            b.adUnit = "banner-unit";
            b.listener = With<LogAdListener>(b.gameObject);
        });
        Engine.Frame(2);
        Assert.Contains("LogAdListener -> OnAdLoaded()", Engine.Logs);
        Assert.Equal(("Undefined", 30000L, true), (Banner.position, Banner.refreshTime, Banner.visible));
        Banner.click();
        Assert.Contains("LogAdListener -> OnAdClicked()", Engine.Logs);
    }

    public static TheoryData<string, string, AdError> JavaErrors => new TheoryData<string, string, AdError>
    {
        { "common.NetworkError", "NoConnection", NetworkError.NoConnection },
        { "common.NetworkError", "ServerError", NetworkError.ServerError },
        { "common.NetworkError", "Timeout", NetworkError.Unknown },
        { "common.ServiceError", "NoContent", ServiceError.NoContent },
        { "common.ServiceError", "Blocked", NetworkError.Unknown },
        { "unity.UnityAdBanner", null, NetworkError.Unknown },
    };

    [Theory]
    [MemberData(nameof(JavaErrors))]
    public void ErrorObjectsMapToTheSharedErrors(string javaClass, string name, AdError expected)
    {
        // The row's class name gets the com.coilads. prefix, and a row with a null name builds the
        // object without a constructor argument. Timeout, Blocked and the banner class are
        // expected to map to NetworkError.Unknown. Assert.Same requires the shared instance, not
        // just an equal value.
        string className = "com.coilads." + javaClass;
        AndroidJavaObject error = name == null ? new AndroidJavaObject(className) : new AndroidJavaObject(className, name);
        Assert.Same(expected, AdErrors.parse(error));
    }

    [Fact]
    public void CoilAdsInitialisesTheSdkWithItsFields()
    {
        // initialized is static, so it is cleared first; otherwise an earlier test could satisfy
        // the assertion.
        UnityCoilAds.initialized = false;
        Add<CoilAds.CoilAds>(c => { c.test = true; c.yearOfBirth = 1990; });
        Assert.True(UnityCoilAds.initialized && UnityCoilAds.test && !UnityCoilAds.debug);
        Assert.Equal(("Undefined", 1990), (UnityCoilAds.gender, UnityCoilAds.yearOfBirth));
    }
}

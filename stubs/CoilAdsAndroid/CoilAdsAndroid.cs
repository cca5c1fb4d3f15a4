// Stand-in for the Android side of the Coil Ads SDK, an ad service that cannot be had here. It
// fetches and shows no ads: it keeps what the Unity side tells it, so a host can read whether the
// banner shows, and answers the listener on the next frame, as the asynchronous SDK does.
using System.Collections.Generic;
using UnityEngine;

namespace com.coilads.unity
{
    public class UnityCoilAds
    {
        public static bool initialized, test, debug;
        public static string gender;
        public static int yearOfBirth;

        public static void init(bool test, bool debug, string gender, int yearOfBirth)
        {
            initialized = true;
            UnityCoilAds.test = test;
            UnityCoilAds.debug = debug;
            UnityCoilAds.gender = gender;
            UnityCoilAds.yearOfBirth = yearOfBirth;
        }
    }

    public class UnityAdBanner
    {
        /// <summary>Every banner made, for the host to read and click.</summary>
        public static readonly List<UnityAdBanner> banners = new List<UnityAdBanner>();

        public string adUnit, position;
        public long refreshTime;
        public bool visible;
        public AndroidJavaProxy listener;
        public int loads;

        public UnityAdBanner()
        {
            banners.Add(this);
        }

        public void init(string adUnit) => this.adUnit = adUnit;

        /// <summary>Answers whatever listener is set by the next frame: loaded with an ad unit, else no content.</summary>
        public void loadAd()
        {
            loads++;
            Engine.Post(() =>
            {
                if (listener == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(adUnit))
                {
                    listener.Invoke("onAdError", new object[] { new com.coilads.common.ServiceError("NoContent") });
                }
                else
                {
                    listener.Invoke("onAdLoaded", new object[0]);
                }
            });
        }

        public void setListener(AndroidJavaProxy listener) => this.listener = listener;

        public void setPosition(string position) => this.position = position;

        public void setRefreshTime(long refreshTime) => this.refreshTime = refreshTime;

        public void setVisibility(bool visible) => this.visible = visible;

        /// <summary>The host clicks the banner: a shown banner tells its listener.</summary>
        public void click()
        {
            if (visible && listener != null)
            {
                listener.Invoke("onAdClicked", new object[0]);
            }
        }
    }
}

namespace com.coilads.common
{
    public class NetworkError
    {
        public string name;

        public NetworkError(string name)
        {
            this.name = name;
        }
    }

    public class ServiceError
    {
        public string name;

        public ServiceError(string name)
        {
            this.name = name;
        }
    }
}

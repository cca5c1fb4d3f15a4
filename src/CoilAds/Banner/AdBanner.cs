/*
 * Component-side front for the native banner: each setter records its value in a field and
 * forwards it to a lazily created proxy, so calls work before or after Start.
 */
using UnityEngine;

namespace CoilAds.Banner
{
	public class AdBanner : MonoBehaviour
	{
		public string adUnit;

		public AdBannerPosition position = AdBannerPosition.Undefined;

		public long refreshTime = 30000L;

		public bool visible = true;

		public AdListenerMonoBehaviour listener;

		private AdBannerProxy proxy;

		private void Start()
		{
			checkProxy();
			// Without an ad unit the banner is neither initialized nor loaded, but the listener,
			// position, refresh time and visibility are still pushed.
			if (!string.IsNullOrEmpty(adUnit))
			{
				proxy.Init(adUnit);
				proxy.LoadAd();
			}
			if (listener != null)
			{
				proxy.SetListener(listener);
			}
			proxy.SetPosition(position);
			proxy.SetRefreshTime(refreshTime);
			proxy.SetVisibility(visible);
			Debug.Log("Initialized Ad Banner...");
		}

		public void Init(string adUnit)
		{
			this.adUnit = adUnit;
			checkProxy();
			proxy.Init(adUnit);
		}

		public void LoadAd()
		{
			checkProxy();
			proxy.LoadAd();
		}

		public void SetListener(AdListenerMonoBehaviour listener)
		{
			this.listener = listener;
			checkProxy();
			proxy.SetListener(listener);
		}

		public void SetPosition(AdBannerPosition position)
		{
			this.position = position;
			checkProxy();
			proxy.SetPosition(position);
		}

		public void SetRefreshTime(long refreshTime)
		{
			this.refreshTime = refreshTime;
			checkProxy();
			proxy.SetRefreshTime(refreshTime);
		}

		public void SetVisibility(bool visible)
		{
			this.visible = visible;
			checkProxy();
			proxy.SetVisibility(visible);
		}

		private void checkProxy()
		{
			// Created on first use, so any public method or Start may run first, in any order.
			if (proxy == null)
			{
				proxy = new AdBannerProxy();
			}
		}
	}
}

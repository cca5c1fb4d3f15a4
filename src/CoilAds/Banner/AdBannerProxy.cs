/*
 * Thin bridge to an Android Java banner object, where each method forwards one call under the
 * matching Java method name.
 */
using CoilAds.Core;
using UnityEngine;

namespace CoilAds.Banner
{
	public class AdBannerProxy
	{
		private AndroidJavaObject reference = new AndroidJavaObject("com.coilads.unity.UnityAdBanner");

		public void Init(string adUnit)
		{
			reference.Call("init", adUnit);
		}

		public void LoadAd()
		{
			reference.Call("loadAd");
		}

		public void SetListener(AdListener listener)
		{
			if (listener == null)
			{
				reference.Call("setListener", (object[])null);
			}
			else
			{
				// The C# listener is wrapped so the Java side can call back into it.
				reference.Call("setListener", new object[1]
				{
					new AdListenerProxy(listener)
				});
			}
		}

		public void SetPosition(AdBannerPosition position)
		{
			// Position crosses the bridge as the enum member's name.
			reference.Call("setPosition", position.ToString());
		}

		public void SetRefreshTime(long refreshTime)
		{
			reference.Call("setRefreshTime", refreshTime);
		}

		public void SetVisibility(bool visible)
		{
			reference.Call("setVisibility", visible);
		}
	}
}

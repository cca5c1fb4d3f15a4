/*
 * Implements a Java listener interface from C#, forwarding each native callback to the matching C#
 * listener method; native error objects go through AdErrors.parse first.
 */
using CoilAds;
using UnityEngine;

namespace CoilAds.Core
{
	public class AdListenerProxy : AndroidJavaProxy
	{
		private AdListener listener;

		public AdListenerProxy(AdListener listener)
			: base("com.coilads.common.AdListener")
		{
			this.listener = listener;
		}

		public void onAdLoaded()
		{
			listener.OnAdLoaded();
		}

		public void onAdStarted()
		{
			listener.OnAdStarted();
		}

		public void onAdViewed()
		{
			listener.OnAdViewed();
		}

		public void onAdClicked()
		{
			listener.OnAdClicked();
		}

		public void onAdEnded()
		{
			listener.OnAdEnded();
		}

		public void onAdError(AndroidJavaObject error)
		{
			listener.OnAdError(AdErrors.parse(error));
		}
	}
}

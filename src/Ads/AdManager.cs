/*
 * Static entry point that sends banner show and hide calls to the BannerMonoBehaviour of the most
 * recently constructed instance.
 */
using UnityEngine;

namespace Ads
{
	public class AdManager : MonoBehaviour
	{
		public BannerMonoBehaviour banner;

		private static AdManager adManager;

		public AdManager()
		{
			adManager = this;
		}

		public static Banner GetBanner()
		{
			return adManager.banner;
		}

		public static void ShowBanner()
		{
			GetBanner().show();
		}

		public static void HideBanner()
		{
			GetBanner().hide();
		}

		public static void ShowVideo()
		{
		}

		public static void ShowInterstitial()
		{
		}

	}
}

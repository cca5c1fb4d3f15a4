/*
 * Drives a CoilAds banner from a Unity component: initializes and loads it on Start, and reloads
 * it after the refresh interval when the listener reports no content.
 */
using UnityEngine;
using CoilAds;
using CoilAds.Banner;

namespace Ads
{
	public class CoilAdsBanner : BannerMonoBehaviour {

		private class Listener : AdListenerMonoBehaviour { 	
			private CoilAdsBanner parent;
			
			public Listener(CoilAdsBanner parent)
			{
				this.parent = parent;
			}

			public override void OnAdError(AdError error)
			{ 
				Debug.Log("CoilAdsBanner -> OnAdError -> " + error.GetMessage());
				// A no-content error only sets a flag, and Update performs the delayed reload.
				if(error == ServiceError.NoContent){
					parent.noContent = true;
				}
			} 
		}

		public string adUnit;
		private AdBanner banner;
		private bool noContent = false;

		void Awake()
		{
			banner = new AdBanner();
		}

		// Use this for initialization
		void Start () {
			banner.Init(adUnit);
			banner.LoadAd();
			banner.SetListener(new Listener(this));
		}
		
		void Update()
		{
			if(noContent)
			{
				noContent = false;
				// Converts milliseconds to whole seconds by integer division; the default 30000
				// gives a 30-second delay.
				long delay = banner.refreshTime / 1000;
				Invoke("LoadAd", delay);
			}
		}

		public override void hide()
		{
			banner.SetVisibility(false);
		}

		public override void show()
		{
			banner.SetVisibility(true);
		}

		public void LoadAd()
		{
			banner.LoadAd();
		}

	}
}

namespace CoilAds
{
	/// <summary>
	/// Receives a banner's events; AdListenerProxy forwards the Java listener's calls here.
	/// </summary>
	public interface AdListener
	{
		void OnAdLoaded();

		void OnAdStarted();

		void OnAdViewed();

		void OnAdClicked();

		void OnAdEnded();

		void OnAdError(AdError error);
	}
}

namespace CoilAds.Banner
{
	/// <summary>
	/// Sent to Java as the member name.
	/// </summary>
	public enum AdBannerPosition
	{
		Undefined
	}
}

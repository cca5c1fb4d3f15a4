namespace CoilAds
{
	/// <summary>
	/// Sent to Java as the member name.
	/// </summary>
	public enum Gender
	{
		Undefined
	}
}

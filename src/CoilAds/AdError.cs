namespace CoilAds
{
	/// <summary>
	/// An ad error as AdErrors.parse returns it; the shared instances are in NetworkError and
	/// ServiceError.
	/// </summary>
	public interface AdError
	{
		string GetMessage();
	}
}

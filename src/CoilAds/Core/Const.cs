/*
 * Default banner refresh interval, equal to AdBanner's field default of 30000.
 */
namespace CoilAds.Core
{
	public class Const
	{
		public const long DEFAULT_REFRESH_TIME = 30000L;
	}
}

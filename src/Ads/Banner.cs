/*
 * Contract for a banner ad that can be shown or hidden.
 */
namespace Ads
{
	public interface Banner
	{
		void show();

		void hide();
	}
}

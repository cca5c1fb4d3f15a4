/*
 * Lets banner implementations be Unity components assigned in the inspector.
 */
using UnityEngine;

namespace Ads
{
	public abstract class BannerMonoBehaviour : MonoBehaviour, Banner
	{
		public abstract void hide();

		public abstract void show();
	}
}

/*
 * Checks that inAppHandler's Update hides each unlock-all offer only once every key of its kind is
 * set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class inAppHandlerTests : SceneTest
{
	[Fact]
	public void EachOfferHidesOnceEveryItemOfItsKindIsOwned()
	{
		var shop = Load<inAppHandler>();
		// Each entry gives an offer, its key prefix, its first number and its count: rim2 to
		// rim10, color4 to color10 and car2 to car8.
		var offers = new[] { (shop.unlockallrims, "rim", 2, 9), (shop.unlockallcolors, "color", 4, 7), (shop.unlockallcars, "car", 2, 7) };
		foreach (var (offer, kind, first, count) in offers)
		{
			string[] keys = Enumerable.Range(first, count).Select(n => kind + n).ToArray();
			// With only the first key missing, the offer must still show.
			foreach (string key in keys.Skip(1))
				PlayerPrefs.SetInt(key, 1);
			Engine.Frames(shop, 1);
			Assert.True(offer.activeSelf);
			PlayerPrefs.SetInt(keys[0], 1);
			Engine.Frames(shop, 1);
			Assert.False(offer.activeSelf);
		}
	}
}

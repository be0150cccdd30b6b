/*
 * Drives DemoManager's garage through Load, Engine.Frames and direct calls to its button methods.
 * It then reads the placeholders, car materials, PlayerPrefs, the requested scene and the banner
 * list. Several tests run a frame between choosing an item and checking or buying it, as the
 * scene's Update would between clicks.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DemoManagerTests : SceneTest
{
	/// <summary>
	/// Reads the material of one named part of one car, as LoadScene built them.
	/// </summary>
	static Material Part(DemoManager demo, int car, string part) =>
		demo.sportsCars[car].transform.FindChild(part).GetComponent<MeshRenderer>().material;

	[Fact]
	public void OpeningShowsTheFirstCarPlayTheColoursAndTheBanner()
	{
		var demo = Load<DemoManager>();
		Assert.Equal(new[] { true, false, false, false, false, false, false, false }, demo.sportsCars.Select(car => car.activeSelf));
		Assert.True(demo.play.activeSelf);
		Assert.True(demo.ColorsPanel.activeSelf);
		Assert.Contains("carSelection", Admob.Instance().banners);
	}

	[Fact]
	public void UpdateShowsTheBalanceAndTheLockAndPriceOfWhatIsSelected()
	{
		// 40 coins are fewer than every price checked below (100, 250, 300 and 500), so each pick
		// shows as locked.
		PlayerPrefs.SetInt("TotalMoney", 40);
		var demo = Load<DemoManager>();
		Engine.Frames(demo, 1);
		Assert.Equal("40", demo.AmountText.text);
		Assert.True(demo.play.activeSelf);
		// Each item is put back to index 0 before the next is chosen, so only one choice at a time
		// decides the lock.
		demo.changeColor(3);
		AssertLocked(demo, demo.colorLock4, demo.colorTatooandRimAmountText, "100");
		demo.changeColor(0);
		demo.ChangeRim(9);
		AssertLocked(demo, demo.rimLock10, demo.colorTatooandRimAmountText, "250");
		demo.ChangeRim(0);
		demo.ChangeTatoo(10);
		AssertLocked(demo, demo.tatooLock10, demo.colorTatooandRimAmountText, "300");
		demo.ChangeTatoo(0);
		demo.showNextCar();
		AssertLocked(demo, demo.carUnlockBtn, demo.CarPrice, "500");
	}

	/// <summary>
	/// The icon is hidden first, so a pass proves this Update frame showed it. Play and notplay
	/// must also swap.
	/// </summary>
	static void AssertLocked(DemoManager demo, GameObject lockIcon, Text price, string amount)
	{
		// The scene may hold the icon shown already: Update has to show it.
		lockIcon.SetActive(false);
		Engine.Frames(demo, 1);
		Assert.False(demo.play.activeSelf);
		Assert.True(demo.notplay.activeSelf);
		Assert.True(lockIcon.activeSelf);
		Assert.Equal(amount, price.text);
	}

	[Fact]
	public void BrowsingWrapsBothWaysCarriesTheRotationAndTurnsTheShownCar()
	{
		var demo = Load<DemoManager>();
		// Three frames at rotationSpeed 1 leave car 0 at 3 degrees.
		Engine.Frames(demo, 3);
		// Going back from index 0 wraps to 7, and the newly shown car takes over the old one's
		// rotation.
		demo.showPreviousCar();
		Assert.Equal(7, demo.index);
		Assert.True(demo.sportsCars[7].activeSelf);
		Assert.False(demo.sportsCars[0].activeSelf);
		Assert.Equal(3f, demo.sportsCars[7].transform.rotation.eulerAngles.y);
		// One more frame turns car 7 to 4, and going forward from 7 wraps to 0, carrying the 4.
		Engine.Frames(demo, 1);
		demo.showNextCar();
		Assert.Equal(0, demo.index);
		Assert.True(demo.sportsCars[0].activeSelf);
		Assert.False(demo.sportsCars[7].activeSelf);
		Assert.Equal(4f, demo.sportsCars[0].transform.rotation.eulerAngles.y);
	}

	[Fact]
	public void PaintRimsAndDecalsGoOnTheShownCarOnly()
	{
		var demo = Load<DemoManager>();
		demo.showNextCar();
		demo.changeColor(5);
		demo.ChangeRim(4);
		demo.ChangeTatoo(2);
		Assert.Equal(demo.colorButtons[5].color, Part(demo, 1, "body").color);
		foreach (string wheel in new[] { "wheel", "wheel1", "wheel2", "wheel3" })
			Assert.Same(demo.RimTexture[4], Part(demo, 1, wheel).mainTexture);
		Assert.Same(demo.TatooTexture[2], Part(demo, 1, "TatooLeft").mainTexture);
		Assert.Same(demo.TatooTexture[2], Part(demo, 1, "TatooRight").mainTexture);
		// Car 0 keeps its white body and untextured wheels and decals.
		Assert.NotEqual(demo.colorButtons[5].color, Part(demo, 0, "body").color);
		Assert.Null(Part(demo, 0, "wheel").mainTexture);
		Assert.Null(Part(demo, 0, "TatooLeft").mainTexture);
	}

	[Fact]
	public void BuyEveryThingTakesThePriceSavesTheKeyAndHidesTheLock()
	{
		// The fifth decal (index 4) costs 150, so 300 leaves 150, saved under tatoo4 with its lock
		// hidden.
		PlayerPrefs.SetInt("TotalMoney", 300);
		var demo = Load<DemoManager>();
		demo.ChangeTatoo(4);
		Engine.Frames(demo, 1);
		demo.BuyEveryThing();
		Engine.Frames(demo, 1);
		Assert.Equal(150, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("tatoo4"));
		Assert.False(demo.tatooLock4.activeSelf);
		Assert.True(demo.play.activeSelf);
		Assert.Equal("150", demo.AmountText.text);
	}

	[Fact]
	public void BuyCarsTakesThePriceAndUnlocksTheCar()
	{
		// The second car costs 500: 600 leaves 100.
		PlayerPrefs.SetInt("TotalMoney", 600);
		var demo = Load<DemoManager>();
		demo.showNextCar();
		Engine.Frames(demo, 1);
		demo.BuyCars();
		Engine.Frames(demo, 1);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		Assert.False(demo.carUnlockBtn.activeSelf);
		Assert.True(demo.play.activeSelf);
	}

	[Fact]
	public void PurchasesSpendInTurnAndTooFewCoinsBuyNothing()
	{
		// One BuyEveryThing pays for the pending items in turn. The fourth colour's 100 leaves
		// 200, too few for the tenth rim's 250, so rim10 stays unset.
		PlayerPrefs.SetInt("TotalMoney", 300);
		var demo = Load<DemoManager>();
		demo.changeColor(3);
		demo.ChangeRim(9);
		Engine.Frames(demo, 1);
		demo.BuyEveryThing();
		Assert.Equal(200, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("color4"));
		Assert.Equal(0, PlayerPrefs.GetInt("rim10"));
		demo.showNextCar();
		Engine.Frames(demo, 1);
		// The 500 car is refused, and the balance stays 200.
		demo.BuyCars();
		Assert.Equal(200, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
	}

	[Fact]
	public void PanelsLeaveExactlyOneShownAndTheStoreOpensAndCloses()
	{
		var demo = Load<DemoManager>();
		// After each switch exactly one of the three panels is visible.
		GameObject[] panels = { demo.ColorsPanel, demo.RimPanel, demo.TatoosPanel };
		demo.Rims();
		Assert.Equal(new[] { false, true, false }, panels.Select(panel => panel.activeSelf));
		demo.Tatoos();
		Assert.Equal(new[] { false, false, true }, panels.Select(panel => panel.activeSelf));
		demo.Color();
		Assert.Equal(new[] { true, false, false }, panels.Select(panel => panel.activeSelf));
		demo.Store();
		Assert.True(demo.storePanel.activeSelf);
		demo.StoreBack();
		Assert.False(demo.storePanel.activeSelf);
	}

	[Fact]
	public void SelectSavesTheChoiceAndAsksForModeSelectionAndBackForTheMainMenu()
	{
		var demo = Load<DemoManager>();
		demo.showNextCar();
		demo.changeColor(3);
		demo.ChangeRim(2);
		demo.ChangeTatoo(4);
		demo.Select();
		// Indexes are saved as chosen: car 1, colour 3, rim 2, decal 4.
		Assert.Equal(new[] { 1, 3, 2, 4 }, new[] { "CarSelected", "ColorSelected", "RimSelected", "TatooSelected" }.Select(PlayerPrefs.GetInt));
		Assert.Equal("ModeSelection", SceneManager.requestedScene);
		Assert.DoesNotContain("carSelection", Admob.Instance().banners);
		demo.Back();
		Assert.Equal("MainMenu", SceneManager.requestedScene);
	}
}

/*
 * Runs TimeTrial's countdown with chosen frame lengths. It checks the timer text, the game-over
 * panel, the payout added to TotalMoney, and the interstitial.
 */
using UnityEngine;
using Xunit;

public class TimeTrialTests : SceneTest
{
	[Fact]
	public void TimerTextCountsDownInWholeSeconds()
	{
		var trial = Load<TimeTrial>();
		// The countdown starts at 100 s, so 99.5 left shows 99 and 98.75 shows 98.
		Engine.Frames(trial, 1, 0.5f);
		Assert.Equal("99", trial.timerText.text);
		Engine.Frames(trial, 1, 0.75f);
		Assert.Equal("98", trial.timerText.text);
	}

	[Fact]
	public void GameOverStopsTheCarAndAddsThePayoutOnceToTheSavedCoins()
	{
		// At the rates the other test's sums show, the payout is 25 (score) + 18 (1.5 km) + 30
		// (three overtakes) = 73, and 27 saved coins make 100.
		PlayerPrefs.SetInt("TotalMoney", 27);
		PlayerControls.score = 2500;
		GameController.distance = 1.5f;
		CloseOverTake.count = 3;
		var trial = Load<TimeTrial>();
		Engine.Frames(trial, 99, 1);
		Assert.False(trial.gameOverPanel.activeSelf);
		Engine.Frames(trial, 1, 1);
		Assert.True(trial.gameOverPanel.activeSelf);
		Assert.False(trial.player.GetComponent<PlayerControls>().enabled);
		Assert.Equal("73", trial.totalAmountCounterText.text);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, Interstitials);
		// Ten more frames pay nothing further and show no further ad.
		Engine.Frames(trial, 10, 1);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, Interstitials);
	}

	[Fact]
	public void RemovedAdsSkipOnlyTheInterstitial()
	{
		PlayerPrefs.SetInt("rads", 1);
		// 82.5 + 30 + 40 coins: the half goes to the even neighbour.
		PlayerControls.score = 8250;
		GameController.distance = 2.5f;
		CloseOverTake.count = 4;
		var trial = Load<TimeTrial>();
		Engine.Frames(trial, 110, 1);
		Assert.True(trial.gameOverPanel.activeSelf);
		Assert.False(trial.player.GetComponent<PlayerControls>().enabled);
		Assert.Equal(152, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(0, Interstitials);
	}
}

/*
 * Checks the branches that the jobs rest on. Each test starts a scene with Begin and drives it to
 * one case. It then asserts on prefs, text, tags, the time scale or the shared ad controller.
 */
using UnityEngine;
using Xunit;
using static Play;
using static Program;

// The rules that the jobs rest on, at their branches.
public class RuleTests {
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void ClickSoundPlaysOnlyWhileMusicSettingIs0(int music, bool sounds) {
		Begin("Ingame");
		Crash();
		Wait(0.1f);
		PlayerPrefs.SetInt("Music Setting", music);
		// The button turns red on press and white on release at either setting, and the scene
		// stays Ingame; only the sound depends on Music Setting being 0.
		Press("btn_shareFB");
		Assert.Equal(Color.red, Find("btn_shareFB").renderer.material.color);
		Release("btn_shareFB");
		Assert.Equal(sounds, Find("btn_shareFB").audio.isPlaying);
		Assert.Equal(Color.white, Find("btn_shareFB").renderer.material.color);
		Assert.Equal("Ingame", Application.loadedLevelName);
	}

	[Fact]
	public void EndPanelOpensOnlyOnce() {
		Begin("Ingame");
		Crash();
		Wait(1);
		// After a full second, exactly one object named Game Over carries that tag.
		Assert.Single(GameObject.FindGameObjectsWithTag("Game Over"), obj => obj.name == "Game Over");
		Assert.Equal(0.1f, Time.timeScale);
	}

	[Fact]
	public void SavedBestStaysWhenTheNewScoreIsLower() {
		Begin("Ingame");
		// The saved best of 5 beats the run's score of 0, so it is kept.
		PlayerPrefs.SetInt("Game Score", 5);
		Crash();
		Wait(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("Game Score"));
		Assert.Equal("SCORE 0", Text("FinalScore"));
		Assert.Equal("BEST 5", Text("FinalBest"));
	}

	[Fact]
	public void NoAdOfAKindWhoseFlagIsOff() {
		AndroidAdMobController ads = SA_Singleton<AndroidAdMobController>.instance;
		int banners = ads.banners.Count, requests = ads.interstitialRequests;
		Begin("MainMenu");
		dorretix_AdMob admob = Script<dorretix_AdMob>("dorretix_AdMob");
		// Both flags are cleared before the first frame, so only the top banner is created and no
		// interstitial is requested.
		admob.isFootAd = false;
		admob.isPopup = false;
		Wait(1f / 30);
		Assert.Equal(GADBannerSize.BANNER, Assert.Single(ads.banners.GetRange(banners, ads.banners.Count - banners)).size);
		Assert.Equal(requests, ads.interstitialRequests);
	}
}

/*
 * Drives the menu and in-game behaviour through the Play helpers. Each test starts a scene with
 * Begin, which deletes all PlayerPrefs and sets the time scale to 1. It then presses, waits or
 * swipes, and asserts on scene objects, saved prefs and text. Every check finds objects by name or
 * tag, so renaming or retagging a scene object breaks these tests. Because Begin clears the prefs,
 * any money or score a test needs is set after Begin and before the frame that reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;
using static Program;

// One test for each job of ../shared/jobs.md, in its order.
public class JobTests {
	[Fact]
	public void SplashCountsDownTenTimesFasterThenTurnsOnTheCamera() {
		Begin("MainMenu");
		Wait(1);
		// After one second of waiting, destroyTime equals 10 to three decimal places. The further
		// 1.1 seconds takes the total past the point where Splash is removed and MainCamera
		// appears.
		Assert.Equal(10, Script<Splash>("Splash").destroyTime, 3);
		Assert.Null(Find("MainCamera"));
		Wait(1.1f);
		Assert.Null(Find("Splash"));
		Assert.NotNull(Find("MainCamera"));
	}

	[Theory]
	[InlineData("btn_shop", "ShopPanel")]
	[InlineData("btn_boosts", "BoostsPanel")]
	[InlineData("btn_upgrade_boosts", "UpgradesPanel")]
	[InlineData("btn_money", "BankPanel")]
	[InlineData("btn_moneyInSelect", "BankPanel")]
	[InlineData("btn_high_core", "HighScore")]
	[InlineData("btn_objective", "ObjPanel")]
	[InlineData("btn_setting", "SettingPanel")]
	public void MenuButtonOpensItsPanelAloneAndBackBringsTheTapPanels(string button, string panel) {
		Begin("MainMenu");
		// The material is captured before the press so its colour can be checked at both the red
		// press and the white release.
		Material look = Find(button).renderer.material;
		Press(button);
		Assert.Equal(Color.red, look.color);
		Release(button);
		Assert.Equal(Color.white, look.color);
		// Exactly one GUIPanel-tagged object must remain, and it must be this button's panel. Only
		// btn_moneyInSelect leaves BankPanel at x -10; every other case expects x 0.
		GameObject[] open = GameObject.FindGameObjectsWithTag("GUIPanel");
		Assert.Equal(panel, Assert.Single(open).name);
		Assert.Equal(button == "btn_moneyInSelect" ? -10 : 0, open[0].transform.position.x);
		Click("btn_Back");
		// Back must bring back the two tap panels, in the order FindGameObjectsWithTag returns
		// them.
		Assert.Equal(new[] { "TapStart", "TapSelect" }, System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("GUIPanel"), o => o.name));
	}

	[Fact]
	public void SettingsFlipAndSilenceTheSounds() {
		Begin("MainMenu");
		Click("btn_setting");
		Assert.True(Find("btn_setting").audio.isPlaying);
		Wait(0.1f);
		// Within 0.1 s the SoundManager's audio has been started exactly once.
		Assert.Equal(1, Find("SoundManager").audio.starts);
		Assert.Equal("SoundOn", Find("MusicSetting").renderer.material.mainTexture.name);
		Click("MusicSetting");
		Click("SFXSetting");
		// isPlaying is cleared by hand so the next wait shows whether the manager starts the music
		// again; with both settings at 1 it must stay silent.
		Find("SoundManager").audio.isPlaying = false;
		Wait(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Music Setting"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFX Setting"));
		Assert.Equal("SoundOff", Find("MusicSetting").renderer.material.mainTexture.name);
		Assert.Equal("SoundOff", Find("SFXSetting").renderer.material.mainTexture.name);
		Assert.False(Find("SoundManager").audio.isPlaying);
		// A second click turns the music setting back from 1 to 0.
		Click("MusicSetting");
		Assert.Equal(0, PlayerPrefs.GetInt("Music Setting"));
	}

	[Fact]
	public void BalanceShowsEveryFrameAndBestScoreIsAppendedOnce() {
		Begin("MainMenu");
		PlayerPrefs.SetInt("Game Money", 120);
		PlayerPrefs.SetInt("Game Score", 7);
		Wait(0.1f);
		Assert.Equal("120", Text("Balance"));
		// Changing the money to 130 and reading Balance again shows that it follows the pref on
		// every frame, not just once.
		PlayerPrefs.SetInt("Game Money", 130);
		Click("btn_high_core");
		Wait(0.5f);
		Assert.Equal("130", Text("Balance"));
		// "BEST 7" with a single prefix shows that the best score is appended only once across the
		// 0.5 s wait.
		Assert.Equal("BEST 7", Text("Best"));
	}

	[Theory]
	[InlineData("btn_shop", "BuyAmor", "Amor")]
	[InlineData("btn_shop", "BuyBoots", "Boots")]
	[InlineData("btn_shop", "BuyCoat", "Coat")]
	[InlineData("btn_shop", "BuySword", "Sword")]
	[InlineData("btn_boosts", "BoostsCloak", "BoostsCloak")]
	[InlineData("btn_boosts", "BoostsMagnet", "BoostsMagnet")]
	[InlineData("btn_boosts", "BoostsShield", "BoostsShield")]
	[InlineData("btn_boosts", "BoostsSlowMo", "BoostsSlowMo")]
	[InlineData("btn_upgrade_boosts", "UpgradeCloak", "UpgradeCloak")]
	[InlineData("btn_upgrade_boosts", "UpgradeMagnet", "UpgradeMagnet")]
	[InlineData("btn_upgrade_boosts", "UpgradeShield", "UpgradeShield")]
	[InlineData("btn_upgrade_boosts", "UpgradeSlowMo", "UpgradeSlowMo")]
	public void ShopButtonBuysALevelWithExactlyItsCostAndNothingWithOneCoinLess(string panelButton, string item, string key) {
		Begin("MainMenu");
		Click(panelButton);
		Wait(0.1f);
		// The cost is read from the item's Cost child, so the test holds at any price. Money equal
		// to that cost buys one level and leaves exactly 0.
		int cost = int.Parse(Text(item, "Cost"));
		Assert.Equal("LEVEL 0", Text(item, "Level"));
		PlayerPrefs.SetInt("Game Money", cost);
		Click(item);
		Wait(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Game Money"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal("LEVEL 1", Text(item, "Level"));
		// With one coin less, the second click changes neither the money nor the level key.
		PlayerPrefs.SetInt("Game Money", cost - 1);
		Click(item);
		Assert.Equal(cost - 1, PlayerPrefs.GetInt("Game Money"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void ResetPurchasePaysBackFiftyALevelOverSeveralKeysAndZeroesAllTwelve() {
		string[] keys = { "BoostsCloak", "BoostsMagnet", "BoostsShield", "BoostsSlowMo", "Amor", "Boots", "Coat", "Sword", "UpgradeCloak", "UpgradeMagnet", "UpgradeShield", "UpgradeSlowMo" };
		Begin("MainMenu");
		// i % 3 + 1 cycles 1, 2, 3 over the twelve keys, four times each. The levels total 4 × 6 =
		// 24, so the refund is 24 × 50 = 1200 on top of the 10 coins.
		for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], i % 3 + 1);
		PlayerPrefs.SetInt("Game Money", 10);
		Click("btn_setting");
		Click("ResetPurchase");
		Assert.Equal(10 + 24 * 50, PlayerPrefs.GetInt("Game Money"));
		foreach (string key in keys) Assert.Equal(0, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void ButtonsChangeScenesAndCameras() {
		Begin("MainMenu");
		// Waiting 2.1 s lets the splash finish, so MainCamera exists before the switch to the hero
		// camera.
		Wait(2.1f);
		Click("btn_change_hero");
		Assert.Null(Find("MainCamera"));
		Assert.NotNull(Find("HeroCamera"));
		Click("SelectHero");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.NotNull(Find("Splash"));
		Press("LoadInGame");
		// The TextMesh is fetched before Release because the release loads Ingame; the kept
		// reference still shows the text that the release set.
		TextMesh label = Script<TextMesh>("LoadInGame");
		Release("LoadInGame");
		Assert.Equal("Loading ...", label.text);
		Assert.Equal("Ingame", Application.loadedLevelName);
		// Restart and next level each reload Ingame after a crash, and the fresh scene has no Game
		// Over object.
		foreach (string button in new[] { "Game_ReStart", "btn_NextLevel" }) {
			Crash();
			Wait(0.1f);
			Click(button);
			Assert.Equal("Ingame", Application.loadedLevelName);
			Assert.Null(Find("Game Over"));
		}
		Crash();
		Wait(0.1f);
		Click("btn_Menu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Going back to the menu restores time scale 1 after the crash changed it.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PlayButtonPulses() {
		Begin("MainMenu");
		Transform play = Find("LoadInGame").transform;
		Host.Frame(1);
		Assert.Equal(0.31f, play.localScale.x, 4);
		Assert.Equal(0.07f, play.localScale.y, 4);
		// Frames step until x passes 0.35, at most ten of them. One more frame shows the scale
		// snapped back to 0.34 by 0.1.
		for (int i = 0; i < 10 && play.localScale.x <= 0.35f; i++) Host.Frame(1);
		Host.Frame(1);
		Assert.Equal(new Vector3(0.34f, 0.1f, 1), play.localScale);
	}

	[Fact]
	public void TheRunMovesSwipesCollectsScoresAndEndsOnAWallOfAnotherColour() {
		Begin("Ingame");
		Wait(1f / 30);
		Assert.Equal("Game Started", Text("GameStatus"));
		Assert.Equal(1, Time.timeScale);
		// The obstacle team starts at z -5; its walls are coloured on the next frame.
		Assert.Equal(new Vector3(0, 0, -5), Find("Obstacle").transform.position);
		Wait(1f / 30);
		ObstBorn team = Script<ObstBorn>("Obstacle");
		Color[] colours = System.Array.ConvertAll(team.ObstcaleOBJ, wall => wall.renderer.material.color);
		Assert.Equal(3, new HashSet<Color>(colours).Count);
		foreach (Transform wall in team.ObstcaleOBJ) {
			// Only the wall with the second source colour has both of its children inactive.
			Assert.Equal(wall.renderer.material.color == team.SourceObstColor[1].color, !wall.GetChild(0).gameObject.active && !wall.GetChild(1).gameObject.active);
		}
		Assert.Null(Find("Enemy"));
		Road road = Script<Road>("Road");
		Obstacle mover = team.GetComponent<Obstacle>();
		float roadZ = road.transform.position.z, roadSpeed = road.velocity, teamZ = mover.transform.position.z, teamSpeed = mover.velocity;
		// Swipe(true) moves toward +x, so the hero lands at 2 and the collector at 1. The road
		// moves further toward -z, the team moves toward +z, and both speed up.
		Swipe(true);
		Assert.Equal(2, Hero().transform.position.x);
		Assert.Equal(1, Collector().transform.position.x);
		Assert.True(road.transform.position.z < roadZ && road.velocity > roadSpeed);
		Assert.True(mover.transform.position.z > teamZ && mover.velocity > teamSpeed);

		Until(() => Find("Coin") != null);
		GameObject coin = Find("Coin");
		Assert.InRange(Script<CoinBorn>("CoinBorn").BornIntervalTime, 4.9f, 5);
		// The coin's x is doubled because the collector sits at half the hero's x, as 1 against 2
		// above.
		MoveTo(2 * coin.transform.position.x);
		// The collector is renamed C when it takes the coin, and Money then reads 10.
		Until(() => Collector().name == "C");
		Wait(1f / 30);
		Assert.Null(Find("Coin"));
		Assert.True(Collector().audio.isPlaying);
		Assert.Equal("10", Text("Money"));

		// Passing the wall of the hero's own colour renames the hero 1, scores 1 and replaces the
		// obstacle team with a new one.
		MoveTo(Wall(true).position.x);
		Until(() => Hero().name == "1");
		Wait(1f / 30);
		Assert.Equal("1", Text("Score"));
		Assert.DoesNotContain(team.gameObject, Host.Live());
		Assert.NotEqual(team, Script<ObstBorn>("Obstacle"));

		MoveTo(Wall(false).position.x);
		// The frame that tags the hero Game Over sets the time scale to 0. One frame later the end
		// screen is up and the time scale is 0.1.
		Until(() => Hero().tag == "Game Over");
		Assert.Equal("1", Hero().name);
		Assert.Equal(0, Time.timeScale);
		Wait(1f / 30);
		Assert.Equal("Game Over", Text("PlayerStatus"));
		Assert.Equal("Game Over", Find("Game Over").tag);
		Assert.Equal(0.1f, Time.timeScale);
	}

	[Fact]
	public void ResultsPayTheCoinsSaveTheBestAndLightStarsFromTheirThresholds() {
		Begin("Ingame");
		PlayerPrefs.SetInt("Game Money", 100);
		PlayerPrefs.SetInt("Game Score", 1);
		Crash();
		// The expected numbers follow the lengths of the names. "11" gives score 2, raising the
		// best from 1 to 2. "CCC" pays 3 × 10, taking money from 100 to 130.
		Hero().name = "11";
		Collector().name = "CCC";
		Wait(0.1f);
		Assert.Equal(130, PlayerPrefs.GetInt("Game Money"));
		Assert.Equal(2, PlayerPrefs.GetInt("Game Score"));
		Assert.Equal("SCORE 2", Text("FinalScore"));
		Assert.Equal("BEST 2", Text("FinalBest"));
		GameCounter counter = Script<GameCounter>("Game Over");
		// A score of 2 lights the first two stars and leaves Star3 with no material.
		Assert.Equal(counter.StarMaterial[0], Find("Star1").renderer.sharedMaterial);
		Assert.Equal(counter.StarMaterial[1], Find("Star2").renderer.sharedMaterial);
		Assert.Null(Find("Star3").renderer.sharedMaterial);
	}

	[Fact]
	public void AdsGetTheTargetingAndTheThreeKindsOfAd() {
		AndroidAdMobController ads = SA_Singleton<AndroidAdMobController>.instance;
		// The counts are taken before Begin because the ad controller is a singleton that keeps
		// banners and requests from earlier tests.
		int banners = ads.banners.Count, requests = ads.interstitialRequests;
		Begin("MainMenu");
		Wait(1f / 30);
		Assert.Equal("ca-app-pub-0000000000000000/0000000000", ads.bannersUnitId);
		Assert.Equal("ca-app-pub-0000000000000000/0000000001", ads.interstisialsUnitId);
		Assert.Equal(GoogleGender.Male, ads.gender);
		Assert.Contains("game", ads.keywords);
		Assert.Equal("1989 MARCH 18", ads.birthday);
		Assert.False(ads.childDirected.Value);
		Assert.True(ads.listeners.ContainsKey("on_interstitial_ad_loaded") && ads.listeners.ContainsKey("on_interstitial_ad_opened"));
		// The scene adds exactly two banners, a standard one at the top and a smart banner at the
		// bottom left, plus one interstitial request.
		Assert.Equal(banners + 2, ads.banners.Count);
		Assert.Equal(TextAnchor.UpperCenter, ads.banners[banners].anchor);
		Assert.Equal(GADBannerSize.BANNER, ads.banners[banners].size);
		Assert.Equal(TextAnchor.LowerLeft, ads.banners[banners + 1].anchor);
		Assert.Equal(GADBannerSize.SMART_BANNER, ads.banners[banners + 1].size);
		Assert.Equal(requests + 1, ads.interstitialRequests);
	}
}

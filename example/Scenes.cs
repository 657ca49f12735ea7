// The two scenes that the scripts load, MainMenu and Ingame, built in code from the real scripts of
// src/ with the objects and field values that they use. Materials and textures are blank
// placeholders: a name and a colour, no art.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each scene is built in code when a script loads it by the name registered here.
/// </summary>
public static class Scenes {
	public static void Register() {
		Host.Register("MainMenu", MainMenu);
		Host.Register("Ingame", Ingame);
	}

	static void MainMenu() {
		// Both cameras start off. Splash turns MainCamera on when its countdown ends, and
		// btn_change_hero swaps it for HeroCamera, which faces TapSelect at x -10.
		Camera mainCamera = Make("MainCamera", null, 0, 1, -10).AddComponent<Camera>();
		mainCamera.active = false;
		Camera heroCamera = Make("HeroCamera", null, -10, 1, -10).AddComponent<Camera>();
		heroCamera.active = false;
		GameObject splash = Make("Splash", null, 0, 1, -9);
		Paint(splash, Mat("SplashImage", Color.white));
		Splash splashScript = splash.AddComponent<Splash>();
		// The countdown drops ten units a second, so 20 lasts two seconds.
		splashScript.destroyTime = 20;
		splashScript.MainCAM = mainCamera;

		Transform tapStart = Make("TapStart", null, 0, 0, 0).transform;
		// The tests find the open panels by this tag.
		tapStart.tag = "GUIPanel";
		LoadInGame play = Button<LoadInGame>(tapStart, 0, 0);
		play.ThisText = play.gameObject.AddComponent<TextMesh>();
		play.ThisText.text = "TAP TO START";
		play.transform.localScale = new Vector3(0.3f, 0.06f, 1);
		play.gameObject.AddComponent<ButtonDynamic>();
		Transform tapSelect = Make("TapSelect", null, 0, 0, 0).transform;
		tapSelect.tag = "GUIPanel";
		btn_change_hero changeHero = Button<btn_change_hero>(tapSelect, 0, 1);
		changeHero.thisCamera = mainCamera.transform;
		changeHero.nextCamera = heroCamera.transform;
		Button<SelectHero>(tapSelect, 0, 0);
		btn_moneyInSelect moneyInSelect = Button<btn_moneyInSelect>(tapSelect, 0, -1);

		// Every Back button points at the TapStart and TapSelect originals, which are kept as
		// prefabs below, not at the copies placed in the scene.
		Transform shop = Panel("ShopPanel", tapStart, tapSelect);
		// This is the price of one level. The shop test pays exactly the amount shown in the Cost
		// text.
		Item<BuyAmor>(shop, -1, 30);
		Item<BuyBoots>(shop, -0.5f, 30);
		Item<BuyCoat>(shop, 0, 30);
		Item<BuySword>(shop, 0.5f, 30);
		Transform boosts = Panel("BoostsPanel", tapStart, tapSelect);
		Item<BoostsCloak>(boosts, -1, 10);
		Item<BoostsMagnet>(boosts, -0.5f, 10);
		Item<BoostsShield>(boosts, 0, 10);
		Item<BoostsSlowMo>(boosts, 0.5f, 10);
		Transform upgrades = Panel("UpgradesPanel", tapStart, tapSelect);
		Item<UpgradeCloak>(upgrades, -1, 20);
		Item<UpgradeMagnet>(upgrades, -0.5f, 20);
		Item<UpgradeShield>(upgrades, 0, 20);
		Item<UpgradeSlowMo>(upgrades, 0.5f, 20);
		Transform bank = Panel("BankPanel", tapStart, tapSelect);
		Text("Bank", bank, 0, 1, "BANK");
		moneyInSelect.MyPanel = bank;
		Transform highScore = Panel("HighScore", tapStart, tapSelect);
		TextMesh best = Text("Best", highScore, 0, 1, "BEST");
		best.gameObject.AddComponent<ServerUpdateScore>().userBestScore = best;
		Transform objectives = Panel("ObjPanel", tapStart, tapSelect);
		Text("Objective", objectives, 0, 1, "MEET THE WALL OF YOUR COLOUR");
		Transform settings = Panel("SettingPanel", tapStart, tapSelect);
		// Both settings buttons share this one array. A stored setting of 0 shows SoundOn and a
		// setting of 1 shows SoundOff.
		Texture[] onOff = { new Texture(), new Texture() };
		onOff[0].name = "SoundOff";
		onOff[1].name = "SoundOn";
		Button<MusicSetting>(settings, -1, 0).StatusIMG = onOff;
		Button<SFXSetting>(settings, 0, 0).StatusIMG = onOff;
		Button<ResetPurchase>(settings, 1, 0);
		// All nine are kept as prefabs. Only TapStart and TapSelect are also placed in the scene
		// below.
		foreach (Transform prefab in new[] { tapStart, tapSelect, shop, boosts, upgrades, bank, highScore, objectives, settings }) {
			Host.KeepAsPrefab(prefab.gameObject);
		}

		// This is the top row, one button per panel from x -3 to 3. With no parent these are world
		// positions.
		Button<btn_shop>(null, -3, 3).MyPanel = shop;
		Button<btn_boosts>(null, -2, 3).MyPanel = boosts;
		Button<btn_upgrade_boosts>(null, -1, 3).MyPanel = upgrades;
		btn_money money = Button<btn_money>(null, 0, 3);
		money.MyPanel = bank;
		money.userMoney = Text("Balance", money.transform, 0, 0, "");
		Button<btn_high_core>(null, 1, 3).MyPanel = highScore;
		Button<btn_objective>(null, 2, 3).MyPanel = objectives;
		Button<btn_setting>(null, 3, 3).MyPanel = settings;
		// The placed copies get the prefab names back, which the tests compare.
		Object.Instantiate(tapStart, new Vector3(0, 1.55f, -8.5f), Quaternion.identity).name = "TapStart";
		Object.Instantiate(tapSelect, new Vector3(-10, 0.45f, -8.5f), Quaternion.identity).name = "TapSelect";
		GameObject sound = Make("SoundManager", null, 0, 0, 0);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<SoundManager>();
		dorretix_AdMob ads = Make("dorretix_AdMob", null, 0, 0, 0).AddComponent<dorretix_AdMob>();
		// The three ad kinds are a top banner, a foot banner and an interstitial popup. A test
		// turns two of them off before the first frame.
		ads.isBannerAd = ads.isFootAd = ads.isPopup = true;
	}

	static void Ingame() {
		GameObject road = Make("Road", null, 0, -1, 0);
		Paint(road, Mat("RoadMaterial", new Color(0.5f, 0.5f, 0.5f)));
		road.AddComponent<Road>().velocity = 1;
		Material red = Mat("RedMaterial", new Color(1, 0, 0));
		Material green = Mat("GreenMaterial", new Color(0, 1, 0));
		Material blue = Mat("BlueMaterial", new Color(0, 0, 1));

		// The protagonist's name is its score and the collector's its coins, so both start empty.
		GameObject hero = Make("", null, 0, 0, 5);
		// A crash shows as this tag turning to Game Over, which the tests wait for.
		hero.tag = "Checked";
		Paint(hero, green);
		hero.AddComponent<Collider>();
		hero.AddComponent<UpdateStatus>().GameStatus = Text("PlayerStatus", null, 3, 4, "");
		GameObject collector = Make("", null, 0, 2, 5);
		collector.tag = "Coin";
		collector.AddComponent<Collider>();
		collector.AddComponent<AudioSource>();
		// After a swipe to x 2 the collector stands at 1. This lines the coin points at -1 to 1 up
		// with the walls at -2 to 2.
		collector.AddComponent<CharCtroler>().Protagonist = hero.transform;
		collector.AddComponent<CoinTouch>();

		// The obstacle team: three walls in the lanes, each with two spikes, and an enemy in red.
		GameObject team = Make("Obstacle", null, 0, 0, -5);
		team.AddComponent<Obstacle>().velocity = 4;
		ObstBorn born = team.AddComponent<ObstBorn>();
		// These are two separate lists of the same materials, so changing one leaves the other as
		// built. Index 1 is green, the hero's colour, and the wall given it shows no spikes.
		born.SourceObstColor = new List<Material> { red, green, blue };
		born.RandObstColor = new List<Material> { red, green, blue };
		born.ObstcaleOBJ = new Transform[3];
		// Index 0 is the team itself and 1 to 3 are the walls. All three walls share this one
		// array.
		Transform[] members = { team.transform, null, null, null };
		Material unpainted = Mat("Unpainted", Color.white);
		for (int i = 0; i < 3; i++) {
			GameObject wall = Make("Wall", team.transform, 2 * i - 2, 0, 0);
			// Walls start white, and after the first frames the three show different colours.
			Paint(wall, unpainted);
			wall.AddComponent<Collider>();
			Make("Spike", wall.transform, -0.3f, 0.7f, 0);
			Make("Spike", wall.transform, 0.3f, 0.7f, 0);
			born.ObstcaleOBJ[i] = members[i + 1] = wall.transform;
		}
		for (int i = 0; i < 3; i++) {
			ObstacleColor wallColor = born.ObstcaleOBJ[i].gameObject.AddComponent<ObstacleColor>();
			wallColor.Protagonist = hero.transform;
			wallColor.Obstacle = team.transform;
			wallColor.ObstTeam = members;
		}
		GameObject enemy = Make("Enemy", team.transform, 0, 1.5f, 0);
		Paint(enemy, red);
		enemy.AddComponent<UpadateEnemyRender>().RedMaterial = red;
		// Kept as a prefab so that a fresh team replaces the one the hero passes.
		Host.KeepAsPrefab(team);

		GameObject coin = Make("Coin", null, 0, 0, 0);
		coin.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		Paint(coin, Mat("CoinMaterial", new Color(1, 0.8f, 0)));
		coin.AddComponent<Collider>();
		coin.AddComponent<Coin>().velocity = 3;
		Host.KeepAsPrefab(coin);

		GameObject end = Make("EndPanel", null, 0, 0, 0);
		GameCounter counter = end.AddComponent<GameCounter>();
		// With these thresholds a final score of 2 lights the first two stars.
		counter.onestar = 1;
		counter.twostar = 2;
		counter.threestar = 3;
		counter.StarMaterial = new Material[3];
		counter.Star = new Transform[3];
		for (int i = 0; i < 3; i++) {
			counter.StarMaterial[i] = Mat("StarMaterial" + (i + 1), new Color(1, 0.8f, 0));
			counter.Star[i] = Make("Star" + (i + 1), end.transform, i - 1, 1, 0).transform;
			Paint(counter.Star[i].gameObject, Mat("StarBlank", Color.white));
		}
		counter.TextScore = Text("FinalScore", end.transform, 0, 0.5f, "SCORE");
		counter.BestScore = Text("FinalBest", end.transform, 0, 0, "BEST");
		Button<btn_Menu>(end.transform, -1.5f, -1);
		Button<Game_ReStart>(end.transform, -0.5f, -1);
		Button<btn_NextLevel>(end.transform, 0.5f, -1);
		Button<btn_shareFB>(end.transform, 1.5f, -1);
		Host.KeepAsPrefab(end);

		GameManager manager = Make("GameManager", null, 0, 3, 0).AddComponent<GameManager>();
		manager.Obstacle = team.transform;
		manager.GameStatus = Text("GameStatus", null, -3, 4, "");
		manager.GUIEnd = end.transform;
		CoinBorn coinBorn = Make("CoinBorn", null, 0, 0, 0).AddComponent<CoinBorn>();
		coinBorn.Coin = coin.transform;
		coinBorn.BornIntervalTime = 2;
		coinBorn.CoinBornPoint = new Transform[3];
		// Coin points sit at x -1, 0 and 1, three units ahead of the hero.
		for (int i = 0; i < 3; i++) coinBorn.CoinBornPoint[i] = Make("CoinPoint", coinBorn.transform, i - 1, 2, 8).transform;
		ScoreUpdate score = Make("Score", null, -3, 3, 0).AddComponent<ScoreUpdate>();
		score.Score = score.gameObject.AddComponent<TextMesh>();
		// The score is read from the hero's name and the money from the collector's name.
		score.ScoreString = hero.transform;
		UpdateMoney money = Make("Money", null, 3, 3, 0).AddComponent<UpdateMoney>();
		money.Money = money.gameObject.AddComponent<TextMesh>();
		money.MoneyString = collector.transform;
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z are local to it. With a null parent
	/// they are world coordinates.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z) {
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}

	static Material Mat(string name, Color color) {
		Material material = new Material();
		material.name = name;
		material.color = color;
		return material;
	}

	static void Paint(GameObject obj, Material material) {
		obj.AddComponent<Renderer>().material = material;
	}

	static TextMesh Text(string name, Transform parent, float x, float y, string text) {
		TextMesh mesh = Make(name, parent, x, y, 0).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	// A button: its script on an object named after it, with a white material of its own and a click sound.
	static T Button<T>(Transform parent, float x, float y) where T : MonoBehaviour, new() {
		// Each button gets a material of its own, so turning a pressed button red leaves the
		// others white.
		GameObject obj = Make(typeof(T).Name, parent, x, y, 0);
		Paint(obj, Mat(typeof(T).Name, Color.white));
		obj.AddComponent<AudioSource>();
		return obj.AddComponent<T>();
	}

	// A menu panel with its Back button, which brings TapStart and TapSelect back.
	static Transform Panel(string name, Transform tapStart, Transform tapSelect) {
		Transform panel = Make(name, null, 0, 0, 0).transform;
		btn_Back back = Button<btn_Back>(panel, 0, -1.5f);
		back.MyParent = panel;
		back.MyPanel = tapStart;
		back.MyPanel1 = tapSelect;
		return panel;
	}

	// A shop button with its level and cost texts, which the item scripts name differently.
	static void Item<T>(Transform panel, float y, int cost) where T : MonoBehaviour, new() {
		T item = Button<T>(panel, 0, y);
		// Every public TextMesh field gets a text. The field named CostText gets the Cost text
		// right of the button, and any other field gets the Level text left of it.
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType != typeof(TextMesh)) continue;
			bool isCost = field.Name == "CostText";
			field.SetValue(item, Text(isCost ? "Cost" : "Level", item.transform, isCost ? 1 : -1, 0, ""));
		}
		// Every item script needs a public field named Cost. Otherwise GetField returns null and
		// this call throws.
		typeof(T).GetField("Cost").SetValue(item, cost);
	}
}

// One test a job of the game, through its scripts in the scenes that the example builds, and the rules they rest on.
using System;
using System.Text.RegularExpressions;
using DarkTonic.CoreGameKit;
using UnityEngine;
using Xunit;
using static sceneBuilder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor gives every test an empty engine.
/// The shared static state is also why parallel runs are off.
/// </summary>
public class jobTests
{
	System.IO.StringWriter printed = new System.IO.StringWriter();

	public jobTests()
	{
		Engine.Reset();
		// Debug.Log writes to the console, so log holds everything this test prints.
		Console.SetOut(printed);
	}

	string log { get { return printed.ToString(); } }

	/// <summary>
	/// A zero-second frame runs each new Start once without moving any wait on.
	/// </summary>
	static void started(Action scene)
	{
		scene();
		Engine.Frame(0);
	}

	/// <summary>
	/// The enemy's transform is the sender, so the log reads "Enemy posts" and the name.
	/// </summary>
	static void post(string name)
	{
		NotificationCenter.DefaultCenter.PostNotification(find<Transform>("Enemy"), name);
	}

	[Fact]
	public void introPlaysTheMovieThenLoadsTheMenuAfter429Seconds()
	{
		// After 4.28 s the game is still in scene 0, and 0.02 s more, 4.30 s in all, brings scene
		// 1, which puts the load near 4.29 s.
		started(intro);
		Assert.Contains("Movie DungeonCommandosOpening.mp4 plays full screen on RGBA(0, 0, 0, 1), controls Hidden", log);
		Engine.Frame(4.28f);
		Assert.Equal(0, Engine.scene);
		Engine.Frame(0.02f);
		Assert.Equal(1, Engine.scene);
	}

	/// <summary>
	/// The chosen mode's button is Disabled, with its collider off and its scale tween on; each
	/// other mode is Normal, with its collider on and its tween off.
	/// </summary>
	static void assertChosen(string chosen)
	{
		Assert.Equal(chosen, PlayerPrefs.GetString("GameMode"));
		foreach (string mode in new[] { "Easy", "Normal", "Hard" })
		{
			Assert.Equal(mode == chosen ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal, find<UIButton>(mode).state);
			Assert.Equal(mode != chosen, find<BoxCollider>(mode).enabled);
			Assert.Equal(mode == chosen, find<TweenScale>(mode).enabled);
		}
	}

	[Theory]
	[InlineData(null, "Easy")]
	[InlineData("Easy", "Easy")]
	[InlineData("Normal", "Normal")]
	[InlineData("Hard", "Hard")]
	public void menuStartConnectsAndShowsTheStoredModeOrEasy(string stored, string shown)
	{
		// Null leaves GameMode unset; the menu then shows Easy.
		if (stored != null)
		{
			PlayerPrefs.SetString("GameMode", stored);
		}
		started(menu);
		Assert.Contains("Game service asked to connect", log);
		assertChosen(shown);
	}

	[Fact]
	public void choosingAModeStoresItAndTurnsTheOthersBack()
	{
		started(menu);
		// The order makes each of the six ordered moves between the three modes once, counting the
		// first one from Easy.
		foreach (string mode in new[] { "Hard", "Normal", "Easy", "Normal", "Hard", "Easy" })
		{
			GameObject.Find("MenuController").SendMessage("button" + mode + "Label");
			assertChosen(mode);
		}
	}

	[Theory]
	[InlineData("loadGameSceneShotgun", "Shotgun")]
	[InlineData("loadGameSceneRifle", "Rifle")]
	public void playingStoresTheWeaponThenLoadsTheGameAfter2Seconds(string button, string weapon)
	{
		started(menu);
		// Engine frames give deltaTime unscaled, so 1.9 s leaves scene 0 and 2.1 s brings scene 2
		// whatever the scale. The test then requires the scale to be 1.
		Time.timeScale = 0.5f;
		GameObject.Find("MenuController").SendMessage(button);
		Assert.Equal(weapon, PlayerPrefs.GetString("Weapon"));
		Assert.All(find<UIPanel>("MainMenuPanel").GetComponentsInChildren<BoxCollider>(), collider => Assert.False(collider.enabled));
		Assert.True(find<TweenFill>("LoadingFill").enabled && find<TweenAlpha>("MainMenuPanel").enabled && find<TweenAlpha>("LoadingPanel").enabled);
		Engine.Frame(1.9f);
		// menu() loads no scene, so Engine.scene is still 0 from Reset.
		Assert.Equal(0, Engine.scene);
		Engine.Frame(0.2f);
		Assert.Equal(2, Engine.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void leaderboardIsAskedOfTheGameService()
	{
		menu();
		find<mainMenuController>("MenuController").loadLeaderboardWindow();
		Assert.Contains("Game service asked to show leaderboard Leaderboard", log);
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, false)]
	[InlineData(RuntimePlatform.Android, true)]
	public void exitButtonIsHiddenOnIPhoneOnlyAndQuits(RuntimePlatform platform, bool shown)
	{
		Application.platform = platform;
		GameObject exit = make("ExitButton");
		exit.AddComponent<exitButton>();
		Engine.Frame(0);
		// Only iPhone hides the button. OnClick still reaches it because the stub's SendMessage
		// ignores activeSelf.
		Assert.Equal(shown, exit.activeSelf);
		exit.SendMessage("OnClick");
		Assert.Contains("Application quits", log);
	}

	[Theory]
	[InlineData(false, 0.3f)]
	[InlineData(true, 0.7f)]
	public void sensitivityIsTheStoredOneOrTheDefaultAndFollowsTheSlider(bool stored, float start)
	{
		// Nothing stored gives 0.3, and the value shown is stored under rotation either way.
		if (stored)
		{
			PlayerPrefs.SetFloat("rotation", 0.7f);
		}
		started(menu);
		vp_UITouchLook look = find<vp_UITouchLook>("TouchLook");
		UISlider slider = find<UISlider>("SensitivitySlider");
		Assert.Equal(new Vector2 { x = start, y = start }, look.RotationSensitivity);
		Assert.Equal(start, slider.value);
		Assert.Equal(start, PlayerPrefs.GetFloat("rotation"));
		// The slider value alone does not move the touch look; changeRotationValue copies it to
		// both axes and stores it.
		slider.value = 0.5f;
		find<setJoystickSensitivity>("SensitivitySlider").changeRotationValue();
		Assert.Equal(new Vector2 { x = 0.5f, y = 0.5f }, look.RotationSensitivity);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("rotation"));
	}

	[Theory]
	[InlineData(null, "AmmoPickup")]
	[InlineData("Shotgun", "ShotgunAmmo")]
	[InlineData("Rifle", "RifleAmmo")]
	public void deadEnemyDropsHealthAmmoAndEffects(string weapon, string ammo)
	{
		if (weapon != null)
		{
			PlayerPrefs.SetString("Weapon", weapon);
		}
		started(game);
		vp_FPPlayerEventHandler player = find<vp_FPPlayerEventHandler>("Player");
		// Low health and a moved player show that the drop restores health to 1 and puts the ammo
		// at the player's spot, (5, 0, 6).
		player.Health = 0.2f;
		player.transform.position = new Vector3(5, 0, 6);
		find<deadItemSpawner>("Enemy").spawnItems();
		Assert.Contains("Enemy posts gotHealthSpriteAnimate", log);
		Assert.Equal(1, player.Health);
		Assert.Contains("HUD: Picked up some Health!", log);
		Assert.Equal(player.transform.position, GameObject.Find(ammo + "(Clone)").transform.position);
		Assert.Contains("HUD: Picked up some Ammo!", log);
		Assert.Contains("Enemy posts playDeadSfx", log);
		Assert.Equal(find<Transform>("Enemy"), GameObject.Find("BloodSplash(Clone)").transform.parent);
	}

	[Theory]
	[InlineData(0, false, false, false)]
	[InlineData(3, true, false, false)]
	[InlineData(7, false, true, false)]
	[InlineData(13, false, false, true)]
	[InlineData(21, true, true, false)]
	public void killStreaksPostTheirRewards(int killed, bool ohYeah, bool airAttack, bool turret)
	{
		started(game);
		// Set directly so the drop sees exactly this count. The 21 case shows the oh-yeah and
		// air-attack rewards can post together while the turret does not.
		WorldVariableTracker.GetWorldVariable("KilledEnemy").CurrentIntValue = killed;
		find<deadItemSpawner>("Enemy").spawnItems();
		Assert.Equal(ohYeah, log.Contains("posts playOhYeahSfx"));
		Assert.Equal(airAttack, log.Contains("posts activateAirAttackButton"));
		Assert.Equal(turret, log.Contains("posts activateTurretAttackButton"));
	}

	[Fact]
	public void ohYeahPlaysOnItsNotification()
	{
		started(game);
		post("playOhYeahSfx");
		Assert.Equal("OhYeah", find<AudioSource>("OhYeahPlayer").clip.name);
		Assert.Contains("Sound: OhYeah", log);
	}

	[Fact]
	public void healthSpriteShowsAndPlaysOnItsNotification()
	{
		started(game);
		post("gotHealthSpriteAnimate");
		Assert.True(find<UISprite>("HealthSprite").enabled);
		Assert.Contains("HealthSprite: tween plays", log);
	}

	[Fact]
	public void damageEarnsExperienceShownInGreen()
	{
		started(game);
		WorldVariableTracker.GetWorldVariable("Experience Points").CurrentIntValue = 100;
		find<hudTextHelper>("Enemy").ShowDamageOnHud(2.5f);
		// The regex takes the number between + and $ in the green HUD text shown for 1 s. The
		// reward is random, between 17 and 229 times the damage.
		float reward = float.Parse(Regex.Match(log, @"HUD text \+(\S+) \$ in RGBA\(0\.2, 1, 0, 1\) for 1 s").Groups[1].Value);
		Assert.InRange(reward / 2.5f, 17, 229);
		// Math.Round rounds halves to even, as the stub's RoundToInt does, so a reward of 42.5
		// adds 42 on both sides.
		Assert.Equal(100 + (int)Math.Round(reward), WorldVariableTracker.GetWorldVariable("Experience Points").CurrentIntValue);
	}

	[Theory]
	[InlineData("Player", -9)]
	[InlineData("Enemy", 1)]
	public void lavaHurtsOnlyThePlayer(string walker, float health)
	{
		started(game);
		GameObject.Find("Lava").SendMessage("OnTriggerEnter", find<BoxCollider>(walker));
		// Lava deals the player 10 damage, taking health from 1 to -9, and leaves health at 1 when
		// the enemy enters.
		Assert.Equal(health, find<vp_FPPlayerEventHandler>("Player").Health);
		Assert.Equal(walker == "Player", log.Contains("Lava posts playNeedAMedic"));
	}

	[Fact]
	public void airAttackButtonActivatesThenStrikes()
	{
		started(game);
		post("activateAirAttackButton");
		Assert.Contains("AirAttackButton: tween plays", log);
		GameObject.Find("AirAttackButton").SendMessage("OnClick");
		Assert.Contains("Camera shakes 3, sound: BombExplosion", log);
		Assert.Contains("AirAttackButton: tween rewinds", log);
		Assert.Contains("AirAttackButton posts doAirAttack", log);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	public void turretCountsDownThenGoesToItsWavesPositions(int wave)
	{
		started(game);
		LevelController.levelWaveNumber = wave;
		GameObject button = GameObject.Find("TurretButton");
		UILabel label = find<UILabel>("TurretTimeLabel");
		post("activateTurretAttackButton");
		Assert.Contains("TurretButton: tween plays", log);
		// At 2.5 s into the countdown the label shows 7 and a click places nothing; by 23 s it
		// shows 0 and a click places the turret.
		Engine.Frame(2.5f);
		Assert.Equal("7", label.text);
		button.SendMessage("OnClick");
		Assert.DoesNotContain("Sound: TurretPut", log);
		Engine.Frame(20);
		Engine.Frame(0.5f);
		Assert.Equal("0", label.text);
		button.SendMessage("OnClick");
		Assert.Contains("Sound: TurretPut", log);
		Assert.Contains("TurretButton: tween rewinds", log);
		Assert.Contains("TurretTimeGui: tween plays", log);
		Transform turret = GameObject.Find("Turret(Clone)").transform;
		Transform place = GameObject.Find("Wave" + (wave + 1) + "TurretPosition").transform;
		Assert.Equal(place.position, turret.position);
		Assert.Equal(place.rotation, turret.rotation);
		Assert.Equal(GameObject.Find("Wave" + (wave + 1) + "PlayerPosition").transform.position, find<Transform>("Player").position);
		// 4 s after placing, the label shows 6, and TurretTimeGui rewinds between 9.9 and 10.1 s
		// after placing.
		Engine.Frame(4);
		Assert.Equal("6", label.text);
		Engine.Frame(5.9f);
		Assert.DoesNotContain("TurretTimeGui: tween rewinds", log);
		Engine.Frame(0.2f);
		Assert.Contains("TurretTimeGui: tween rewinds", log);
	}

	[Fact]
	public void removalDestroysAfterItsLifeTimeUnlessDisabledFirst()
	{
		GameObject shell = make("Shell");
		// AddComponent on an active object sends OnEnable at once. So the shell is made inactive
		// first, and LifeTime is set before activation sends OnEnable.
		shell.SetActive(false);
		shell.AddComponent<myVpRemoval>().LifeTime = 0.05f;
		shell.SetActive(true);
		GameObject casing = make("Casing");
		casing.AddComponent<myVpRemoval>();
		// At 0.09 s the 0.05 s shell is still there; at 0.11 s it is gone.
		Engine.Frame(0.09f);
		Assert.NotNull(GameObject.Find("Shell"));
		// Disabled at 0.09 s, the casing is still found after 1.11 s in all once it is re-enabled,
		// as disabling stops its removal.
		casing.SetActive(false);
		Engine.Frame(0.02f);
		Assert.Null(GameObject.Find("Shell"));
		Engine.Frame(1);
		// Find skips inactive objects, so re-enabling comes before the check.
		casing.SetActive(true);
		Assert.NotNull(GameObject.Find("Casing"));
	}

	[Fact]
	public void spawnedEnemyGetsLightingThenDissolvesAndUndissolves()
	{
		started(game);
		GameObject enemy = GameObject.Find("Enemy");
		enemy.SendMessage("OnSpawned");
		Assert.Equal(enemy.transform, GameObject.Find("LightingEffect(Clone)").transform.parent);
		find<dissolveHelper>("Enemy").Dissolve();
		Assert.Contains("Enemy dissolves over 3 s", log);
		find<dissolveHelper>("Enemy").Undissolve();
		Assert.Contains("Enemy undissolves over 0 s", log);
	}
}

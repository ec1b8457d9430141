// Builds each scene's objects as the Unity scene would, with the components and inspector fields it gives them.
using DarkTonic.CoreGameKit;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Objects made here live until Engine.Reset. Building a scene twice makes duplicates, and find
/// returns the first one made.
/// </summary>
public static class sceneBuilder
{
	public static GameObject make(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent == null ? null : parent.transform;
		return obj;
	}

	/// <summary>
	/// Throws a NullReferenceException when no active object has the name, and gives null when that
	/// object lacks a T.
	/// </summary>
	public static T find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static AudioClip clip(string name)
	{
		// A clip carries only a name, which the stubs print when it plays.
		return new AudioClip { name = name };
	}

	static T tween<T>(GameObject obj) where T : UITweener, new()
	{
		T tweener = obj.AddComponent<T>();
		// Tweens start disabled because UITweener.Play enables them, so the tests read enabled as
		// has played.
		tweener.enabled = false;
		return tweener;
	}

	/// <summary>
	/// The collider and scale tween sit on the button's own object, where find looks them up by the
	/// button's name.
	/// </summary>
	static UIButton button(string name, GameObject panel)
	{
		GameObject obj = make(name, panel);
		obj.AddComponent<BoxCollider>();
		tween<TweenScale>(obj);
		return obj.AddComponent<UIButton>();
	}

	public static void intro()
	{
		make("Intro").AddComponent<playVideo>();
	}

	public static void menu()
	{
		GameObject main = make("MainMenuPanel");
		GameObject loading = make("LoadingPanel");
		GameObject fill = make("LoadingFill", loading);
		tween<TweenAlpha>(main);
		tween<TweenAlpha>(loading);
		tween<TweenFill>(fill);
		mainMenuController menu = make("MenuController").AddComponent<mainMenuController>();
		menu.MainMenuPanel = main.AddComponent<UIPanel>();
		menu.LoadingPanel = loading.AddComponent<UIPanel>();
		menu.loadingFillSprite = fill.AddComponent<UISprite>();
		// The buttons sit under MainMenuPanel, so its GetComponentsInChildren finds exactly their
		// three colliders.
		menu.easyLabel = button("Easy", main);
		menu.normalLabel = button("Normal", main);
		menu.hardLabel = button("Hard", main);
		GameObject slider = make("SensitivitySlider", main);
		slider.AddComponent<UISlider>();
		slider.AddComponent<setJoystickSensitivity>().myTouchLook = make("TouchLook").AddComponent<vp_UITouchLook>();
	}

	public static void game()
	{
		GameObject player = make("Player");
		// Only the player gets a tag; the enemy keeps Untagged.
		player.tag = "Player";
		player.transform.position = new Vector3(1, 0, 2);
		player.AddComponent<vp_FPPlayerEventHandler>();
		player.AddComponent<BoxCollider>();
		make("FPSCamera", player).AddComponent<vp_FPCamera>();
		// WorldVariableTracker finds a variable by its object's name, so these names are the
		// variable names.
		make("KilledEnemy").AddComponent<InGameWorldVariable>();
		make("Experience Points").AddComponent<InGameWorldVariable>();
		make("hudTextObj").AddComponent<HUDText>();
		GameObject ohYeah = make("OhYeahPlayer");
		ohYeah.AddComponent<AudioSource>();
		ohYeah.AddComponent<audioFxPlayerOhYeah>().ohYeahSfx = clip("OhYeah");
		GameObject healthSprite = make("HealthSprite");
		healthSprite.AddComponent<UISprite>().enabled = false;
		healthSprite.AddComponent<DOTweenAnimation>();
		healthSprite.AddComponent<gotHealthSpriteHelper>();
		GameObject airButton = make("AirAttackButton");
		airButton.AddComponent<DOTweenAnimation>();
		airButton.AddComponent<startAirAttackButton>().bombExplosionSfx = clip("BombExplosion");
		GameObject turretButton = make("TurretButton");
		turretButton.AddComponent<DOTweenAnimation>();
		startTurretAttackButton turret = turretButton.AddComponent<startTurretAttackButton>();
		turret.turretPutSfx = clip("TurretPut");
		turret.turretGameObj = make("Turret");
		turret.turretTimeLabel = make("TurretTimeLabel").AddComponent<UILabel>();
		turret.turretTimeGuiObj = make("TurretTimeGui");
		turret.turretTimeGuiObj.AddComponent<DOTweenAnimation>();
		// Wave w gets a turret spot at (w, 0, 10), turned by y = w/10, and a player spot at (w, 0,
		// 8). For wave 4 that is (4, 0, 10) with y 0.4, and (4, 0, 8).
		for (int wave = 1; wave <= 8; wave++)
		{
			GameObject turretPosition = make("Wave" + wave + "TurretPosition");
			turretPosition.transform.position = new Vector3(wave, 0, 10);
			turretPosition.transform.rotation = new Quaternion { y = wave / 10f, w = 1 };
			GameObject playerPosition = make("Wave" + wave + "PlayerPosition");
			playerPosition.transform.position = new Vector3(wave, 0, 8);
			// GetField finds only public fields and gives null for a missing name, on which
			// SetValue throws. All eight are needed because the turret test uses levelWaveNumber 0
			// to 7 and expects that number plus one.
			typeof(startTurretAttackButton).GetField("wave" + wave + "TurretPosition").SetValue(turret, turretPosition);
			typeof(startTurretAttackButton).GetField("wave" + wave + "TurretPlayerPosition").SetValue(turret, playerPosition);
		}
		GameObject lava = make("Lava");
		lava.AddComponent<BoxCollider>();
		lava.AddComponent<lavDetectorDeadEffect>();
		GameObject enemy = make("Enemy");
		enemy.AddComponent<BoxCollider>();
		deadItemSpawner spawner = enemy.AddComponent<deadItemSpawner>();
		// With no stored weapon AmmoPickup drops; Shotgun and Rifle each pick their own ammo, per
		// the tests.
		spawner.spawnObjs = new[] { make("HealthPickup"), make("AmmoPickup") };
		spawner.spawnChangableAmmoObjs = new[] { make("RifleAmmo"), make("ShotgunAmmo") };
		spawner.deadSfx = clip("EnemyDead");
		spawner.deadVfxs = new[] { make("BloodSplash") };
		enemy.AddComponent<hudTextHelper>();
		dissolveHelper dissolve = enemy.AddComponent<dissolveHelper>();
		// The dissolve component sits on the enemy itself, so its log lines read Enemy.
		dissolve.myCustomDissolve = enemy.AddComponent<CustomDissolve>();
		// Cloned under the enemy when it receives OnSpawned.
		dissolve.lightingEffect = make("LightingEffect");
	}
}

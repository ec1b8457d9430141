// Does Unity's part: builds each scene, runs its frames and sends the messages that Unity, NGUI and the pool send.
using DarkTonic.CoreGameKit;
using UnityEngine;
using static sceneBuilder;

// Runs 0.1 s frames; the 0.001 margin absorbs float drift, so frames(10) gives 100 frames and
// frames(10.05) gives 101.
void frames(float seconds)
{
	for (float left = seconds; left > 0.001f; left -= 0.1f)
	{
		Engine.Frame(0.1f);
	}
}

// Never returns if no scene load changes Engine.scene.
void framesUntilScene(int scene)
{
	float seconds = 0;
	for (; Engine.scene != scene; seconds += 0.1f)
	{
		Engine.Frame(0.1f);
	}
	Debug.Log("after " + seconds.ToString("0.0") + " s, time scale " + Time.timeScale);
}

// With no stored prefs the menu shows Easy and sensitivity 0.3, and the Android platform keeps the
// exit button shown.
Engine.Reset();
Debug.Log("== Scene 0: intro");
intro();
Engine.Frame(0);
framesUntilScene(1);

Debug.Log("== Scene 1: main menu");
menu();
// One frame runs the menu's Start.
frames(0.1f);
mainMenuController menuController = find<mainMenuController>("MenuController");
Debug.Log("-- Hard chosen");
// Hard turns Disabled, with its collider off and its scale tween on; the other two go back to
// Normal.
menuController.buttonHardLabel();
foreach (string mode in new[] { "Easy", "Normal", "Hard" })
{
	Debug.Log(mode + ": " + find<UIButton>(mode).state + ", collider " + find<BoxCollider>(mode).enabled + ", scale tween " + find<TweenScale>(mode).enabled);
}
menuController.loadLeaderboardWindow();
Debug.Log("-- Sensitivity slider moved to 0.6");
find<UISlider>("SensitivitySlider").value = 0.6f;
// Setting the slider alone changes nothing; this call copies 0.6 into both touch-look axes.
find<setJoystickSensitivity>("SensitivitySlider").changeRotationValue();
Vector2 sensitivity = find<vp_UITouchLook>("TouchLook").RotationSensitivity;
Debug.Log("Touch look sensitivity " + sensitivity.x + ", " + sensitivity.y);
Debug.Log("-- Play with the shotgun");
menuController.loadGameSceneShotgun();
Debug.Log("Main panel colliders on: " + System.Array.FindAll(find<UIPanel>("MainMenuPanel").GetComponentsInChildren<BoxCollider>(), c => c.enabled).Length);
framesUntilScene(2);

Debug.Log("== Scene 2: the game");
game();
frames(0.1f);
InGameWorldVariable killed = WorldVariableTracker.GetWorldVariable("KilledEnemy");
// The count rises before each drop, so kill 3 posts the oh-yeah sound, kill 7 the air attack and
// kill 13 the turret.
for (int kill = 1; kill <= 13; kill++)
{
	Debug.Log("-- Kill " + kill);
	killed.SetIntValueIfAllowed(killed.CurrentIntValue + 1);
	find<deadItemSpawner>("Enemy").spawnItems();
}
Debug.Log("Health sprite shown: " + find<UISprite>("HealthSprite").enabled);
Debug.Log("Shotgun ammo at " + GameObject.Find("ShotgunAmmo(Clone)").transform.position + ", effect under " + GameObject.Find("BloodSplash(Clone)").transform.parent.name);
Debug.Log("-- Damage reward for 2.5 damage");
find<hudTextHelper>("Enemy").ShowDamageOnHud(2.5f);
Debug.Log("-- The player walks into the lava");
// The player's health goes from 1 to -9.
GameObject.Find("Lava").SendMessage("OnTriggerEnter", find<BoxCollider>("Player"));
Debug.Log("-- The enemy walks into the lava");
GameObject.Find("Lava").SendMessage("OnTriggerEnter", find<BoxCollider>("Enemy"));
Debug.Log("-- Air attack clicked");
GameObject.Find("AirAttackButton").SendMessage("OnClick");
Debug.Log("-- Turret clicked, " + find<UILabel>("TurretTimeLabel").text + " s left");
// Per the turret test, a click before the countdown reaches 0 places nothing.
GameObject.Find("TurretButton").SendMessage("OnClick");
frames(10);
// Wave 3 sends the turret to Wave4TurretPosition, (4, 0, 10), and the player to (4, 0, 8).
LevelController.levelWaveNumber = 3;
Debug.Log("-- Turret clicked in wave 3, " + find<UILabel>("TurretTimeLabel").text + " s left");
GameObject.Find("TurretButton").SendMessage("OnClick");
Debug.Log("Turret at " + GameObject.Find("Turret(Clone)").transform.position);
// These 101 frames, 10.1 s in all, pass the 10 s after which TurretTimeGui rewinds.
frames(10.05f);
Debug.Log("-- Two objects to remove after 1 s, the second disabled after 0.5 s");
make("Shell").AddComponent<myVpRemoval>();
GameObject kept = make("Casing");
kept.AddComponent<myVpRemoval>();
frames(0.5f);
kept.SetActive(false);
frames(1);
// Find skips inactive objects, so Casing is re-enabled first.
kept.SetActive(true);
// Shell has run 1.5 s and is gone; Casing, disabled at 0.5 s, survives.
Debug.Log("Shell there: " + (GameObject.Find("Shell") != null) + ", Casing there: " + (GameObject.Find("Casing") != null));
Debug.Log("-- The enemy is spawned, dissolved and undissolved");
GameObject.Find("Enemy").SendMessage("OnSpawned");
find<dissolveHelper>("Enemy").Dissolve();
find<dissolveHelper>("Enemy").Undissolve();
Debug.Log("-- Exit button");
GameObject exit = make("ExitButton");
exit.AddComponent<exitButton>();
frames(0.1f);
exit.SendMessage("OnClick");

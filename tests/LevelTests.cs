/*
 * Runs the game's second level on the test engine and checks its timer, rocket soldier, enemy,
 * guiding arrow, level sound, rotor and cameras. The constructor loads the level and keeps the
 * soldier, and Scene's constructor has already reset the shared flags. Each test then advances
 * simulated time with Host.Run, sets input or static game flags, and reads back transforms,
 * animations, drawn items and the engine log.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : Scene {

	readonly GameObject soldier;

	public LevelTests () {
		Host.Level(2);
		soldier = GameObject.Find("Marine_Troop_RocketGun");
	}

	/// <summary>
	/// Passes when the yaw of the line from one transform to the other is within two degrees of the
	/// first transform's own yaw.
	/// </summary>
	static void AssertFaces (Transform from, Transform to) {
		Assert.InRange(Quaternion.LookRotation(to.position - from.position).eulerAngles.y - from.eulerAngles.y, -2f, 2f);
	}

	/// <summary>Degrees that an object turned about its x axis in one frame.</summary>
	static double Pitched (Transform turned) {
		// Forward is read before the frame so it can be compared with the forward after it.
		Vector3 before = turned.forward;
		Host.Run(Host.FrameTime);
		// For unit forwards turned about x, the x part of their cross product is the sine of the
		// turn; Abs drops its sign and Asin with 180/π gives degrees.
		return Math.Asin(Math.Abs(before.y * turned.forward.z - before.z * turned.forward.y)) * 180 / Math.PI;
	}

	[Fact]
	public void TimerCountsDownTheLevelsTime () {
		// After 5.5 seconds the GUIText and the drawn label must agree; the label pads minutes to
		// two digits.
		Host.Run(5.5f);
		Assert.Equal("2:54", GameObject.Find("Timer").GetComponent<GUIText>().text);
		Assert.Contains("texture clock (648, 0, 160, 34)", Engine.Drawn);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("label 02:54 "));
	}

	[Fact]
	public void TimerTextStopsBelowZero () {
		// Level 5 is run for 60.5 seconds, and its text must hold at zero rather than go negative.
		Host.Level(5);
		Host.Run(60.5f);
		Assert.Equal("0:00", GameObject.Find("Timer").GetComponent<GUIText>().text);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("label 00:00 "));
	}

	[Fact]
	public void PlayerWalksInTheCamerasDirection () {
		Transform player = GameObject.Find("Player").transform;
		// Yaw 90 faces +x, so one second of full forward input must move the player 6 units along
		// x and none along z.
		player.eulerAngles = new Vector3(0f, 90f, 0f);
		Engine.SetAxis("Vertical", 1f);
		Host.Run(1f);
		Assert.Equal(6f, player.position.x, 3);
		Assert.Equal(0f, player.position.z, 3);
	}

	[Fact]
	public void SoldierTurnsToThePlayerAndRunsAtHim () {
		// The soldier starts turned away, so facing the player after one second proves it turned.
		soldier.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Host.Run(1f);
		AssertFaces(soldier.transform, GameObject.Find("Player").transform);
		Assert.InRange(soldier.transform.position.magnitude, 21f, 23f);
		Assert.True(soldier.animation.IsPlaying("MRG_Run"));
		Host.Run(1f);
		// By two seconds exactly one footstep has been logged.
		Assert.Equal(1, Count("sound footstep"));
		Host.Run(2f);
		Transform player = GameObject.Find("Player").transform;
		// The player is moved far off, and one more second must close the gap by at least 6 units.
		player.position = new Vector3(0f, 0f, -40f);
		float distance = Vector3.Distance(soldier.transform.position, player.position);
		Host.Run(1f);
		Assert.InRange(Vector3.Distance(soldier.transform.position, player.position), 0f, distance - 6f);
	}

	[Fact]
	public void SoldierInRangeFiresEveryTenSeconds () {
		RocketSoldierAI ai = soldier.GetComponent<RocketSoldierAI>();
		// By 3.5 seconds the first rocket exists; in the next half second it moves 20 units toward
		// −z (40 a second) and rises 3.5.
		Host.Run(3.5f);
		Transform rocket = GameObject.Find("Rocket(Clone)").transform;
		Vector3 start = rocket.position;
		Host.Run(0.5f);
		Assert.Equal(-20f, rocket.position.z - start.z, 1);
		Assert.Equal(3.5f, rocket.position.y - start.y, 1);
		Assert.Equal(0f, ai.localSpeed);
		Assert.True(soldier.animation.IsPlaying("MRG_Fire"));
		// Five seconds later the rocket is gone, and at 14 seconds two rockets have been made, one
		// per ten seconds.
		Host.Run(5f);
		Assert.False(GameObject.Find("Rocket(Clone)"));
		Host.Run(5f);
		Assert.Equal(2, Count("print Inside rocket instantiate"));
		ai.ZombieHitPlayer();
		// ZombieHitPlayer ends the log with one of two attack sounds.
		Assert.Matches("^sound attack [12]$", Engine.Log[^1]);
		ai.DeathCall();
		Assert.False(soldier.active);
	}

	[Fact]
	public void ADyingSoldierFiresNothing () {
		Host.Run(3.5f);
		// Playing the dying animation after the first rocket must stop any further rocket over the
		// next ten seconds.
		soldier.animation.Play("MRG_Daying_squat");
		Host.Run(10f);
		Assert.Equal(1, Count("print Inside rocket instantiate"));
		Assert.False(RocketSoldierAI.isRocketFire);
	}

	[Fact]
	public void RotateTowardPointTurnsAtMostTwoRadiansASecond () {
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(10f, 0f, 0f);
		GameObject turned = new GameObject("Turned");
		// A 0.25-second frame at a two-radian-a-second cap allows 0.5 radians, about 28.65
		// degrees, well short of the 90 needed to face the target.
		Engine.Frame(0.25f);
		RotatetowardsTarget.rotateTowardPoint(target, turned);
		Assert.Equal(0.5 * 180 / Math.PI, turned.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ArrowKeepsItsOffsetAndTurnsToTheNextTargetWhenOneIsDestroyed () {
		Transform arrow = GameObject.Find("Arrow").transform;
		// The arrow must sit at the player's position plus a fixed offset, here (2.702301, 1.5,
		// 2.342173).
		GameObject.Find("Player").transform.position = new Vector3(5f, 0f, 3f);
		Host.Run(4f);
		Assert.Equal(new Vector3(5f + 2.702301f, 1.5f, 3f + 2.342173f), arrow.position);
		AssertFaces(arrow, soldier.transform);
		// Once the soldier is destroyed, the arrow has two seconds to turn to the other enemy.
		UnityEngine.Object.Destroy(soldier);
		Host.Run(2f);
		AssertFaces(arrow, GameObject.Find("cloud_charfinal").transform);
	}

	[Fact]
	public void EnemyReactsToThePlayersAttackAndToGameOver () {
		GameObject enemy = GameObject.Find("cloud_charfinal");
		Host.Run(Host.FrameTime);
		Assert.True(enemy.animation.IsPlaying("idle"));
		enemy.animation.Play("walk");
		// Holding Fire1 stops the walk and moves the enemy toward +z at 6 units a second, so 6 ×
		// FrameTime in one frame.
		Engine.SetButton("Fire1", true);
		float z = enemy.transform.position.z;
		Host.Run(Host.FrameTime);
		Assert.False(enemy.animation.IsPlaying("walk"));
		Assert.Equal(6f * Host.FrameTime, enemy.transform.position.z - z, 4);
		// Game over must return the enemy to idle and freeze its rigidbody.
		GameOver.gameOver = true;
		Host.Run(Host.FrameTime);
		Assert.True(enemy.animation.IsPlaying("idle"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, enemy.rigidbody.constraints);
	}

	[Fact]
	public void LevelSoundPlaysTheDesertEveryEightSecondsAndTheGunEveryFour () {
		Engine.SetButton("Fire1", true);
		// Over 8.5 seconds the counts fit the desert at 0 and 8 seconds and the gun at 0, 4 and 8.
		Host.Run(8.5f);
		Assert.Equal(2, Count("sound desert"));
		Assert.Equal(3, Count("sound gun"));
	}

	[Fact]
	public void LevelSoundIsDisabledOnPauseGameOverOrLevelComplete () {
		AudioSource source = GameObject.Find("Level Sound").audio;
		GamePlay.isPause = true;
		Host.Run(Host.FrameTime);
		Assert.False(source.enabled);
		GamePlay.isPause = false;
		Host.Run(Host.FrameTime);
		Assert.True(source.enabled);
		GamePlay.isGameOver = true;
		Host.Run(Host.FrameTime);
		Assert.False(source.enabled);
		GamePlay.isPause = GamePlay.isGameOver = false;
		// With the level complete, nine seconds log only one desert sound, so the eight-second
		// replay does not happen.
		enimieslength.complete = true;
		Host.Run(9f);
		Assert.False(source.enabled);
		Assert.Equal(1, Count("sound desert"));
	}

	[Fact]
	public void RotorEasesTowardAThousandDegreesASecondAndHaltsOnPause () {
		Transform rotor = GameObject.Find("Helicopter Rotor").transform;
		// In the first frame the rotor turns at 4 degrees a second; after 30 seconds it is between
		// 95% and 100% of 1000.
		Assert.Equal(4 * Host.FrameTime, Pitched(rotor), 3);
		Host.Run(30f);
		Assert.InRange(Pitched(rotor), 0.95 * 1000 * Host.FrameTime, 1000 * Host.FrameTime);
		GamePlay.isPause = true;
		// With the pause set, the next frame turns the rotor not at all.
		Assert.Equal(0, Pitched(rotor));
	}

	[Fact]
	public void AnyKeySwitchesFromThePatrolCameraToThePlayersCameras () {
		Host.Run(Host.FrameTime);
		Assert.True(GameObject.Find("Patrol Camera"));
		Assert.False(GameObject.Find("Main Camera"));
		Assert.True(CameraStatus.isReadarActive);
		// Space stands for any key; one frame later the player's two cameras replace the patrol
		// camera and the crosshair replaces the radar.
		Engine.PressKey(KeyCode.Space);
		Host.Run(Host.FrameTime);
		Assert.False(GameObject.Find("Patrol Camera"));
		Assert.True(GameObject.Find("Main Camera") && GameObject.Find("Gun View Camera"));
		Assert.True(CameraStatus.isCrosshair);
		Assert.False(CameraStatus.isReadarActive);
	}
}

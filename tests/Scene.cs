using UnityEngine;
using Xunit;

// The engine's state is static, as the game's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine, with the game's shared flags as a new run has them.</summary>
public abstract class Scene {

	protected Scene () {
		Engine.Reset();
		MenuManager.isQuit = MenuManager.enterStore = CameraStatus.isCrosshair = false;
		GamePlay.isPause = GamePlay.isGameOver = GameOver.gameOver = enimieslength.complete = false;
	}

	protected static void Tap (float x, float y) {
		Engine.Tap(x, y);
		Host.Run(Host.FrameTime);
	}

	protected static void Escape () {
		Engine.PressKey(KeyCode.Escape);
		Host.Run(Host.FrameTime);
	}

	protected static int Count (string entry) {
		return Engine.Log.FindAll(e => e == entry).Count;
	}
}

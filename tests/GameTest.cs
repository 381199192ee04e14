using System;
using System.IO;
using PreviewLabs;
using UnityEngine;
using Xunit;

// The game keeps its state in statics (saved values, events, the frame loop), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets the example's scene, not yet started, and a saved-values file of its own.
public abstract class GameTest : IDisposable
{
	protected static readonly Vector3 ShopShown = new Vector3(7000, 1, -7), OldShopShown = new Vector3(0, 1, -7), Hidden = new Vector3(0, -500, -7);
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	protected Scene scene;

	protected GameTest()
	{
		Application.quit = false;
		PlayerPrefs.filePath = prefs;
		scene = new Scene();
	}

	// Starts the scene with that much saved gold, past the shop's first run.
	protected void StartWithGold(int money)
	{
		PlayerPrefs.SetInt("already", 1);
		PlayerPrefs.SetInt("money", money);
		scene.Frame();
	}

	// The game starts again and reads its saved values back from the file.
	protected void Restart()
	{
		PlayerPrefs.filePath = prefs;
		scene = new Scene();
		scene.Frame();
	}

	protected static UIButton Button(object behaviour, string field) => (UIButton)behaviour.GetType().GetField(field).GetValue(behaviour);

	protected static Transform Table(object behaviour, int n) => (Transform)behaviour.GetType().GetField("table" + n).GetValue(behaviour);

	protected static void Near(Vector3 expected, Vector3 actual) => Assert.True(expected == actual, expected + " != " + actual);

	public void Dispose()
	{
		Engine.Clear();
		File.Delete(prefs);
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the scripts as the host would. One class, since the stand-in's scene, Screen and Time are shared;
/// each test starts from an empty scene and reads what the stand-in writes to the console.
/// </summary>
public class ScriptTests
{
	private	StringWriter	console = new StringWriter();

	public ScriptTests()
	{
		foreach (string tag in new string[]{"Untagged", "Center_Field", "Player", "Enimies", "Finish"})
			foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
				UnityEngine.Object.DestroyImmediate(go);
		Console.SetOut(console);
		Screen.width = 1024;
		Screen.height = 720;
	}

	private string[] Lines()
	{
		string[] lines = console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		console.GetStringBuilder().Clear();
		return lines;
	}

	private static void Place(string tag, float x, float z)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0, z);
	}

	/// <summary>
	/// A radar with a center, a finish flag, a player and an enemy around it.
	/// </summary>
	private static Radar NewRadar()
	{
		Place("Center_Field", 0, 0);
		Place("Finish", 10, 0);
		Place("Player", 0, 20);
		Place("Enimies", -5, 0);
		Radar radar = new GameObject("Radar", typeof(Radar)).GetComponent<Radar>();
		radar.blip = new Texture { name = "blip" };
		radar.blipChasing = new Texture { name = "blipChasing" };
		radar.FinalFlag = new Texture { name = "FinalFlag" };
		radar.radarBG = new Texture { name = "radarBG", width = 256 };
		return radar;
	}

	private string[] Draw(Radar radar)
	{
		radar.Start();
		Lines();
		radar.OnGUI();
		return Lines();
	}

	[Fact]
	public void RadarDrawsBackgroundFlagAndBlips()
	{
		// 1024 × 720: map 108 pixels square, centered bottom left at (54, 666), mapScale 1.
		// Flag 10 along x: angle -360, offset (10, 0). Player 20 along z: angle -270, offset (0, 20).
		// Enemy -5 along x: angle -180, offset (-5, 0).
		Assert.Equal(new string[]{
			"radarBG (-54.00, 663.84, 216.00, 18.00)",
			"FinalFlag (46.00, 644.00, 21.60, 21.60)",
			"blip (26.00, 662.00, 10.80, 10.80)",
			"blipChasing (46.00, 667.00, 10.80, 10.80)"}, Draw(NewRadar()));
	}

	[Fact]
	public void RadarScaleLocationAndAxis()
	{
		Radar radar = NewRadar();
		Screen.width = 500;
		radar.ConstantmapScale = 0.25f;
		radar.Start();
		Assert.Equal(0.85, radar.mapScale, 5);

		Screen.width = 1024;
		radar.radarLocation = radarLocationValues.topRight;
		Assert.Equal("radarBG (862.00, 51.84, 216.00, 18.00)", Draw(radar)[0]);

		radar.radarLocation = radarLocationValues.custom;
		radar.mapCenterCustom = new Vector2(300, 200);
		Assert.Equal("radarBG (192.00, 197.84, 216.00, 18.00)", Draw(radar)[0]);

		// With the z axis the player 20 along z is at angle -90, offset (0, -20); mapScale is 1.25.
		radar.radarLocation = radarLocationValues.bottomLeft;
		radar.Constanszxis = false;
		Assert.Equal("blip (71.00, 662.00, 10.80, 10.80)", Draw(radar)[2]);
	}

	[Fact]
	public void ShowFpsWaitsForTheIntervalAndRebuildsItsDisplay()
	{
		ShowFps fps = new GameObject("Fps", typeof(ShowFps)).GetComponent<ShowFps>();
		Time.realtimeSinceStartup = 0;
		fps.Start();
		Time.realtimeSinceStartup = 1;
		fps.Update();
		Assert.Empty(Lines());
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "FPS Display");

		Time.realtimeSinceStartup = 1.5f;
		fps.Update();
		Assert.Equal(new string[]{"750.0ms 1.33FPS"}, Lines());
		fps.OnDisable();
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "FPS Display");

		Time.realtimeSinceStartup = 3;
		fps.Update();
		Assert.Equal(new string[]{"1500.0ms 0.67FPS"}, Lines());
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "FPS Display");
	}

	[Fact]
	public void ScrollUVOffsetIsTimeTimesSpeed()
	{
		GameObject go = new GameObject("Water", typeof(Renderer), typeof(ScrollUV));
		go.GetComponent<ScrollUV>().scrollSpeed_X = 0.25f;
		Time.time = 2;
		go.GetComponent<ScrollUV>().Update();
		Assert.Equal(new Vector2(0.5f, 1f), go.GetComponent<Renderer>().material.mainTextureOffset);
	}

	[Fact]
	public void SpinRotatorAddsDegreesEachFrame()
	{
		SpinRotator spinner = new GameObject("Spinner", typeof(SpinRotator)).GetComponent<SpinRotator>();
		spinner.mySpeed = new Vector3(10, 20, 30);
		for (int frame = 0; frame < 3; frame++)
			spinner.Update();
		Assert.Equal(new Vector3(30, 60, 90), spinner.transform.eulerAngles);
	}
}

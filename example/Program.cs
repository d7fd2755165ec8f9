/*
 * Builds a scene of tagged marker objects and several scripted components, starts three of them,
 * then steps a shared clock through 90 frames at 1/60 second, updating the fps counter, spinner
 * and scroller each frame. Afterwards the radar draws once, the fps counter is disabled, and the
 * spinner's angles and water offset are printed.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the host's part that Unity would: builds a scene from the scripts through the stand-in, then runs
/// 90 frames at 60 a second.
/// </summary>
public class Program
{
	public static void Main()
	{
		Screen.width = 1024;
		Screen.height = 720;
		Place("Center_Field", 0, 0);
		Place("Player", 0, 20);
		Place("Player", 15, 0);
		Place("Enimies", -10, 0);
		Place("Finish", 0, -30);

		Radar radar = new GameObject("Radar", typeof(Radar)).GetComponent<Radar>();
		radar.blip = new Texture { name = "blip" };
		radar.blipChasing = new Texture { name = "blipChasing" };
		radar.FinalFlag = new Texture { name = "FinalFlag" };
		radar.radarBG = new Texture { name = "radarBG", width = 256 };
		ShowFps fps = new GameObject("Fps", typeof(ShowFps)).GetComponent<ShowFps>();
		SpinRotator spinner = new GameObject("Spinner", typeof(SpinRotator)).GetComponent<SpinRotator>();
		spinner.mySpeed = new Vector3(0, 5, 0);
		// The Renderer gives the water a material whose texture offset is printed at the end.
		ScrollUV scroller = new GameObject("Water", typeof(Renderer), typeof(ScrollUV)).GetComponent<ScrollUV>();
		PlantAnimation plant = new GameObject("Plant", typeof(PlantAnimation)).GetComponent<PlantAnimation>();

		radar.Start();
		fps.Start();
		plant.Start();
		for (int frame = 1; frame <= 90; frame++)
		{
			// Both clocks get the same value, so frame 30 reads 0.5 seconds and the last frame
			// 1.5.
			Time.time = Time.realtimeSinceStartup = frame / 60f;
			fps.Update();
			spinner.Update();
			scroller.Update();
		}
		radar.OnGUI();
		fps.OnDisable();

		Console.WriteLine("Spinner eulerAngles " + spinner.transform.eulerAngles);
		Console.WriteLine("Water texture offset " + scroller.GetComponent<Renderer>().material.mainTextureOffset);
	}

	/// <summary>
	/// The object's name and tag are both the given tag, placed at height 0.
	/// </summary>
	private static void Place(string tag, float x, float z)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0, z);
	}
}

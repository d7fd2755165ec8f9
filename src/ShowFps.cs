/*
 * Shows a frame-rate readout. Update counts frames, and once more than updateInterval seconds of
 * real time have passed, it writes the average milliseconds per frame and frames per second into a
 * hidden GUIText. That GUIText is created on first use, and OnDisable destroys it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
[ExecuteInEditMode]
public class ShowFps : MonoBehaviour
{
	private	GUIText	gui;
	private	float	updateInterval = 1f;
	private double	lastInterval;
	private int		frames = 0;
	
	public virtual void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	public virtual void OnDisable()
	{
		if(gui != null)
			UnityEngine.Object.DestroyImmediate(gui.gameObject);
	}
	
	public virtual void Update()
	{
		frames++;
		float time = Time.realtimeSinceStartup;
		if(time > lastInterval + updateInterval)
		{
			if(gui == null)
			{
				GameObject go = new GameObject("FPS Display", typeof(GUIText));
				go.hideFlags = HideFlags.HideAndDontSave;
				go.transform.position = new Vector3(0, 0, 0);
				gui = go.GetComponent<GUIText>();
				gui.pixelOffset = new Vector2(5, 300);
			}
			
			// For example, 60 frames over 1.0 second gives 60.00FPS and 16.7ms.
			float fps = (float)(frames / (time - lastInterval));
			float ms = 1000.0f / Mathf.Max(fps, 0.00001f);
			gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
			frames = 0;
			lastInterval = time;
		}
	}
}

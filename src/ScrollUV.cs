/*
 * Scrolls the main texture offset linearly with game time; at 4 seconds and speed 0.5 the offset
 * is (2, 2).
 */
using System;
using UnityEngine;

[System.Serializable]
public class ScrollUV : MonoBehaviour
{
	public float	scrollSpeed_X = 0.5f;
	public float	scrollSpeed_Y = 0.5f;
	
	public virtual void Update()
	{
		float x = Time.time * scrollSpeed_X;
		float y = Time.time * scrollSpeed_Y;
		
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x, y);
	}
}

/*
 * Holds a plant object reference and a speed value; Start is empty.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class PlantAnimation : MonoBehaviour
{
	public	GameObject	plant001;
	public	float	animation_speed = 1.01f;
	
	public virtual void Start()
	{
		
	}
}

/*
 * Rotates the object by mySpeed degrees each frame, around its local axes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpinRotator : MonoBehaviour
{
	public	Vector3	mySpeed = new Vector3(0, 0, 0);
	
	public virtual void Update()
	{
		transform.Rotate(mySpeed);
	}
}

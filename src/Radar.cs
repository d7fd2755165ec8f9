/*
 * Draws a screen-space radar with Unity's immediate-mode GUI. Start sizes and places the square
 * map from the screen dimensions and recomputes mapScale. Each OnGUI then draws a background
 * strip, a flag blip for the "Finish" object and a blip for every object tagged "Player" or
 * "Enimies", positioned relative to the "Center_Field" object. Both blip methods keep their
 * intermediate values in shared public fields, so those fields hold only the last blip's numbers.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
[ExecuteInEditMode]
public class Radar : MonoBehaviour
{
	public	Texture		blip;
	public	Texture		blipChasing;
	public	Texture		FinalFlag;
	public	Texture		radarBG;
	public	Transform	centerObject;
	public	float		mapScale = 0.3f;
	public	float		ConstantmapScale;
	public	int			mapSizePercent = 15;
	public	bool		checkAIscript = true;
	public	bool		Constanszxis = true;
	public	string		enemyTag = "Enemy";
	public	float	BlipOffsetX, BlipOffsetY, DeltaX, DeltaZ, Ratio;
	public	Vector3	extPos, centerPos;
	public	float	deltay, dist;
	public	radarLocationValues radarLocation = radarLocationValues.bottomLeft;
	private float mapWidthNew;
	private float mapWidth;
	private float mapHeight;
	private	Vector2	mapCenter;
	public	Vector2 mapCenterCustom;

	public virtual void Start()
	{
		// The screen size is read only here, so a later resize does not move or resize the radar.
		setMapLocation();
		Ratio = Screen.width / 1024.0f;
		Debug.Log("Ratio******//////****"+Ratio);
		Debug.Log("Ratio******//////****"+Screen.width);
		Debug.Log("Ratio******//////****"+Screen.height);
			Debug.Log("radarBG.width******//////****"+radarBG.width);
		
		// For example, a 768-pixel-wide screen gives Ratio 0.75 and mapScale 0.75 +
		// ConstantmapScale, while at 480 pixels Ratio is about 0.47, so the 0.6 floor applies;
		// either way any inspector mapScale is replaced.
		if(Ratio >= 0.5f)
			mapScale = Ratio+ConstantmapScale;
		else
			mapScale = 0.6f+ConstantmapScale;
			
	}
	
	public virtual void OnGUI()
	{

		// This runs on every GUI pass, and both blip methods read centerObject, so an object
		// tagged "Center_Field" must exist.
		centerObject=GameObject.FindGameObjectWithTag("Center_Field").transform;
		BlipOffsetX = centerObject.transform.position.x *mapScale;	 
		BlipOffsetY = centerObject.transform.position.z *mapScale;
		// With mapHeight 90 the strip is 180 wide and 15 tall, reaching mapWidth either side of
		// mapCenter.x.
		GUI.DrawTexture( new Rect(mapCenter.x-mapWidth ,  mapCenter.y-mapHeight/50,mapWidth*2, mapHeight/6), radarBG);
		DrawBlipsForEnemies();
	}
	
	public virtual void drawBlip(object gos, object aTexture)
	{
		
		if(gos == null)
			return;
		if(!(gos is GameObject))
			gos = RuntimeServices.Coerce(gos, typeof(GameObject));
		GameObject go = (GameObject)gos;
		centerPos = centerObject.position;
		extPos = go.transform.position;
		dist = Vector3.Distance(centerPos, extPos);
		DeltaX = centerPos.x - extPos.x;
		DeltaZ = centerPos.z - extPos.z;
		// Atan2 with a zero second argument gives 90, -90 or 0 degrees depending on the sign of
		// the first argument, so only that sign picks the direction; for example DeltaX 10 with
		// yaw 0 gives deltay -180 and cosine -1, placing the blip dist*mapScale below mapCenter.
		if(Constanszxis == true)
			deltay = Mathf.Atan2(DeltaX, 0) * Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;
		else
			deltay = Mathf.Atan2(0, DeltaZ) * Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;
		// The full 3D distance between the two positions, not DeltaX alone, sets how far the blip
		// sits from the centre.
		BlipOffsetX = dist * (Mathf.Cos(deltay * Mathf.Deg2Rad));
		BlipOffsetY = dist * (Mathf.Sin(deltay * Mathf.Deg2Rad));
		BlipOffsetX = BlipOffsetX * mapScale;
		BlipOffsetY = BlipOffsetY * mapScale;
		
		// The X offset moves the blip vertically and the Y offset horizontally; the icon box is a
		// tenth of the map, nudged 8 left and 4 up.
		Rect r = new Rect(mapCenter.x - BlipOffsetY - 8, mapCenter.y - BlipOffsetX - 4, mapWidth/10, mapHeight/10);
		if(!(aTexture is Texture))
			aTexture = RuntimeServices.Coerce(aTexture, typeof(Texture));
		GUI.DrawTexture(r, (Texture)aTexture);
	}
	
	public virtual void DrawBlipsForEnemies()
	{
		GameObject[] enemies = null;
		// The flag is drawn first so the other blips render over it; if no "Finish" object exists
		// the lookup yields null and drawFlagBlip returns early.
		drawFlagBlip(GameObject.FindGameObjectWithTag("Finish"),FinalFlag);
	
		enemies = GameObject.FindGameObjectsWithTag("Player");
		foreach (GameObject enemy in enemies)
		{
			drawBlip(enemy, blip);
		}
		
		enemies = GameObject.FindGameObjectsWithTag("Enimies");
		foreach (GameObject enemy in enemies)
		{
			drawBlip(enemy, blipChasing);
		}

	}
	
	public virtual void setMapLocation()
	{
		Debug.Log("1////***********"+Screen.height);
		Debug.Log("2////***********"+Screen.height*mapSizePercent);

		// A 600-pixel-tall screen at 15 percent gives 90; mapWidth copies it, so the map is
		// square.
		mapHeight = (Screen.height * mapSizePercent) / 100f;
		
		Debug.Log("3////***********"+mapHeight);
		Debug.Log("4////***********"+mapSizePercent);
		Debug.Log("4////***********"+mapScale);

		mapWidth = mapHeight;	
		if (radarLocation == radarLocationValues.topLeft)
			mapCenter = new Vector2(mapWidth/2, mapHeight/2);
		
		else if (radarLocation == radarLocationValues.topCenter)
			mapCenter = new Vector2(Screen.width/2, mapHeight/2);
		
		else if (radarLocation == radarLocationValues.topRight)
			mapCenter = new Vector2(Screen.width-mapWidth/2, mapHeight/2);
		
		else if (radarLocation == radarLocationValues.middleLeft)
			mapCenter = new Vector2(mapWidth/2, Screen.height/2);
		
		else if (radarLocation == radarLocationValues.middleCenter)
			mapCenter = new Vector2(Screen.width/2, Screen.height/2);
		
		else if (radarLocation == radarLocationValues.middleRight)
			mapCenter = new Vector2(Screen.width-mapWidth/2, Screen.height/2);
		
		else if (radarLocation == radarLocationValues.bottomLeft)
			mapCenter = new Vector2(mapWidth/2, Screen.height-mapHeight/2);
		
		else if (radarLocation == radarLocationValues.bottomCenter)
			mapCenter = new Vector2(Screen.width/2, Screen.height-mapHeight/2);
		
		else if (radarLocation == radarLocationValues.bottomRight)
			mapCenter = new Vector2(Screen.width-mapWidth/2, Screen.height-mapHeight/2);
		
		else if (radarLocation == radarLocationValues.custom)
			mapCenter = mapCenterCustom;
	}
	
	/// <summary>
	/// Placement matches drawBlip, but the icon box is a fifth of the map and is shifted 12 pixels
	/// up instead of 4.
	/// </summary>
	public virtual void drawFlagBlip(object gos, object aTexture)
	{		
		if(gos == null)
			return;
		if(!(gos is GameObject))
			gos = RuntimeServices.Coerce(gos, typeof(GameObject));
		GameObject go = (GameObject)gos;
		centerPos = centerObject.position;
		extPos = go.transform.position;
		dist = Vector3.Distance(centerPos, extPos);
		DeltaX = centerPos.x - extPos.x;
		DeltaZ = centerPos.z - extPos.z;
		if(Constanszxis == true)
			deltay = Mathf.Atan2(DeltaX, 0) * Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;
		else
			deltay = Mathf.Atan2(0, DeltaZ) * Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;
		BlipOffsetX = dist * (Mathf.Cos(deltay * Mathf.Deg2Rad));
		BlipOffsetY = dist * (Mathf.Sin(deltay * Mathf.Deg2Rad));
		BlipOffsetX = BlipOffsetX * mapScale;
		BlipOffsetY = BlipOffsetY * mapScale;
		
		Rect r = new Rect(mapCenter.x - BlipOffsetY -8, mapCenter.y - BlipOffsetX -12, mapWidth/5, mapHeight/5);
		if(!(aTexture is Texture))
			aTexture = RuntimeServices.Coerce(aTexture, typeof(Texture));
		GUI.DrawTexture(r, (Texture)aTexture);
	}
}
[System.Serializable]
public enum radarLocationValues
{
	topLeft,
	topCenter,
	topRight,
	middleLeft,
	middleCenter,
	middleRight,
	bottomLeft,
	bottomCenter,
	bottomRight,
	custom
}

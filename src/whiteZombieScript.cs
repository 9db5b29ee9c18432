/*
 * Moves this sprite from the right screen edge back to the left and counts each pass in a counter
 * shared by all instances. Passes double the camera's addZombieScript multiplier and recolor the
 * sprite and the GUI labels, green at ×2 and dark red at ×4.
 */
using UnityEngine;

[System.Serializable]
public class whiteZombieScript : MonoBehaviour
{
	public tk2dSpriteAnimator whiteZombieAnimatedSprite;
	private tk2dSprite sprite;
	private float screenBeginingX = 8.3f;//if its bigger than it , we have come across a line which we have to change color of !
	[System.NonSerialized]
	static public int numberOfTurnsCounter = 0;
	public Rect tempRect = new Rect(0,0,0,0);
	public GUISkin skin;
	
	/// <summary>
	/// Holds how far this script has raised the camera's multiplier (1, 2 or 4), so a zero count
	/// can divide it back out in one step.
	/// </summary>
	public int passageMultiplier = 1;
	
	public void Start ()
	{
		whiteZombieAnimatedSprite = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
		whiteZombieAnimatedSprite.Play("whiteZombie");
	}
	
	public void Update ()
	{
		// Crossing x = 8.3 puts the sprite at x = -8.3 and counts one pass.
		if(!(transform.position.x <= screenBeginingX)) 
		{
			Vector3 position = transform.position;
			position.x = -screenBeginingX;
			transform.position = position;
			numberOfTurnsCounter++;
			
			if(numberOfTurnsCounter == 1)// turning point !
			{
				passageMultiplier = 2;
				((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier =  ((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier * 2;
			}
			
			// Second doubling: from a base of 1, the multiplier is 2 after pass 1 and 4 after pass
			// 3, which matches passageMultiplier.
			if(numberOfTurnsCounter == 3)// turning point !
			{
				passageMultiplier = 4;
				((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier =  ((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier * 2;
			}
		}
		
		// Runs every frame while the count is zero; with passageMultiplier at 1, the division
		// leaves the multiplier unchanged.
		if(numberOfTurnsCounter == 0)// back to normal !!
		{
			sprite.color = new Color32(255,255,255,255);
			((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier = ((addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript))).multiplier / passageMultiplier;
			passageMultiplier = 1;
		}
		
		
		if(numberOfTurnsCounter >= 1 && numberOfTurnsCounter < 3)
			sprite.color = new Color32(141,198,63,255);
		
		if(numberOfTurnsCounter >= 3)
			sprite.color = new Color32(128,0,0,255);
	}
	
	public void OnGUI()
	{
		GUI.depth = 1;
		GUI.skin = skin;
		
		if(numberOfTurnsCounter >= 1 && numberOfTurnsCounter < 3)
		{
			GUI.color = new Color32(141,198,63,255);
			GUI.Label(new Rect(20, 520, 300, 200),"X2 MULTIPLIER");
			GUI.Label(new Rect(710, 520, 300, 200),"X2 MULTIPLIER");
		}
		
		if(numberOfTurnsCounter >= 3)
		{
			GUI.color = new Color32(128,0,0,255);
			GUI.Label(new Rect(20, 520, 300, 200),"X4 MULTIPLIER");
			GUI.Label(new Rect(710, 520, 300, 200),"X4 MULTIPLIER");
		}
	}
	
	/// <summary>
	/// Caches the tk2dSprite that Update recolors; sprite stays unset until this method is called.
	/// </summary>
	public void Main ()
	{
		sprite = (tk2dSprite)GetComponent(typeof(tk2dSprite));
	}
}

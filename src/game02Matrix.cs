/*
 * Shows an end-of-game message whose top text blinks green by toggling its alpha, with a white
 * restart hint drawn below it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class game02Matrix : MonoBehaviour {
	public GUIStyle myStyle;
	public Color greenColor = new Color32(0,255,0,255);
	/// <summary>
	/// Endless coroutine that keeps the text opaque for 0 to 0.4 seconds, then transparent for 0 to
	/// 0.3 seconds, with both waits picked at random each cycle.
	/// </summary>
	public IEnumerator  Start (){ while ( true ) {
		greenColor = new Color32(0,255,0,255);
		yield return new WaitForSeconds(Random.Range(0.0f,0.4f));
		greenColor = new Color32(0,255,0,0);
		yield return new WaitForSeconds(Random.Range(0.0f,0.3f));
	}}
	public void  OnGUI (){
		myStyle.normal.textColor = greenColor;
		GUI.Label(new Rect(0,0,960,540),"YOU HAVE REACHED THE LIMIT OF THE GAME !\n\n I CALL YOU NEO NOW !",myStyle);
		myStyle.normal.textColor = Color.white;
		GUI.Label(new Rect(0,300,960,540),"To Restart game , clear your cookies !",myStyle);
	}
}

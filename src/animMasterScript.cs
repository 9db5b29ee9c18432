/*
 * Plays the "clipMaster" clip on this object's tk2dSpriteAnimator when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class animMasterScript : MonoBehaviour {
	public tk2dSpriteAnimator masterAnimatedSprite;
	public void  Start (){
		masterAnimatedSprite = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
		masterAnimatedSprite.Play("clipMaster");
	}
}

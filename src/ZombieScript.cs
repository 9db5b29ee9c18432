/*
 * Moves a zombie sprite at one unit per second in a random direction fixed in Start. It mirrors
 * the sprite when that direction points left. It destroys itself once it leaves the ±8.5 by ±5.5
 * area.
 */
using UnityEngine;

[System.Serializable]
public class ZombieScript : MonoBehaviour
{
  public tk2dSpriteAnimator ZombieAnimatedSprite;
  private tk2dSprite sprite;
  public float xTranslate;
  public float yTranslate;

  public virtual void Start()
  {
    this.ZombieAnimatedSprite = (tk2dSpriteAnimator) this.GetComponent(typeof (tk2dSpriteAnimator));
    this.ZombieAnimatedSprite.Play("Zombie");
    this.xTranslate = Random.Range(-1f, 1.01f);
    this.yTranslate = Random.Range(-1f, 1.01f);
    // A heading of exactly zero or more keeps the default facing.
    if (this.xTranslate >= 0.0f)
      return;
    Vector3 localScale = this.transform.localScale;
    localScale.x = -1f;
    this.transform.localScale = localScale;
  }

  public virtual void Update()
  {
    this.transform.Translate(new Vector3(this.xTranslate, this.yTranslate, 0.0f).normalized * Time.deltaTime);
    // Returns while the position is strictly inside the box; touching any edge destroys the
    // object.
    if (this.transform.position.x < 8.5f && this.transform.position.x > -8.5f && this.transform.position.y < 5.5f && this.transform.position.y > -5.5f)
      return;
    Object.Destroy(this.gameObject);
  }

  public virtual void Main()
  {
    this.sprite = (tk2dSprite) this.GetComponent(typeof (tk2dSprite));
  }
}

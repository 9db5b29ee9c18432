/*
 * Drives one human sprite that wanders until clicked and is then turned into a zombie. Before a
 * click, Update steers along a random walk held in xTranslateBis and yTranslateBis at two units
 * per second. After a click, WhatYouDo clears boolTemp, so Update moves it at one unit per second
 * along the direction picked in Start. Leaving the ±8.5 by ±5.5 area runs mort, which destroys it.
 * A converted human first waits nine seconds and divides the camera's addZombieScript multiplier
 * by ten, undoing the tenfold rise from the click. OnGUI draws a multiplier banner while
 * booleanSurHuman is set.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class HumanScript : MonoBehaviour
{
  public GUISkin skin;
  public Texture2D texture;
  public tk2dSpriteAnimator HumanAnimatedSprite;
  private tk2dSprite sprite;
  /// <summary>
  /// Fixed heading picked once in Start, used after conversion; only its direction matters because
  /// it is normalized.
  /// </summary>
  public float xTranslate;
  public float yTranslate;
  /// <summary>
  /// Random-walk accumulators that Translate changes every frame and that steer the human before
  /// conversion.
  /// </summary>
  public float xTranslateBis;
  public float yTranslateBis;
  public GameObject lastHumanClicked;
  /// <summary>
  /// True until WhatYouDo runs; selects which heading Update uses and whether a click raises the
  /// multiplier.
  /// </summary>
  public bool boolTemp;
  public int randomMusic;
  public AudioClip audioBegining;
  public AudioClip audioDead01;
  public AudioClip audioDead02;
  public AudioClip audioDead03;
  public AudioClip audioDead04;
  public AudioClip audioDead05;
  public AudioClip audioDead06;
  public AudioClip audioDead07;
  public AudioClip audioDead08;
  public AudioClip audioDead09;
  public AudioClip audioDead10;
  public AudioClip audioDead11;
  public bool boolSound;
  /// <summary>
  /// Click gate: set to 1 only after Start's one-second wait, and set to 0 after the first handled
  /// click, so later clicks are ignored.
  /// </summary>
  public int compteur;
  /// <summary>
  /// Marks a converted human, so OnGUI shows the banner and mort restores the multiplier.
  /// </summary>
  public bool booleanSurHuman;

  public HumanScript()
  {
    this.boolTemp = true;
    this.boolSound = true;
  }

  public virtual IEnumerator Start()
  {
    this.HumanAnimatedSprite = (tk2dSpriteAnimator) this.GetComponent(typeof (tk2dSpriteAnimator));
    this.HumanAnimatedSprite.Play("Human");
    this.xTranslate = Random.Range(-1f, 1.01f);
    this.yTranslate = Random.Range(-1f, 1.01f);
    // Mirrors the sprite by setting scale x to -1 when the heading points left.
    if (this.xTranslate < 0.0f)
    {
      Vector3 localScale = this.transform.localScale;
      localScale.x = -1f;
      this.transform.localScale = localScale;
    }
    this.boolTemp = true;
    // The opening clip is queued 0.3 s ahead; after one second ChooseSound swaps in a death clip
    // for the click.
    this.audio.clip = this.audioBegining;
    this.audio.PlayDelayed(0.3f);
    yield return new WaitForSeconds(1f);
    this.ChooseSound();
    this.compteur = 1;
  }

  public virtual void Update()
  {
    this.Translate();
    if (this.boolTemp)
    {
      // Scale x follows the sign of the current walk heading; at exactly zero the previous facing
      // is kept.
      if (this.xTranslateBis < 0.0f)
      {
        Vector3 localScale = this.transform.localScale;
        localScale.x = -1f;
        this.transform.localScale = localScale;
      }
      if (this.xTranslateBis > 0.0f)
      {
        Vector3 localScale = this.transform.localScale;
        localScale.x = 1f;
        this.transform.localScale = localScale;
      }
      this.transform.Translate(new Vector3(this.xTranslateBis, this.yTranslateBis, 0.0f).normalized * 2f * Time.deltaTime);
    }
    else if (!this.boolTemp)
    {
      if (this.xTranslate < 0.0f)
      {
        Vector3 localScale = this.transform.localScale;
        localScale.x = -1f;
        this.transform.localScale = localScale;
      }
      if (this.xTranslate > 0.0f)
      {
        Vector3 localScale = this.transform.localScale;
        localScale.x = 1f;
        this.transform.localScale = localScale;
      }
      this.transform.Translate(new Vector3(this.xTranslate, this.yTranslate, 0.0f).normalized * Time.deltaTime);
    }
    Vector3 position = this.transform.position;
    // Depth is pinned to -0.5 every frame, whatever the movement did.
    position.z = -0.5f;
    this.transform.position = position;
    // Reaching 8.5 or 5.5 in magnitude on either axis starts mort; this check runs again on each
    // frame while the human is outside.
    if (this.transform.position.x >= 8.5f || this.transform.position.x <= -8.5f || this.transform.position.y >= 5.5f || this.transform.position.y <= -5.5f)
      this.StartCoroutine(this.mort());
    if (this.compteur != 1 || !Input.GetMouseButtonDown(0))
      return;
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    RaycastHit hit;
    // Only a hit within 20000 units on a collider named "HumanAnimatedSprite(Clone)" is handled.
    if (!Physics.Raycast(ray, out hit, 20000f) || !(hit.collider.name == "HumanAnimatedSprite(Clone)"))
      return;
    this.StartCoroutine(this.WhatYouDo(hit));
    // boolSound and compteur are both cleared together here, so the death clip plays once.
    if (!this.boolSound)
      return;
    this.audio.Play();
    this.boolSound = false;
    this.compteur = 0;
  }

  public virtual IEnumerator mort()
  {
    // A converted human leaves the multiplier raised for nine more seconds before it is divided
    // back by ten.
    if (this.booleanSurHuman)
    {
      yield return new WaitForSeconds(9f);
      ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier /= 10;
      this.booleanSurHuman = false;
      Object.Destroy(this.gameObject);
    }
    if (!this.booleanSurHuman)
      Object.Destroy(this.gameObject);
  }

  public virtual void Translate()
  {
    // Each frame adds a value in [-1, 1.01] to each axis, so the heading drifts instead of
    // jumping.
    this.xTranslateBis += Random.Range(-1f, 1.01f);
    this.yTranslateBis += Random.Range(-1f, 1.01f);
  }

  public virtual void ChooseSound()
  {
    // The integer overload excludes its maximum, giving 0 to 10; for example 4 selects
    // audioDead05. The chosen clip replaces the opening clip on the same AudioSource.
    this.randomMusic = Random.Range(0, 11);
    if (this.randomMusic == 0)
      this.audio.clip = this.audioDead01;
    else if (this.randomMusic == 1)
      this.audio.clip = this.audioDead02;
    else if (this.randomMusic == 2)
      this.audio.clip = this.audioDead03;
    else if (this.randomMusic == 3)
      this.audio.clip = this.audioDead04;
    else if (this.randomMusic == 4)
      this.audio.clip = this.audioDead05;
    else if (this.randomMusic == 5)
      this.audio.clip = this.audioDead06;
    else if (this.randomMusic == 6)
      this.audio.clip = this.audioDead07;
    else if (this.randomMusic == 7)
      this.audio.clip = this.audioDead08;
    else if (this.randomMusic == 8)
      this.audio.clip = this.audioDead09;
    else if (this.randomMusic == 9)
      this.audio.clip = this.audioDead10;
    else if (this.randomMusic == 10)
      this.audio.clip = this.audioDead11;
  }

  public virtual IEnumerator WhatYouDo(RaycastHit _hit)
  {
    // Only the first conversion raises the multiplier, for example from 1 to 10; clearing boolTemp
    // afterwards blocks a second rise.
    if (this.boolTemp)
    {
      ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier *= 10;
      this.booleanSurHuman = true;
      this.HumanAnimatedSprite.Play("HumanZombie");
      yield return new WaitForSeconds(0.5f);
      this.HumanAnimatedSprite.Play("HumanZombieAfter");
    }
    this.boolTemp = false;
  }

  public virtual void OnGUI()
  {
    GUI.depth = 0;
    GUI.skin = this.skin;
    if (!this.booleanSurHuman)
      return;
    GUI.color = ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).colorToChange;
    // Banner strip 960 by 100 at y 500, tinted with the camera script's colorToChange.
    GUI.DrawTexture(new Rect(0.0f, 500f, 960f, 100f), this.texture);
    GUI.color = new Color32(0, 0, 0, 255);
    // Text is black by default but turns white when the banner colour is pure black, so it stays
    // readable.
    if (((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).colorToChange == new Color32(0, 0, 0, 255))
      GUI.color = new Color32(255, 255, 255, 255);
    // Nine identical labels form a grid: x at 20, 360 and 690, and y at 512, 540 and 568.
    GUI.Label(new Rect(20f, 512f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(20f, 540f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(20f, 568f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(690f, 512f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(690f, 540f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(690f, 568f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(360f, 512f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(360f, 540f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
    GUI.Label(new Rect(360f, 568f, 300f, 200f), "X" + ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier + " MULTIPLIER");
  }

  public virtual void Main()
  {
    this.sprite = (tk2dSprite) this.GetComponent(typeof (tk2dSprite));
  }
}

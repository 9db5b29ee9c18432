using System.Collections;
using UnityEngine;

[System.Serializable]
public class HumanScript : MonoBehaviour
{
  public GUISkin skin;
  public Texture2D texture;
  public tk2dSpriteAnimator HumanAnimatedSprite;
  private tk2dSprite sprite;
  public float xTranslate;
  public float yTranslate;
  public float xTranslateBis;
  public float yTranslateBis;
  public GameObject lastHumanClicked;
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
  public int compteur;
  public bool booleanSurHuman;

  public HumanScript()
  {
    this.boolTemp = true;
    this.boolSound = true;
  }

  public virtual IEnumerator Start()
  {
    this.HumanAnimatedSprite = (tk2dSpriteAnimator) ((Component) this).GetComponent(typeof (tk2dSpriteAnimator));
    this.HumanAnimatedSprite.Play("Human");
    // Upper bound 1.01 makes 1 reachable; a negative x means the sprite starts facing left.
    this.xTranslate = Random.Range(-1f, 1.01f);
    this.yTranslate = Random.Range(-1f, 1.01f);
    if ((double) this.xTranslate < 0.0)
    {
      int x = -1;
      Vector3 localScale = ((Component) this).transform.localScale;
      float num = (float) x;
      localScale.x = num;
      ((Component) this).transform.localScale = localScale;
    }
    // Wander mode until clicked; WhatYouDo clears this and switches to the straight-line drift.
    this.boolTemp = true;
    ((Component) this).audio.clip = this.audioBegining;
    ((Component) this).audio.PlayDelayed(0.3f);
    // Clicks are ignored until compteur is set below, so the first second only plays the intro
    // clip.
    yield return (object) new WaitForSeconds(1f);
    // Replaces the intro clip so the later click plays a death sound.
    this.ChooseSound();
    this.compteur = 1;
  }

  public virtual void Update()
  {
    bool flag = true;
    this.Translate();
    if (this.boolTemp == flag)
    {
      // Facing follows the accumulated random walk; a value of exactly 0 keeps the current facing.
      if ((double) this.xTranslateBis < 0.0)
      {
        int x = -1;
        Vector3 localScale = ((Component) this).transform.localScale;
        float num = (float) x;
        localScale.x = num;
        ((Component) this).transform.localScale = localScale;
      }
      if ((double) this.xTranslateBis > 0.0)
      {
        int x = 1;
        Vector3 localScale = ((Component) this).transform.localScale;
        float num = (float) x;
        localScale.x = num;
        ((Component) this).transform.localScale = localScale;
      }
      ((Component) this).transform.Translate(new Vector3(this.xTranslateBis, this.yTranslateBis, 0.0f).normalized * 2f * Time.deltaTime);
    }
    else if (!this.boolTemp)
    {
      if ((double) this.xTranslate < 0.0)
      {
        int x = -1;
        Vector3 localScale = ((Component) this).transform.localScale;
        float num = (float) x;
        localScale.x = num;
        ((Component) this).transform.localScale = localScale;
      }
      if ((double) this.xTranslate > 0.0)
      {
        int x = 1;
        Vector3 localScale = ((Component) this).transform.localScale;
        float num = (float) x;
        localScale.x = num;
        ((Component) this).transform.localScale = localScale;
      }
      ((Component) this).transform.Translate(new Vector3(this.xTranslate, this.yTranslate, 0.0f).normalized * Time.deltaTime);
    }
    // Z is pinned each frame so every human sits at the same depth.
    Vector3 position1 = ((Component) this).transform.position;
    float num1 = -0.5f;
    position1.z = num1;
    ((Component) this).transform.position = position1;
    // Leaving the play area starts mort every frame until the object is gone, so several
    // coroutines can overlap.
    if ((double) ((Component) this).transform.position.x >= 8.5 || (double) ((Component) this).transform.position.x <= -8.5 || (double) ((Component) this).transform.position.y >= 5.5 || (double) ((Component) this).transform.position.y <= -5.5)
      this.StartCoroutine_Auto(this.mort());
    // compteur is 1 only after Start's delay and drops to 0 after the first accepted click.
    if (this.compteur != 1 || !Input.GetMouseButtonDown(0))
      return;
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    RaycastHit hit;
    // The hit is matched by name, not compared to this object, so every human with compteur 1
    // reacts to any human being clicked.
    if (!Physics.Raycast(ray, out hit, 20000f) || !(((Object) hit.collider).name == "HumanAnimatedSprite(Clone)"))
      return;
    this.StartCoroutine_Auto(this.WhatYouDo(hit));
    if (this.boolSound != flag)
      return;
    ((Component) this).audio.Play();
    this.boolSound = false;
    this.compteur = 0;
  }

  public virtual IEnumerator mort()
  {
    bool flag = true;
    if (this.booleanSurHuman == flag)
    {
      // A converted human keeps the multiplier for 9 s after leaving the area, then divides it
      // back by 10, undoing WhatYouDo's multiply.
      yield return (object) new WaitForSeconds(9f);
      ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier /= 10;
      this.booleanSurHuman = false;
      Object.Destroy((Object) ((Component) this).gameObject);
    }
    // booleanSurHuman was cleared above, so this also runs after the delayed branch.
    if (!this.booleanSurHuman)
      Object.Destroy((Object) ((Component) this).gameObject);
  }

  public virtual void Translate()
  {
    // Adds a step in about [-1, 1.01) each frame, so the wander direction is a random walk, not a
    // fixed heading.
    this.xTranslateBis += Random.Range(-1f, 1.01f);
    this.yTranslateBis += Random.Range(-1f, 1.01f);
  }

  public virtual void ChooseSound()
  {
    // Integer Range excludes the max, giving 0..10: one value per clip.
    this.randomMusic = Random.Range(0, 11);
    int randomMusic = this.randomMusic;
    if (randomMusic == 0)
      ((Component) this).audio.clip = this.audioDead01;
    else if (randomMusic == 1)
      ((Component) this).audio.clip = this.audioDead02;
    else if (randomMusic == 2)
      ((Component) this).audio.clip = this.audioDead03;
    else if (randomMusic == 3)
      ((Component) this).audio.clip = this.audioDead04;
    else if (randomMusic == 4)
      ((Component) this).audio.clip = this.audioDead05;
    else if (randomMusic == 5)
      ((Component) this).audio.clip = this.audioDead06;
    else if (randomMusic == 6)
      ((Component) this).audio.clip = this.audioDead07;
    else if (randomMusic == 7)
      ((Component) this).audio.clip = this.audioDead08;
    else if (randomMusic == 8)
      ((Component) this).audio.clip = this.audioDead09;
    else if (randomMusic == 9)
      ((Component) this).audio.clip = this.audioDead10;
    else if (randomMusic == 10)
      ((Component) this).audio.clip = this.audioDead11;
  }

  public virtual IEnumerator WhatYouDo(RaycastHit _hit)
  {
    bool flag = true;
    // Only the first conversion multiplies; repeated clicks while still a human do nothing more.
    if (this.boolTemp == flag)
    {
      ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).multiplier *= 10;
      this.booleanSurHuman = true;
      this.HumanAnimatedSprite.Play("HumanZombie");
      // Lets the conversion animation show before the looping post-conversion one.
      yield return (object) new WaitForSeconds(0.5f);
      this.HumanAnimatedSprite.Play("HumanZombieAfter");
    }
    this.boolTemp = false;
  }

  public virtual void OnGUI()
  {
    bool flag = true;
    GUI.depth = 0;
    GUI.skin = this.skin;
    if (this.booleanSurHuman != flag)
      return;
    GUI.color = ((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).colorToChange;
    GUI.DrawTexture(new Rect(0.0f, 500f, 960f, 100f), (Texture) this.texture);
    GUI.color = (Color) new Color32((byte) 0, (byte) 0, (byte) 0, byte.MaxValue);
    // Text is black unless the bar colour is also black, then white, so it stays readable.
    if (((addZombieScript) GameObject.Find("Main Camera").GetComponent(typeof (addZombieScript))).colorToChange == (Color) new Color32((byte) 0, (byte) 0, (byte) 0, byte.MaxValue))
      GUI.color = (Color) new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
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
    this.sprite = (tk2dSprite) ((Component) this).GetComponent(typeof (tk2dSprite));
  }
}

// Stand-in for 2D Toolkit's sprite components (global namespace), written for this project's
// scripts; not 2D Toolkit's code. Nothing is drawn: the player prints each shown sprite.
using UnityEngine;

public class tk2dSpriteAnimator : Component
{
  // The clip the sprite shows.
  public string clip { get; private set; }
  public void Play(string name) => clip = name;
}

public class tk2dSprite : Component
{
  public Color color = Color.white;
}

/*
 * Shows a frames-per-second readout on the attached GUIText, averaged over each updateInterval
 * window; Start disables the component if no GUIText is present.
 */
using UnityEngine;

[System.Serializable]
public class FramesPerSecond : MonoBehaviour
{
  public float updateInterval;
  private float accum;
  private int frames;
  private float timeleft;

  public FramesPerSecond()
  {
    this.updateInterval = 0.5f;
  }

  public virtual void Start()
  {
    if (!this.guiText)
    {
      MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
      this.enabled = false;
    }
    else
      this.timeleft = this.updateInterval;
  }

  public virtual void Update()
  {
    this.timeleft -= Time.deltaTime;
    // Each frame adds timeScale/deltaTime, so at 60 frames per second and timeScale 1 a frame adds
    // 60, and after about 30 such frames accum/frames gives "60.00".
    this.accum += Time.timeScale / Time.deltaTime;
    ++this.frames;
    if (this.timeleft > 0.0f)
      return;
    // Formatted with two decimals, then the window's time, sum and count restart.
    this.guiText.text = (this.accum / this.frames).ToString("f2");
    this.timeleft = this.updateInterval;
    this.accum = 0.0f;
    this.frames = 0;
  }
}

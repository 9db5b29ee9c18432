/*
 * Stores booleans in PlayerPrefs as 1 or 0; reading gives true only for 1, with a default when the
 * key is missing.
 */
using UnityEngine;

[System.Serializable]
public class PlayerPrefsX : MonoBehaviour
{
  public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, !value ? 0 : 1);

  public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;

  public static bool GetBool(string name, bool defaultValue) => !PlayerPrefs.HasKey(name) ? defaultValue : PlayerPrefsX.GetBool(name);
}

// The two scenes, built in code as the engine's editor would have stored them. Every texture, skin
// and sound clip is a blank placeholder named after its field.
using System.Reflection;
using UnityEngine;

namespace Player
{
  public static class Scenes
  {
    /// <summary>
    /// Game01 builds the first scene, and the second builder makes one object holding a
    /// game02Matrix behaviour and enters it. Engine.Load destroys the old scene before it runs
    /// either builder.
    /// </summary>
    public static void Register()
    {
      Engine.RegisterScene("game01", Game01);
      Engine.RegisterScene("game02Matrix", () =>
      {
        var end = new GameObject("game02Matrix");
        end.AddComponent<game02Matrix>();
        Engine.Enter(end);
      });
    }

    static void Game01()
    {
      var camera = new GameObject("Main Camera");
      camera.transform.position = new Vector3(0, 0, -10);
      camera.AddComponent<Camera>();
      camera.AddComponent<AudioSource>();
      // The main game behaviour sits on the camera object, and its prefab and FPS fields are set
      // before Engine.Enter, so its Awake and Main already see them.
      var game = camera.AddComponent<addZombieScript>();
      // Prefabs: kept outside the scene until the game copies them.
      game.ZombieSpritePrefab = Sprite<ZombieScript>("ZombieAnimatedSprite", 0, 0);
      game.HumanSpritePrefab = Sprite<HumanScript>("HumanAnimatedSprite", 0, 0);
      // Physics.Raycast looks for the BoxCollider, so copies of the human prefab can be hit. The
      // prefab itself is never entered, and Raycast walks only Engine.scene, so it skips the
      // prefab.
      game.HumanSpritePrefab.AddComponent<AudioSource>();
      game.HumanSpritePrefab.AddComponent<BoxCollider>();
      game.whiteZombieSpritePrefab = Sprite<whiteZombieScript>("whiteZombieAnimatedSprite", -8.3f, -4.2f);
      game.masterSpritePrefabLeft = Sprite<animMasterScript>("masterAnimatedSpriteLeft", -6.5f, -4.2f);
      game.masterSpritePrefabRight = Sprite<animMasterScript>("masterAnimatedSpriteRight", 6.5f, -4.2f);
      game.cacheMisereDeDroitePrefab = Sprite("cacheMisereDeDroite", 5.33f, 0.83f);
      game.cacheMisereDuBasPrefab = Sprite("cacheMisereDuBas", 0, -4.17f);
      var fps = new GameObject("FPS");
      game.FPS = fps.AddComponent<GUIText>();
      fps.AddComponent<FramesPerSecond>();
      Placeholders(game);
      Engine.Enter(camera);
    }

    /// <summary>
    /// The sprite is not entered into the scene, so Session.Show, which scans Engine.scene for a
    /// tk2dSprite with an enabled Renderer, lists only its entered copies.
    /// </summary>
    static GameObject Sprite(string name, float x, float y)
    {
      var sprite = new GameObject(name);
      sprite.transform.position = new Vector3(x, y, 0);
      sprite.AddComponent<tk2dSpriteAnimator>();
      sprite.AddComponent<tk2dSprite>();
      sprite.AddComponent<Renderer>();
      return sprite;
    }

    static GameObject Sprite<T>(string name, float x, float y) where T : MonoBehaviour, new()
    {
      var sprite = Sprite(name, x, y);
      Placeholders(sprite.AddComponent<T>());
      return sprite;
    }

    /// <summary>
    /// Fills only public instance fields that are still null and typed exactly Texture2D, Texture,
    /// GUISkin or AudioClip. Each placeholder carries its field's name, which is what Show prints
    /// for a drawn texture and what AudioSource.Play records for a clip.
    /// </summary>
    static void Placeholders(MonoBehaviour script)
    {
      foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        if (field.GetValue(script) == null)
        {
          if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(Texture)) field.SetValue(script, new Texture2D(1, 1) { name = field.Name });
          else if (field.FieldType == typeof(GUISkin)) field.SetValue(script, new GUISkin { name = field.Name });
          else if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
        }
    }
  }
}

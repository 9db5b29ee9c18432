// Stand-in for Unity 4's value types and maths (UnityEngine): vectors, rects, colours, the GUI
// matrix, Mathf and Random, written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 zero => new Vector2(0, 0);
  }

  public struct Vector3
  {
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 one => new Vector3(1, 1, 1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public Vector3 normalized
    {
      get
      {
        float length = MathF.Sqrt(x * x + y * y + z * z);
        return length > 1e-5f ? this * (1 / length) : zero;
      }
    }
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
  }

  public struct Quaternion
  {
    public static Quaternion identity => new Quaternion();
  }

  public struct Rect
  {
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    public float xMax => x + width;
    public float yMax => y + height;
    public bool Contains(Vector2 p) => p.x >= x && p.x < xMax && p.y >= y && p.y < yMax;
    public bool Overlaps(Rect o) => o.xMax > x && o.x < xMax && o.yMax > y && o.y < yMax;
  }

  public struct Color
  {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color white => new Color(1, 1, 1, 1);
    public static Color black => new Color(0, 0, 0, 1);
    public static Color operator *(Color p, Color q) => new Color(p.r * q.r, p.g * q.g, p.b * q.b, p.a * q.a);
    // As Unity: equal when the squared distance of the four channels is below 1e-10.
    public static bool operator ==(Color p, Color q)
    {
      float dr = p.r - q.r, dg = p.g - q.g, db = p.b - q.b, da = p.a - q.a;
      return dr * dr + dg * dg + db * db + da * da < 1e-10f;
    }
    public static bool operator !=(Color p, Color q) => !(p == q);
    public override bool Equals(object o) => o is Color c && this == c;
    public override int GetHashCode() => (r, g, b, a).GetHashCode();
    public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
  }

  public struct Color32
  {
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static implicit operator Color32(Color c) => new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
    static byte Byte(float f) => (byte)MathF.Round(Math.Clamp(f, 0, 1) * 255);
    public override string ToString() => r + "," + g + "," + b + "," + a;
  }

  public struct Matrix4x4
  {
    /// <summary>
    /// Unity's Matrix4x4 has sixteen entries and its identity also sets m22 and m33 to 1; this stub
    /// keeps only x and y scale and translation, so TRS drops the z scale and z position too.
    /// </summary>
    public float m00, m11, m03, m13;
    public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1 };
    // Rotation is always the identity here, so only the translation and the scale are kept.
    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
  }

  public static class Mathf
  {
    public static float Round(float f) => MathF.Round(f, MidpointRounding.ToEven);
    public static float Floor(float f) => MathF.Floor(f);
  }

  public static class Random
  {
    static readonly System.Random source = new System.Random();
    /// <summary>
    /// Unity's float Range can return max; NextDouble stays below 1, so this one never does.
    /// </summary>
    public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
  }
}

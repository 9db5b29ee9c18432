// Stand-in for UnityScript's runtime Array (UnityScript.Lang), written for this project's scripts;
// not UnityScript's code.
using System.Collections.Generic;

namespace UnityScript.Lang
{
  public class Array
  {
    readonly List<object> items = new List<object>();
    public void Add(params object[] values) => items.AddRange(values);
    public int length => items.Count;
    public object this[int index] { get => items[index]; set => items[index] = value; }
    public void Clear() => items.Clear();
  }
}

// Replacement of the UnityScript runtime library (UnityScript.Lang): the JavaScript-style Array and
// the length helpers the compiled scripts call. Written from the game's call sites, not the original.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>A list of boxed values with JavaScript semantics: writing past the end grows it, padding with null.</summary>
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public Array()
		{
		}

		public int length
		{
			get { return items.Count; }
		}

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		public void Push(object value)
		{
			items.Add(value);
		}

		public int push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		public void Clear()
		{
			items.Clear();
		}

		// Enumerates a snapshot, so a for-in loop survives changes made inside its body.
		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.ToArray().GetEnumerator();
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array a)
		{
			return a.Length;
		}

		public static int get_length(string s)
		{
			return s.Length;
		}
	}
}

namespace UnityScript
{
	// The compiled scripts import this namespace; nothing in it is called.
	internal static class NamespaceHolder
	{
	}
}

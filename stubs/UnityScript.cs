// Stand-in for the UnityScript runtime's dynamic array (UnityScript.Lang.Array), which the engine
// ships and NuGet does not serve: Add, length and the indexer, over a plain list.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void Add(object value) { items.Add(value); }

		public int length { get { return items.Count; } }

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}
	}
}

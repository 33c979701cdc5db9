// Stand-in for UnityScript.Lang.Array, which comes with Unity and can't be had here: an indexer
// that grows on assignment, and sort() ascending.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get => items[index];
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public void sort() => items.Sort();
	}
}

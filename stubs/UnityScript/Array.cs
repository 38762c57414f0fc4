// Stand-in for the UnityScript runtime's Array (a growable untyped list) and its Extensions.
using System;
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public Array() { }
		public Array(params object[] items) { InnerList.AddRange(items); }

		public void Push(object value) { InnerList.Add(value); }
		public void Push(object value, params object[] more) { InnerList.Add(value); InnerList.AddRange(more); }

		public int length { get { return Count; } }

		// An element may be null, as in UnityScript (CollectionBase would refuse removing one).
		protected override void OnValidate(object value) { }

		// Setting an index at or past the end grows the list, the new slots holding null. An element is
		// untyped as in UnityScript: a read converts to what its use asks, e.g. (int) of a stored number.
		public dynamic this[int index]
		{
			get { return InnerList[index]; }
			set { while (index >= Count) InnerList.Add(null); InnerList[index] = value; }
		}

		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, Count);
			for (int i = 0; i < Count; i++) result.SetValue(RuntimeServices.Coerce(InnerList[i], type), i);
			return result;
		}

		public static implicit operator Array(System.Array array)
		{
			if (array == null) return null;
			Array result = new Array();
			foreach (object item in array) result.InnerList.Add(item);
			return result;
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) { return array.Length; }
	}
}

// Stand-in for UnityScript.Lang.Array from Unity's script runtime: a growable list of objects.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>
    /// Offers only length and indexing, unlike UnityScript's Array, which also has Push and Pop.
    /// </summary>
    public class Array
    {
        readonly List<object> items;

        public Array(params object[] items) { this.items = new List<object>(items); }

        public int length { get { return items.Count; } }

        public object this[int index] { get { return items[index]; } set { items[index] = value; } }

        public static explicit operator Array(System.Array a)
        {
            object[] copy = new object[a.Length];
            a.CopyTo(copy, 0);
            return new Array(copy);
        }
    }
}

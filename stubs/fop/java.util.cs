// Stand-in for java.util.Hashtable and Enumeration of IKVM's Java runtime, over the .NET Hashtable.
using System.Collections;

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public class Hashtable : System.Collections.Hashtable
	{
		public Enumeration keys()
		{
			return new KeyEnumeration(Keys.GetEnumerator());
		}

		public object get(object key)
		{
			return this[key];
		}

		private class KeyEnumeration : Enumeration
		{
			private readonly IEnumerator keys;
			private bool more;

			internal KeyEnumeration(IEnumerator keys)
			{
				this.keys = keys;
				more = keys.MoveNext();
			}

			public bool hasMoreElements()
			{
				return more;
			}

			public object nextElement()
			{
				// Past the last key this throws InvalidOperationException, where Java's Hashtable
				// enumeration throws NoSuchElementException.
				if (!more)
					throw new System.InvalidOperationException("No more elements");
				object key = keys.Current;
				more = keys.MoveNext();
				return key;
			}
		}
	}
}

// Stand-in for java.util of IKVM's OpenJDK class library (IKVM is not served here): the collections that the
// project calls, on System.Collections.Generic. Iterators walk a copy taken when they start, so that a set may be
// added to after the last next() and remove() takes the element just returned out of the collection.
namespace java.util
{
	using System.Collections.Generic;

	public interface Iterator
	{
		bool hasNext();
		object next();
		void remove();
	}

	public interface Comparator
	{
		int compare(object first, object second);
	}

	public interface Collection
	{
		Iterator iterator();
		bool isEmpty();
		bool contains(object value);
		bool add(object value);
		bool addAll(Collection values);
	}

	public interface Set : Collection
	{
	}

	public interface SortedSet : Set
	{
	}

	public interface List : Collection
	{
	}

	public interface Map
	{
		object get(object key);
		object put(object key, object value);
		bool containsKey(object key);
		Collection values();
		Set entrySet();

		public interface Entry
		{
			object getKey();
			object getValue();
		}
	}

	public abstract class AbstractCollection : java.lang.Object, Collection
	{
		internal abstract ICollection<object> Items { get; }

		public Iterator iterator()
		{
			object[] snapshot = new object[Items.Count];
			Items.CopyTo(snapshot, 0);
			return new SnapshotIterator(Items, snapshot);
		}

		public bool isEmpty()
		{
			return Items.Count == 0;
		}

		public bool contains(object value)
		{
			return Items.Contains(value);
		}

		public bool add(object value)
		{
			int count = Items.Count;
			Items.Add(value);
			return Items.Count != count;
		}

		public bool addAll(Collection values)
		{
			bool changed = false;
			for (Iterator iterator = values.iterator(); iterator.hasNext(); )
				changed |= add(iterator.next());
			return changed;
		}

		public override string toString()
		{
			List<string> texts = new List<string>();
			foreach (object value in Items)
				texts.Add(java.lang.String.valueOf(value));
			return "[" + string.Join(", ", texts) + "]";
		}

		private sealed class SnapshotIterator : java.lang.Object, Iterator
		{
			private ICollection<object> items;
			private object[] snapshot;
			private int index;

			internal SnapshotIterator(ICollection<object> items, object[] snapshot)
			{
				this.items = items;
				this.snapshot = snapshot;
			}

			public bool hasNext()
			{
				return index < snapshot.Length;
			}

			public object next()
			{
				if (!hasNext())
					throw new NoSuchElementException();
				return snapshot[index++];
			}

			public void remove()
			{
				// Before any next() this reads index -1 and throws IndexOutOfRangeException, and
				// calling it twice is not refused; Java throws IllegalStateException in both
				// cases. On an ArrayList it removes the first equal element, not necessarily the
				// one just returned.
				items.Remove(snapshot[index - 1]);
			}
		}
	}

	public class HashSet : AbstractCollection, Set
	{
		private HashSet<object> items = new HashSet<object>();

		internal override ICollection<object> Items { get { return items; } }

		public HashSet()
		{
		}

		public HashSet(Collection values)
		{
			addAll(values);
		}
	}

	public class TreeSet : AbstractCollection, SortedSet
	{
		private SortedSet<object> items = new SortedSet<object>(new Order(null));

		internal override ICollection<object> Items { get { return items; } }

		public TreeSet(Collection values)
		{
			addAll(values);
		}
	}

	public class ArrayList : AbstractCollection, List
	{
		private List<object> items = new List<object>();

		internal override ICollection<object> Items { get { return items; } }

		public ArrayList()
		{
		}

		public ArrayList(Collection values)
		{
			addAll(values);
		}
	}

	public class LinkedList : ArrayList
	{
	}

	public static class Arrays
	{
		public static List asList(object[] values)
		{
			// Copies into a growable ArrayList; Java's asList is a fixed-size view that writes
			// through to the array.
			ArrayList list = new ArrayList();
			foreach (object value in values)
				list.add(value);
			return list;
		}
	}

	public abstract class AbstractMap : java.lang.Object, Map
	{
		internal abstract IDictionary<object, object> Items { get; }

		public object get(object key)
		{
			object value;
			return Items.TryGetValue(key, out value) ? value : null;
		}

		public object put(object key, object value)
		{
			object previous = get(key);
			Items[key] = value;
			return previous;
		}

		public bool containsKey(object key)
		{
			return Items.ContainsKey(key);
		}

		public Collection values()
		{
			// values() and entrySet() return copies taken at the call; in Java they are live views
			// of the map.
			ArrayList values = new ArrayList();
			foreach (object value in Items.Values)
				values.add(value);
			return values;
		}

		public Set entrySet()
		{
			EntrySet entries = new EntrySet();
			foreach (KeyValuePair<object, object> pair in Items)
				entries.add(new Entry(pair.Key, pair.Value));
			return entries;
		}

		public override string toString()
		{
			List<string> texts = new List<string>();
			foreach (KeyValuePair<object, object> pair in Items)
				texts.Add(java.lang.String.valueOf(pair.Key) + "=" + java.lang.String.valueOf(pair.Value));
			return "{" + string.Join(", ", texts) + "}";
		}

		private sealed class EntrySet : ArrayList, Set
		{
		}

		private sealed class Entry : java.lang.Object, Map.Entry
		{
			private object key;
			private object value;

			internal Entry(object key, object value)
			{
				this.key = key;
				this.value = value;
			}

			public object getKey()
			{
				return key;
			}

			public object getValue()
			{
				return value;
			}
		}
	}

	public class HashMap : AbstractMap
	{
		/// <summary>
		/// A null key makes this Dictionary throw ArgumentNullException; Java's HashMap accepts one
		/// null key.
		/// </summary>
		private Dictionary<object, object> items = new Dictionary<object, object>();

		internal override IDictionary<object, object> Items { get { return items; } }
	}

	public class TreeMap : AbstractMap
	{
		private SortedDictionary<object, object> items;

		internal override IDictionary<object, object> Items { get { return items; } }

		public TreeMap()
		{
			items = new SortedDictionary<object, object>(new Order(null));
		}

		public TreeMap(Comparator comparator)
		{
			items = new SortedDictionary<object, object>(new Order(comparator));
		}
	}

	/// <summary>A Comparator, or else the natural order: strings compare as Java compares them, char by char.</summary>
	internal sealed class Order : IComparer<object>
	{
		private Comparator comparator;

		internal Order(Comparator comparator)
		{
			this.comparator = comparator;
		}

		public int Compare(object first, object second)
		{
			if (comparator != null)
				return comparator.compare(first, second);
			if (first is string text)
				return string.CompareOrdinal(text, (string) second);
			return ((global::System.IComparable) first).CompareTo(second);
		}
	}

	public class NoSuchElementException : global::System.Exception
	{
	}
}

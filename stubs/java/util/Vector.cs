// Stand-in for the maker's framework (java.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace java.util
{
	using System.Collections;
	using System.Collections.Generic;
	/// <summary>
	/// A growable list of objects with Java's calls; elements come back as object and are cast by
	/// the caller.
	/// </summary>
	public class Vector : IEnumerable
	{
		private List<object> list_ = new List<object>();

		public void AddElement(object o) { list_.Add(o); }
		public void Add(object o) { list_.Add(o); }
		public object ElementAt(int index) { return list_[index]; }
		/// <summary>Java's order: the element first, then its index.</summary>
		public void SetElementAt(object o, int index) { list_[index] = o; }
		public void RemoveElementAt(int index) { list_.RemoveAt(index); }
		/// <summary>Removes the first element equal to o; false when there is none.</summary>
		public bool RemoveElement(object o) { return list_.Remove(o); }
		public void RemoveAllElements() { list_.Clear(); }
		public int Size() { return list_.Count; }
		/// <summary>Index of the first element equal to o, or -1.</summary>
		public int IndexOf(object o) { return list_.IndexOf(o); }
		public IEnumerator GetEnumerator() { return list_.GetEnumerator(); }
	}
	/// <summary>The typed form the code declares; it holds and answers as the plain Vector.</summary>
	public class Vector<T> : Vector
	{
	}
}

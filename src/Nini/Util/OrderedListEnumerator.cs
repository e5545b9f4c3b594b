/*
 * Walks an ArrayList of DictionaryEntry items in list order as an IDictionaryEnumerator. The
 * position starts before the first item, so MoveNext must be called before Current, Key or Value
 * can be read.
 */
using System;
using System.Collections;

namespace Nini.Util
{
	/// <summary>
	/// Summary description for OrderedListEnumerator.
	/// </summary>
	public class OrderedListEnumerator : IDictionaryEnumerator
	{
		/// <summary>
		/// The list is held by reference, so changes made to it during enumeration show up in later
		/// reads.
		/// </summary>
		ArrayList list;
		int index = -1;
		
		internal OrderedListEnumerator(ArrayList arrayList)
		{
			list = arrayList;
		}

		object IEnumerator.Current
		{
			get
			{
			    // Reading before the first MoveNext, or after MoveNext has returned false, throws.
			    if (index < 0 || index >= list.Count)
			        throw new InvalidOperationException();
			    return list [index];
			}
		}		

		public DictionaryEntry Current
		{
			get
			{
			    if (index < 0 || index >= list.Count)
			        throw new InvalidOperationException();
			    // The cast throws if an item isn't a DictionaryEntry.
			    return (DictionaryEntry) list [index];
			}
		}
		
		public DictionaryEntry Entry
		{
			get
			{
				return Current;
			}
		}
		
		public object Key
		{
			get
			{
				return Entry.Key;
			}
		}
		
		public object Value
		{
			get
			{
				return Entry.Value;
			}
		}
				
		public bool MoveNext()
		{
			index++;
			// The index keeps growing past Count on repeated calls. Current keeps throwing until
			// Reset sets it back to -1.
			if (index >= list.Count)
				return false;
			
			return true;
		}

	    public void Reset()
	    {
	        index = -1;
		}
		
	}
}

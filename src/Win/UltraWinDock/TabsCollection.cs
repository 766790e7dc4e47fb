using System;
using System.Collections;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Tabs collection
	/// </summary>
	public class TabsCollection : ArrayList
	{
		private TabManagerBase tabManager;

		internal TabsCollection( TabManagerBase tabManager )
		{
			this.tabManager = tabManager;
		}

		/// <summary>
		/// Gets the TabManager
		/// </summary>
		internal TabManagerBase TabManager
		{
			get { return this.tabManager; }
		}

		/// <summary>
		/// Sorting does not dirty the tab manager, so callers must trigger any refresh.
		/// </summary>
		internal void SortTabs( IComparer comparer )
		{
			this.Sort( comparer );
		}
		

		/// <summary>
		/// Adds an object to the TabsCollection.
		/// </summary>
		/// <param name="value">The object to add. The value can be null.</param>
		/// <returns>The TabsCollection index at which the value has been added.</returns>
		public override int Add(object value)
		{
			int resultIndex;
			// The dirty call sits in a finally block, so it still runs if the add throws; the
			// exception then propagates. The other mutators dirty only after success.
			try
			{
				resultIndex = base.Add (value);
			}
			finally
			{
				this.TabManager.Dirty(true,true,false);
			}
			return resultIndex;
		}

		/// <summary>
		/// Adds the elements of an ICollection to the end of the TabsCollection.
		/// </summary>
		/// <param name="c">The ICollection whose elements should be added to the end 
		/// of the TabsCollection. The ICollection itself cannot be null, but it can 
		/// contain elements that are null.</param>
		public override void AddRange(ICollection c)
		{
			base.AddRange (c);
			// A null collection throws in base.AddRange before the tab manager is dirtied.
			this.TabManager.Dirty(true,true,false);
		}

		/// <summary>
		/// Removes all elements from the CollectionBase instance.
		/// </summary>
		public override void Clear()
		{
			base.Clear ();
			this.TabManager.Dirty(true,true,false);
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the CollectionBase instance.
		/// </summary>
		/// <param name="obj">The Object to remove from the TabsCollection. The value can be null.</param>
		public override void Remove(object obj)
		{
			base.Remove (obj);
			this.TabManager.Dirty(true,true,false);
		}

		/// <summary>
		/// Removes the element at the specified index of the TabsCollection.
		/// </summary>
		/// <param name="index">The index of the element to remove.</param>
		public override void RemoveAt(int index)
		{
			base.RemoveAt (index);
			this.TabManager.Dirty(true,true,false);
		}
		
		/// <summary>
		/// Removes a range of elements from the TabsCollection.
		/// </summary>
		/// <param name="index">The index at which the range of elements begins.</param>
		/// <param name="count">The number of elements to remove.</param>
		public override void RemoveRange(int index, int count)
		{
			base.RemoveRange (index, count);
			this.TabManager.Dirty(true,true,false);
		}
		
		/// <summary>
		/// Inserts an element into the CollectionBase instance at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="value">The Object to insert. The value can be null.</param>
		public override void Insert(int index, object value)
		{
			base.Insert (index, value);
			this.TabManager.Dirty(true,true,false);
		}
		
		/// <summary>
		/// Inserts the elements of an ICollection into the ArrayList at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the new elements should be inserted.</param>
		/// <param name="c">The ICollection whose elements should be inserted into the TabsCollection.
		/// The ICollection itself cannot be null, but it can contain elements that are null.</param>
		public override void InsertRange(int index, ICollection c)
		{
			base.InsertRange (index, c);
			this.TabManager.Dirty(true,true,false);
		}
	}
}

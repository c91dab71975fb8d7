using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives
{
	/// <summary>
	/// Represents the base class for a collection of <see cref="MicroDataPointBase"/> objects.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public abstract class MicroDataPointCollectionViewBase<T> : IEnumerable<T>
	{
		#region Fields

		private IEnumerable<T> collection;

		private int? count = null;

		private bool isInitialized;

		#endregion

		#region Methods

		/// <summary>
		/// Returns an enumerator that iterates through the collection
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			// Initialize runs before the inner collection is read, so a subclass can fill it
			// lazily; a null collection enumerates as empty.
			this.EnsureInitialized();
			return (this.collection ?? Enumerable.Empty<T>()).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			// This non-generic enumerator is an iterator, so EnsureInitialized runs on the first
			// MoveNext rather than when it is called.
			this.EnsureInitialized();
			if (this.collection != null)
			{
				foreach (var item in this.collection)
					yield return item;
			}
		}

		#endregion

		#region Protected Properties

		/// <summary>
		/// Gets the inner enumerable collection.
		/// </summary>
		protected IEnumerable<T> Collection
		{
			get
			{
				this.EnsureInitialized();
				return this.collection;
			}
			// Setting the collection does not clear a cached Count, so a subclass that replaces it
			// must also set Count.
			set { this.collection = value; }
		}

		/// <summary>
		/// Gets the number of elements contained.
		/// </summary>
		public int Count
		{
			get
			{
				this.EnsureInitialized();
				// The count is cached after the first full enumeration; an explicitly set count
				// takes precedence over counting.
				if (this.count != null)
					return this.count.Value;
				else
				{
					if (this.collection != null)
					{
						this.count = this.collection.Count();
						return this.count.Value;
					}
					else
						return 0;
				}
			}
			protected set { this.count = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Ensures that the collection is ready to be used.
		/// </summary>
		protected void EnsureInitialized()
		{
			// This guard relies on Initialize setting the flag; an override that does not call the
			// base method makes initialization run on every access.
			if (!this.isInitialized)
			{
				this.Initialize();
			}          
		}

		/// <summary>
		/// Searches for the specified object and returns the index of the first occurrence within the whole collection.
		/// </summary>
		public int IndexOf(T item)
		{
			this.EnsureInitialized();
			// Returns -1 when there is no collection, the same result as an item that is not
			// found.
			return this.collection == null ? -1 : collection.IndexOf(item);
		}

		/// <summary>
		/// Allows sub-types to deterministically initialize the collection.
		/// </summary>
		protected virtual void Initialize()
		{
			this.isInitialized = true;
		}

		#endregion
	}
}

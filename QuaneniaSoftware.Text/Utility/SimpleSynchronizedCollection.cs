namespace QuaneniaSoftware.Text.Utility {

	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a <see cref="SimpleObservableCollection{T}"/> whose members lock <see cref="SyncRoot"/>,
	/// so that several threads can use it.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class SimpleSynchronizedCollection<T> : SimpleObservableCollection<T>, ICollection {

		private readonly object syncRoot = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleSynchronizedCollection{T}"/> class.
		/// </summary>
		public SimpleSynchronizedCollection() {}

		/// <inheritdoc/>
		public override void Clear() {
			lock (this.syncRoot)
				base.Clear();
		}

		/// <inheritdoc/>
		public override bool Contains(T item) {
			lock (this.syncRoot)
				return base.Contains(item);
		}

		/// <inheritdoc/>
		public override void CopyTo(T[] array, int arrayIndex) {
			lock (this.syncRoot)
				base.CopyTo(array, arrayIndex);
		}

		void ICollection.CopyTo(System.Array array, int index) {
			lock (this.syncRoot) {
				foreach (T item in this)
					array.SetValue(item, index++);
			}
		}

		/// <inheritdoc/>
		public override int Count {
			get {
				lock (this.syncRoot)
					return base.Count;
			}
		}

		/// <inheritdoc/>
		public override IEnumerator<T> GetEnumerator() {
			lock (this.syncRoot)
				return base.GetEnumerator();
		}

		/// <inheritdoc/>
		public override int IndexOf(T item) {
			lock (this.syncRoot)
				return base.IndexOf(item);
		}

		/// <inheritdoc/>
		public override void Insert(int index, T item) {
			lock (this.syncRoot)
				base.Insert(index, item);
		}

		bool ICollection.IsSynchronized {
			get { return true; }
		}

		/// <inheritdoc/>
		public override bool Remove(T item) {
			lock (this.syncRoot)
				return base.Remove(item);
		}

		/// <inheritdoc/>
		public override void RemoveAt(int index) {
			lock (this.syncRoot)
				base.RemoveAt(index);
		}

		/// <summary>
		/// Gets the object that members lock.
		/// </summary>
		/// <value>The object that members lock.</value>
		public object SyncRoot {
			get { return this.syncRoot; }
		}

		/// <inheritdoc/>
		public override T this[int index] {
			get {
				lock (this.syncRoot)
					return base[index];
			}
			set {
				lock (this.syncRoot)
					base[index] = value;
			}
		}
	}
}

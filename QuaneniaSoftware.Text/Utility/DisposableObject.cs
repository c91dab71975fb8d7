namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Represents the base class of an object that releases its resources when disposed.
	/// </summary>
	public abstract class DisposableObject : IDisposable {

		/// <summary>
		/// Disposes the object and its resources.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object and its resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> if the object is disposing; otherwise, <c>false</c>.</param>
		protected virtual void Dispose(bool disposing) {}
	}
}

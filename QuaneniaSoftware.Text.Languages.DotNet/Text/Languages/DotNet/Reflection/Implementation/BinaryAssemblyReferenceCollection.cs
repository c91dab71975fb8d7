using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// A collection of <see cref="IBinaryAssemblyReference"/> instances.
	/// </summary>
	internal class BinaryAssemblyReferenceCollection : SimpleSynchronizedCollection<IBinaryAssemblyReference>, IBinaryAssemblyReferenceCollection {

		/// <summary>
		/// Gets or sets whether the collection is locked; the loader locks it once the references are in.
		/// </summary>
		internal bool IsReadOnlyCore { get; set; }

		/// <summary>
		/// Gets whether the collection is read-only.
		/// </summary>
		/// <value><c>true</c> if the collection is read-only; otherwise, <c>false</c>.</value>
		public override bool IsReadOnly {
			get { return this.IsReadOnlyCore; }
		}

	}
}

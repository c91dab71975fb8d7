namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	using QuaneniaSoftware.Text.Utility;
	using System.Collections.Generic;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a strongly-typed collection of <see cref="ISignatureItem"/> instances.
	/// </summary>
	internal class SignatureItemCollection : SimpleObservableCollection<ISignatureItem>, ISignatureItemCollection {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SignatureItemCollection"/> class.
		/// </summary>
		public SignatureItemCollection() : base() {
		}

		#endregion

		#region ISignatureItemCollection Members

		/// <summary>
		/// Gets whether the <see cref="SignatureItemCollection"/> is read-only.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the <see cref="SignatureItemCollection"/> is read-only; otherwise, false.
		/// </returns>
		bool ICollection<ISignatureItem>.IsReadOnly {
			get {
				// The explicit interface member forwards to the class's own IsReadOnly, so callers
				// using ICollection<ISignatureItem> get the same answer as callers using the
				// collection directly.
				return IsReadOnly;
			}
		}

		#endregion

	}

}

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;
	using System.Collections.ObjectModel;
	using QuaneniaSoftware.Products.Text.LLParser;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a collection of <see cref="EbnfProduction"/> instances.
	/// </summary>
	internal class EbnfProductionCollection : SimpleObservableCollection<EbnfProduction> {

		/// <summary>
		/// Gets or sets whether the grammar is compiled.
		/// </summary>
		internal Boolean IsCompiled { get; set; }

		/// <summary>
		/// Checks to make sure the collection is not read-only.
		/// </summary>
		protected override void CheckReadOnly() {
			// The same message as the frozen node properties, since a compiled grammar makes this
			// list read-only too.
			if (this.IsReadOnly)
				throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="Collection{T}"/> is read-only.
		/// </summary>
		/// <returns><c>true</c> if the <see cref="Collection{T}"/> is read-only; otherwise, <c>false</c>.</returns>
		public override Boolean IsReadOnly {
			get { 
				// Read-only status follows only the compiled flag, so clearing that flag makes the
				// list editable again.
				return this.IsCompiled;
			}
		}

	}

}

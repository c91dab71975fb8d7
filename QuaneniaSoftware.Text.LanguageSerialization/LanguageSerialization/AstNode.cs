namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.Text.Utility.Collections;

	/// <summary>
	/// Represents an abstract syntax tree node of a <see cref="LanguageProject"/>, for which a class is generated.
	/// </summary>
	public class AstNode : IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="AstNode"/> class.
		/// </summary>
		public AstNode() {
			this.Properties = new BindableKeyedObservableCollection<AstNodeProperty>();
		}

		/// <summary>
		/// Gets or sets the description, used in the generated documentation.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the key, which is the name of the generated class.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets the properties of the node.
		/// </summary>
		/// <value>The list of <see cref="AstNodeProperty"/> objects.</value>
		public BindableKeyedObservableCollection<AstNodeProperty> Properties { get; private set; }

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}

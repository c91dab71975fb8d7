namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a property of an <see cref="AstNode"/>.
	/// </summary>
	public class AstNodeProperty : IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="AstNodeProperty"/> class, a simple <c>string</c> property.
		/// </summary>
		public AstNodeProperty() {
			this.PropertyType = AstNodePropertyType.Simple;
			this.Type = "System.String";
		}

		/// <summary>
		/// Gets or sets the description, used in the generated documentation.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the key, which is the name of the generated property.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets or sets whether the property holds a value, a child node or a list of child nodes.
		/// </summary>
		/// <value>An <see cref="AstNodePropertyType"/> value.</value>
		public AstNodePropertyType PropertyType { get; set; }

		/// <summary>
		/// Gets or sets the type: a .NET type name for a <see cref="AstNodePropertyType.Simple"/> property,
		/// else the key of an <see cref="AstNode"/> of the project or <c>IAstNode</c>.
		/// </summary>
		/// <value>The type name.</value>
		public string Type { get; set; }

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}

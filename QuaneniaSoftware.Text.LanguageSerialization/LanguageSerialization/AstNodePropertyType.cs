namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Specifies what an <see cref="AstNodeProperty"/> holds.
	/// </summary>
	public enum AstNodePropertyType {

		/// <summary>
		/// A value of a .NET type.
		/// </summary>
		Simple,

		/// <summary>
		/// One child node.
		/// </summary>
		ChildNode,

		/// <summary>
		/// A list of child nodes.
		/// </summary>
		ChildNodeList,

	}

}

namespace QuaneniaSoftware.Products.Text.Addons.DotNet {

	/// <summary>
	/// Represents identifiers of string resources.
	/// </summary>
	public enum SRName {
		/// <summary>
		/// Represents the <c>interface member name</c> string resource.
		/// </summary>
		VBInterfaceMemberSpecifierErrorAlias,

		/// <summary>
		/// Represents the <c>A positional argument cannot follow a named argument.</c> string resource.
		/// </summary>
		VBParseErrorArgumentOrder,

		/// <summary>
		/// Represents the <c>A positional attribute argument cannot follow a named attribute argument.</c> string resource.
		/// </summary>
		VBParseErrorAttributeArgumentOrder,

		/// <summary>
		/// Represents the <c>The character set must be Ansi, Auto or Unicode.</c> string resource.
		/// </summary>
		VBParseErrorCharSetInvalid,

		/// <summary>
		/// Represents the <c>Assembly and Module attributes must come after the Option and Imports statements and before any declaration.</c> string resource.
		/// </summary>
		VBParseErrorGlobalAttributeOrder,

		/// <summary>
		/// Represents the <c>Imports statements must come after the Option statements and before any declaration.</c> string resource.
		/// </summary>
		VBParseErrorImportsStatementOrder,

		/// <summary>
		/// Represents the <c>The "{0}" modifier is not valid on this declaration.</c> string resource.
		/// </summary>
		VBParseErrorModifierInvalid,

		/// <summary>
		/// Represents the <c>Option must be followed by Compare, Explicit, Infer or Strict.</c> string resource.
		/// </summary>
		VBParseErrorOptionNameInvalid,

		/// <summary>
		/// Represents the <c>Option statements must come before any other statement or declaration.</c> string resource.
		/// </summary>
		VBParseErrorOptionStatementOrder,

		/// <summary>
		/// Represents the <c>Option {0} can only be followed by {1} or {2}.</c> string resource.
		/// </summary>
		VBParseErrorOptionValueInvalid,
	}
}

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents an operator definition.
	/// </summary>
	internal class OperatorDefinition : MethodDefinition {

		/// <summary>
		/// Initializes a new instance of a <see cref="OperatorDefinition"/> class.
		/// </summary>
		public OperatorDefinition() : base() { }

	}

}

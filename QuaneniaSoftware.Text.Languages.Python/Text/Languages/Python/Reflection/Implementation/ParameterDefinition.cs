using System;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>Represents a parameter definition.</summary>
	internal class ParameterDefinition : IParameterDefinition {

		/// <summary>
		/// Fixed at construction; the Is* properties below compare against it, so exactly one of
		/// them can be true at a time.
		/// </summary>
		private ParameterDefinitionKind kind;
		private String name;
		/// <summary>
		/// Internal so the analysis that builds the definition can assign it later; null until a
		/// type is known.
		/// </summary>
		internal ITypeDefinition type = null;
		/// <summary>
		/// Starts as TextRange.Deleted, which stands for no type expression in source rather than
		/// an empty range.
		/// </summary>
		internal TextRange typeExpressionTextRange = TextRange.Deleted;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterDefinition"/> class.
		/// </summary>
		/// <param name="name">The name of the parameter.</param>
		/// <param name="kind">The parameter definition kind.</param>
		public ParameterDefinition(String name, ParameterDefinitionKind kind = ParameterDefinitionKind.Normal) {
			// The name is stored as given and never checked, so it may be null.
			this.name = name;
			this.kind = kind;
		}

		/// <summary>
		/// Gets a value indicating if this is a \Kdictionary\x parameter.
		/// </summary>
		/// <value><c>true</c> if this is a dictionary parameter; otherwise, <c>false</c>.</value>
		public Boolean IsDictionary {
			get { return this.kind == ParameterDefinitionKind.Dictionary; }
		}

		/// <summary>
		/// Gets a value indicating if this is an \Koptional\x parameter.
		/// </summary>
		/// <value><c>true</c> if this is an optional parameter; otherwise, <c>false</c>.</value>
		public Boolean IsOptional {
			get { return this.kind == ParameterDefinitionKind.Optional; }
		}

		/// <summary>
		/// Gets a value indicating if this is a tuple parameter.
		/// </summary>
		/// <value><c>true</c> if this is an tuple parameter; otherwise, <c>false</c>.</value>
		public Boolean IsTuple {
			get { return this.kind == ParameterDefinitionKind.Tuple; }
		}

		/// <summary>
		/// Gets the name of the parameter.
		/// </summary>
		/// <value>The name of the parameter.</value>
		public String Name {
			get { return this.name; }
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </returns>
		public override String ToString() {
			// Marks tuple parameters with "*", dictionary ones with "**" and optional ones with a
			// trailing "?", e.g. "ParameterDefinition[Name=**kwargs]".
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("ParameterDefinition[Name=");
			if (this.IsDictionary)
				sb.Append("**");
			else if (this.IsTuple)
				sb.Append("*");
			sb.Append(this.Name);
			if (this.IsOptional)
				sb.Append("?");
			sb.Append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the declared type of the parameter.
		/// </summary>
		/// <value>The declared type of the parameter.</value>
		public ITypeDefinition Type {
			get { return this.type; }
		}

		/// <summary>
		/// Gets the <see cref="TextRange"/> of an expression representing the type of the parameter, if available in source code.
		/// </summary>
		/// <value>The <see cref="TextRange"/> of an expression representing the type of the parameter, if available in source code.</value>
		public TextRange TypeExpressionTextRange {
			get { return this.typeExpressionTextRange; }
		}

		/// <summary>
		/// Represents the virtual \Kargs\x parameter.
		/// </summary>
		public static readonly ParameterDefinition Args = new ParameterDefinition("args", ParameterDefinitionKind.Tuple);

		/// <summary>
		/// Represents the virtual \Kkwargs\x parameter.
		/// </summary>
		public static readonly ParameterDefinition KWArgs = new ParameterDefinition("kwargs", ParameterDefinitionKind.Dictionary);

		/// <summary>
		/// Represents the virtual \Kself\x parameter.
		/// </summary>
		public static readonly ParameterDefinition Self = new ParameterDefinition("self", ParameterDefinitionKind.Normal);

	}

}

namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System;
	using QuaneniaSoftware.Text.Parsing;

	/// <summary>
	/// Represents a fault that <see cref="LanguageProject.Validate"/> found in a language project.
	/// </summary>
	public class ValidationError {

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationError"/> class.
		/// </summary>
		/// <param name="code">The code, such as <c>LEX010</c>.</param>
		/// <param name="level">The level.</param>
		/// <param name="description">The description.</param>
		/// <param name="context">The object at fault, or an array of the owning object and the object at fault.</param>
		public ValidationError(string code, ParseErrorLevel level, string description, object context) {
			if (code == null)
				throw new ArgumentNullException("code");

			this.Code = code;
			this.Level = level;
			this.Description = description;
			this.Context = context;
		}

		/// <summary>
		/// Gets the code, whose letters tell the page that can fix the fault: <c>GNL</c> general, <c>GEN</c> code generation,
		/// <c>CLT</c> classification types, <c>AST</c> AST nodes, <c>LEX</c> lexer.
		/// </summary>
		/// <value>The code.</value>
		public string Code { get; private set; }

		/// <summary>
		/// Gets the object at fault (a <see cref="ClassificationType"/>, <see cref="AstNode"/>, <see cref="DynamicLexicalMacro"/>,
		/// <see cref="DynamicLexicalState"/>...), or for an item of a lexical state an <see cref="T:object[]"/> of the state and the item.
		/// </summary>
		/// <value>The context.</value>
		public object Context { get; private set; }

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; private set; }

		/// <summary>
		/// Gets the level.
		/// </summary>
		/// <value>A <see cref="ParseErrorLevel"/> value.</value>
		public ParseErrorLevel Level { get; private set; }

		/// <summary>
		/// Returns the code and description.
		/// </summary>
		/// <returns>The text.</returns>
		public override string ToString() {
			return this.Code + ": " + this.Description;
		}

	}

}

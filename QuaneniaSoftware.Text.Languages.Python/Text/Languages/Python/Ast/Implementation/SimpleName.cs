/*
 * Syntax-tree node for a bare identifier whose text is a plain settable string; ToString and the
 * Value getter both derive their results from that text.
 */
using System;
using QuaneniaSoftware.Text.Parsing;
using System.Globalization;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	/// <summary>Represents a simple name.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SimpleName : Expression {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.SimpleName;
			}
		}

		#endregion

		#region Text

		private string textValue;

		/// <summary>Gets or sets the Text.</summary>
		public string Text {
			get { return textValue; }
			set { textValue = value; }
		}

		public override string ToString() {
			return this.Text;
		}
		#endregion

		#region Value

		/// <summary>Gets or sets the Value.</summary>
		public override string Value {
			get {
				// Uses the runtime type name, so a derived node reports its own class. With Text
				// "x" on this class the result is SimpleName: "x", and a null Text gives an empty
				// pair of quotes.
				return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}: \"{1}\"", GetType().Name, ToString());
			}
			set {
				throw new NotImplementedException();
			}
		}

		#endregion
	}
}

#pragma warning restore 1591

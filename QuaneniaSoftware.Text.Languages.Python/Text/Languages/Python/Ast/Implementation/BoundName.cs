using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents a bound name expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BoundName : Expression {
		private string bindingValue;
		private string originalValue;
		
		/// <summary>
		/// Gets the resolved binding value.
		/// </summary>
		/// <value>The <see cref="Binding"/> value if there is one or otherwise the <see cref="ResolvedFirstName"/> value.</value>
		public string ResolvedBinding {
			get {
				if (!String.IsNullOrEmpty(this.Binding)) return this.Binding;
				return this.ResolvedFirstName;
			}
		}
		
		/// <summary>
		/// Gets the resolved first name of the <see cref="Original"/> value.
		/// </summary>
		/// <value>The first part of the <see cref="Original"/> value; for example for a original value of abc.def the first name would be abc.</value>
		public string ResolvedFirstName {
			get {
				if (!String.IsNullOrEmpty(this.Original)) {
					int indexOfPeriod = this.Original.IndexOf('.');
					if (indexOfPeriod != -1) return this.Original.Substring(0, indexOfPeriod);
					else return this.Original;
				}
				
				return null;
			}
		}
		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return this.Original + (!String.IsNullOrEmpty(this.Binding) ? " as " + this.Binding : null);
		}
		
		/// <summary>
		/// Gets or sets the textual, source code value of the node.
		/// </summary>
		/// <value>The value of the node.</value>
        public override string Value {
            get {
                return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}: \"{1}\"", this.GetType().Name, this.ToString());
            }
            set {
                throw new NotSupportedException();
            }
        }
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BoundName;
			}
		}
		
		/// <summary>
		/// Gets or sets the binding.
		/// </summary>
		/// <value>The binding.</value>
		public string Binding {
			get {
				return this.bindingValue;
			}
			set {
				this.bindingValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the original usage.
		/// </summary>
		/// <value>The original usage.</value>
		public string Original {
			get {
				return this.originalValue;
			}
			set {
				this.originalValue = value;
			}
		}
	}
}

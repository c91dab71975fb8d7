using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents a qualified name.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class QualifiedName: AstNodeBase, IQualifiedName {
	
		private string aliasValue = null;
		private IList<int> arrayRankSpecifiersValue = null;
		private IList<SimpleName> identifiersValue = null;
		private bool isGlobalValue = false;
		private int pointerLevelValue = 0;
	
		/// <summary>
		/// Gets the node id.
		/// </summary>
		/// <value>
		/// The node id.
		/// </value>
		public override int Id {
			get {
				return DotNetAstNodeId.QualifiedName;
			}
		}
	
		/// <summary>
		/// Gets or sets the outer most identifier to use before partial names.
		/// </summary>
		/// <value>
		/// The outer most identifier to use before partial names.
		/// </value>
		public string Alias {
			get {
				return this.aliasValue;
			}
			set {
				this.aliasValue = value;
			}
		}
		
		/// <summary>
		/// Gets the array rank specifiers.
		/// </summary>
		/// <value>
		/// The array rank specifiers.
		/// </value>
		public IList<int> ArrayRankSpecifiers {
			get {
				if (this.arrayRankSpecifiersValue == null) this.arrayRankSpecifiersValue = new List<int>();
				return this.arrayRankSpecifiersValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this node has any one or more ArrayRankSpecifiers.
		/// </summary>
		/// <value>
		/// <c>true</c> if this node has any ArrayRankSpecifiers; otherwise, <c>false</c>.
		/// </value>
		public bool HasArrayRankSpecifiers {
			get {
				if ((this.arrayRankSpecifiersValue != null) && (this.arrayRankSpecifiersValue.Count > 0)) return true;
				return false;
			}
		}

		/// <summary>
		/// Gets the outer most identifier to use before partial names.
		/// </summary>
		/// <value>
		/// The outer most identifier to use before partial names.
		/// </value>
		public IList<SimpleName> Identifiers {
			get {
				if (this.identifiersValue == null) this.identifiersValue = new List<SimpleName>();
				return this.identifiersValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this node has any one or more Identifiers.
		/// </summary>
		/// <value>
		/// <c>true</c> if this node has any Identifiers; otherwise, <c>false</c>.
		/// </value>
		public bool HasIdentifiers {
			get {
				if ((this.identifiersValue != null) && (this.identifiersValue.Count > 0)) return true;
				return false;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the qualified name should include an explicit "global::" reference.
		/// </summary>
		/// <value>
		/// <c>true</c> if the qualified name should include an explicit "global::" reference; otherwise, <c>false</c>.
		/// </value>
		public bool IsGlobal {
			get {
				return this.isGlobalValue;
			}
			set {
				this.isGlobalValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the level of pointer indirection (-1 is required to rollup pointer levels).
		/// </summary>
		/// <value>
		/// The level of pointer indirection (-1 is required to rollup pointer levels).
		/// </value>
		public int PointerLevel {
			get {
				return this.pointerLevelValue;
			}
			set {
				this.pointerLevelValue = value;
			}
		}
	
		/// <summary>
		/// Gets an enumerator that can iterate through the children.
		/// </summary>
		/// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;" /> for the node's children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			}
	
			if (this.identifiersValue != null) {
				foreach (var value in this.identifiersValue) {
					if (value != null) yield return value;
				}
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		public QualifiedName()
			:
			base() {}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		/// <param name="alias">The outer most identifier to use before partial names.</param>
		/// <param name="isGlobal">Gets or sets a value indicating whether the qualified name should include an explicit "global::" reference.</param>
		/// <param name="identifiers">The identifiers.</param>
		public QualifiedName(string alias, bool isGlobal, params SimpleName[] identifiers)
			 : this() {
			this.Alias = alias;
			this.IsGlobal = isGlobal;
	    
			if (identifiers != null) {
				foreach (SimpleName newChild in identifiers) {
					if (newChild != null)
						this.Identifiers.Add(newChild);
				}
			}
		}
	
		internal QualifiedName(string namespaceFullName) {
			if (!String.IsNullOrEmpty(namespaceFullName)) {
				string[] namespacePartNames = namespaceFullName.Split(new char[] { '.' });
				if (namespacePartNames != null)
					foreach (string namespacePartName in namespacePartNames)
						this.Identifiers.Add(new SimpleName(namespacePartName));
			}
		}

		IQualifiedName IQualifiedName.Clone() {
			return this.Clone();
		}

		IList<ISimpleName> IQualifiedName.Identifiers {
			get {
				if (!this.HasIdentifiers)
					return new ISimpleName[0];

				ISimpleName[] identifiers = new ISimpleName[this.Identifiers.Count];
				for (int index = 0; index < identifiers.Length; index++)
					identifiers[index] = this.Identifiers[index];

				return identifiers;
			}
		}


		/// <summary>
		/// Returns a new <see cref="QualifiedName"/>, which is a clone of this instance.
		/// </summary>
		/// <returns>A new <see cref="QualifiedName"/>, which is a clone of this instance.</returns>
		public QualifiedName Clone() {
			QualifiedName result = new QualifiedName() {
				StartOffset = this.StartOffset, 
				EndOffset = this.EndOffset, 
				Alias = this.Alias, 
				IsGlobal = this.IsGlobal, 
				PointerLevel = this.PointerLevel
			};

			if (this.HasArrayRankSpecifiers) {
				foreach (int item in this.ArrayRankSpecifiers)
					result.ArrayRankSpecifiers.Add(item);
			}
			if (this.HasIdentifiers) {
				foreach (var item in this.Identifiers)
					result.Identifiers.Add(item.Clone());
			}

			return result;
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:System.Object" />.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:System.Object" />; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj) {
			QualifiedName other = obj as QualifiedName;
			if (other == null)
				return false;

			// Compare identifiers
			if ((this.HasIdentifiers != other.HasIdentifiers) || (this.Identifiers.Count != other.Identifiers.Count))
				return false;
			for (int index = this.Identifiers.Count - 1; index >= 0; index--) {
				if ((this.Identifiers[index] == null) || (!this.Identifiers[index].Equals(other.Identifiers[index])))
					return false;
			}

			// Compare array rank specifiers
			if ((this.HasArrayRankSpecifiers != other.HasArrayRankSpecifiers) || (this.ArrayRankSpecifiers.Count != other.ArrayRankSpecifiers.Count))
				return false;
			for (int index = this.ArrayRankSpecifiers.Count - 1; index >= 0; index--) {
				if (this.ArrayRankSpecifiers[index] != other.ArrayRankSpecifiers[index])
					return false;
			}

			return (
				(this.Alias == other.Alias) && 
				(this.IsGlobal == other.IsGlobal) && 
				(this.PointerLevel == other.PointerLevel)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode() {
			int result = base.GetHashCode();
			if (this.HasIdentifiers) {
				foreach (SimpleName element in this.Identifiers) {
					if (element != null)
						result ^= element.GetHashCode();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			StringBuilder result = new StringBuilder();

			if (!String.IsNullOrEmpty(this.Alias)) {
				result.Append(this.Alias);
				result.Append("::");
			}
			else if (this.IsGlobal) {
				result.Append("global::");
			}

			if (this.HasIdentifiers) {
				bool first = true;
				foreach (SimpleName identifier in this.Identifiers) {
					if (!first)
						result.Append(".");
					first = false;
					result.Append(identifier);
				}
			}

			// Output the pointer level 
			if (this.PointerLevel > 0)
				result.Append(new string('*', this.PointerLevel));
							
			// Output the array ranks
			if (this.HasArrayRankSpecifiers) {
				foreach (int arrayRank in this.ArrayRankSpecifiers) {
					result.Append("[");
					if (arrayRank > 1)
						result.Append(new string(',', arrayRank - 1));
					result.Append("]");
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// Gets the value of the current AST node.
		/// </summary>
		/// <value>The value of the current AST node.</value>
		[SuppressMessage("Microsoft.Globalization", "CA1305", Justification = "Formatting technique could change later.")]
		public override string Value {
			get {
				return string.Format(CultureInfo.CurrentCulture, "{0}: \"{1}\"", this.GetType().Name, this.ToString());
			}
		}
	}
}

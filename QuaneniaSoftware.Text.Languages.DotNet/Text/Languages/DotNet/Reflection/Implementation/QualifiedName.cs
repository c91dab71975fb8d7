namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Represents a qualified name for a CLR type.
	/// </summary>
	public class QualifiedName : IQualifiedName {
		/// <summary>
		/// Shared empty arrays avoid an allocation per instance; callers must not write into them.
		/// </summary>
		internal static readonly IQualifiedName[] EmptyQualifiedNameList = new IQualifiedName[0];
		private static readonly int[] EmptyArrayRankSpecifiers = new int[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		/// <param name="alias">The alias to use in the qualified name.</param>
		/// <param name="isGlobal">Whether the qualified name is global.</param>
		/// <param name="identifiers">The list of <see cref="ISimpleName"/> objects in the qualified name.</param>
		public QualifiedName(string alias, bool isGlobal, params ISimpleName[] identifiers)
			: this(alias, isGlobal, null, 0, identifiers) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		/// <param name="alias">The alias to use in the qualified name.</param>
		/// <param name="isGlobal">Whether the qualified name is global.</param>
		/// <param name="arrayRankSpecifiers">The list of array rank specifiers.</param>
		/// <param name="pointerLevel">The pointer level for the qualified name.</param>
		/// <param name="identifiers">The list of <see cref="ISimpleName"/> objects in the qualified name.</param>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "pointer")]
		public QualifiedName(string alias, bool isGlobal, int[] arrayRankSpecifiers, int pointerLevel, params ISimpleName[] identifiers) {
			// At least one identifier is required because ToString, Equals and the type-parameter
			// lookup read Identifiers[0] or its count.
			if ((identifiers == null) || (identifiers.Length == 0))
				throw new ArgumentNullException("identifiers");
			this.Alias = alias;
			this.IsGlobal = isGlobal;
			// A null rank list is normalized to empty so Equals and ToString can read Count
			// without a null check.
			this.ArrayRankSpecifiers = arrayRankSpecifiers ?? EmptyArrayRankSpecifiers;
			this.PointerLevel = pointerLevel;
			this.Identifiers = identifiers;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		internal QualifiedName(IQualifiedName qualifiedName, ISimpleName identifierToAppend) {
			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");
			this.Alias = qualifiedName.Alias;
			this.ArrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers ?? EmptyArrayRankSpecifiers;
			this.IsGlobal = qualifiedName.IsGlobal;
			this.PointerLevel = qualifiedName.PointerLevel;

			var identifiers = new List<ISimpleName>();
			if (qualifiedName.Identifiers != null)
				foreach (var identifier in qualifiedName.Identifiers)
					identifiers.Add(identifier.Clone());
			if (identifierToAppend != null)
				identifiers.Add(identifierToAppend);
			this.Identifiers = identifiers.ToArray();
		}

		public QualifiedName(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName qualifiedName) {
			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");

			this.Alias = qualifiedName.Alias;
			// The AST list is copied so later edits to the syntax tree do not change this name.
			this.ArrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers == null ? null : qualifiedName.ArrayRankSpecifiers.ToArray();
			if (this.ArrayRankSpecifiers == null)
				this.ArrayRankSpecifiers = EmptyArrayRankSpecifiers;

			this.IsGlobal = qualifiedName.IsGlobal;
			this.PointerLevel = qualifiedName.PointerLevel;

			var identifiers = new List<ISimpleName>();
			if (qualifiedName.HasIdentifiers) {
				foreach (var identifier in qualifiedName.Identifiers) {
					identifiers.Add(new SimpleName(identifier));
				}
			}
			// Unlike the public constructors, this one accepts an AST name with no identifiers and
			// yields an empty identifier list.
			this.Identifiers = identifiers.ToArray();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="QualifiedName"/> class.
		/// </summary>
		internal QualifiedName(IQualifiedName qualifiedName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");
			if (mappings == null)
				throw new ArgumentNullException("mappings");

			this.Alias = qualifiedName.Alias;
			this.ArrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers ?? EmptyArrayRankSpecifiers;
			this.IsGlobal = qualifiedName.IsGlobal;
			this.PointerLevel = qualifiedName.PointerLevel;

			var identifiers = new List<ISimpleName>();
			if (qualifiedName.Identifiers != null)
				foreach (var identifier in qualifiedName.Identifiers)
					identifiers.Add(new SimpleName(identifier, mappings, isCaseSensitive));
			this.Identifiers = identifiers.ToArray();
		}

		/// <summary>
		/// Determines whether the specified qualified name can be constructed.
		/// </summary>
		private static bool CanConstruct(IQualifiedName qualifiedName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");

			// True when the name itself is a mapped type parameter or any type argument, at any
			// depth, contains one.
			if (IsTypeParameter(qualifiedName, mappings, isCaseSensitive))
				return true;

			if ((mappings != null) && (qualifiedName.Identifiers != null))
				foreach (var identifier in qualifiedName.Identifiers)
					if ((identifier != null) && identifier.TypeArguments != null)
						foreach (var typeArgument in identifier.TypeArguments)
							if ((typeArgument != null) && (CanConstruct(typeArgument, mappings, isCaseSensitive)))
								return true;

			return false;
		}

		/// <summary>
		/// Constructs a resolved qualified name, which replaces type parameters with the type argument.
		/// </summary>
		internal static IQualifiedName Construct(IQualifiedName qualifiedName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");
			if (mappings == null)
				throw new ArgumentNullException("mappings");
			
			// Check the easy cases
			if (!CanConstruct(qualifiedName, mappings, isCaseSensitive))
				return qualifiedName;

			// Check if the qualified name is just a type parameter
			if (IsTypeParameter(qualifiedName, mappings, isCaseSensitive)) {
				// Mapping keys are upper-cased when lookup is case-insensitive, so the dictionary
				// must be built with the same rule.
				var localName = (isCaseSensitive) ? qualifiedName.Identifiers[0].Text : qualifiedName.Identifiers[0].Text.ToUpperInvariant();
				var mapping =  mappings[localName];

				// Preserve array rank specifiers
				if (qualifiedName.HasArrayRankSpecifiers) {
					// Cloning the mapped name lets its rank list be replaced without altering the
					// mapping shared by other lookups.
					var result = new QualifiedName(mapping.QualifiedName, null);
					var arrayRankSpecifiers = new List<int>(mapping.QualifiedName.ArrayRankSpecifiers); // Preserve the array specifiers on the type parameter
					// Mapped ranks come first, then this name's: T[] with T mapped to int[,] gives
					// ranks [2,1], printed as int[,][].
					arrayRankSpecifiers.AddRange(qualifiedName.ArrayRankSpecifiers); // Append any array specifiers in this qualified name
					result.ArrayRankSpecifiers = arrayRankSpecifiers;
					return result;
				}
				else
					return mapping.QualifiedName;
			}

			return new QualifiedName(qualifiedName, mappings, isCaseSensitive);
		}

		/// <summary>
		/// Gets the type parameter mapping associated with this qualified name.
		/// </summary>
		internal static TypeParameterMapping GetTypeParameterMapping(IQualifiedName qualifiedName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			// Only a single bare identifier with no type arguments can be a type parameter; a name
			// like N.T or T<int> never matches.
			if ((mappings != null) && (qualifiedName.Identifiers != null) && (qualifiedName.Identifiers.Count == 1)) {
				var firstIdentifier = qualifiedName.Identifiers[0];
				if (firstIdentifier != null) {
					if ((firstIdentifier.TypeArguments == null) || (firstIdentifier.TypeArguments.Count == 0)) {
						var text = firstIdentifier.Text;
						if (!string.IsNullOrEmpty(text)) {
							var localName = (isCaseSensitive) ? text : firstIdentifier.Text.ToUpperInvariant();
							TypeParameterMapping typeParameterMapping;
							if (mappings.TryGetValue(localName, out typeParameterMapping))
								return typeParameterMapping;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Determines whether the specified qualified name refers to a type defined in a generic type or method's list of type parameters.
		/// </summary>
		internal static bool IsTypeParameter(IQualifiedName qualifiedName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			return (GetTypeParameterMapping(qualifiedName, mappings, isCaseSensitive) != null);
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the alias used in the qualified name.
		/// </summary>
		/// <value>The alias used in the qualified name.</value>
		public string Alias {
			get;
			private set;
		}

		/// <summary>
		/// Gets a list of array rank specifiers used after the qualified name.
		/// </summary>
		/// <value>A list of array rank specifiers used after the qualified name.</value>
		public System.Collections.Generic.IList<int> ArrayRankSpecifiers {
			get;
			private set;
		}

		/// <summary>
		/// Gets whether the qualified name has any array rank specifiers.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the qualified name has array rank specifiers; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasArrayRankSpecifiers {
			get { return ((this.ArrayRankSpecifiers != null) && (this.ArrayRankSpecifiers.Count > 0)); }
		}

		/// <summary>
		/// Gets whether the qualified name has any identifiers.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the qualified name has identifiers; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasIdentifiers {
			get { return ((this.Identifiers != null) && (this.Identifiers.Count > 0)); }
		}

		/// <summary>
		/// Gets a list of <see cref="ISimpleName"/> objects in the qualified name.
		/// </summary>
		/// <value>A list of <see cref="ISimpleName"/> objects in the qualified name.</value>
		public System.Collections.Generic.IList<ISimpleName> Identifiers {
			get;
			private set;
		}

		/// <summary>
		/// Gets whether the qualified name is global.
		/// </summary>
		/// <value><c>true</c> if the qualified name is global; otherwise, <c>false</c>.</value>
		public bool IsGlobal {
			get;
			private set;
		}

		/// <summary>
		/// Gets the pointer level for the qualified name.
		/// </summary>
		/// <value>The pointer level for the qualified name.</value>
		public int PointerLevel {
			get;
			private set;
		}

		#endregion

		/// <summary>
		/// Creates a cloned object representing the current object.
		/// </summary>
		/// <returns>
		/// A cloned object representing the current object.
		/// </returns>
		public IQualifiedName Clone() {
			return new QualifiedName(this, null);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj) {
			var compareTo = obj as IQualifiedName;
			if (compareTo == null) return false;

			// Check identifier count
			if ((compareTo.Identifiers == null) || (Identifiers.Count != compareTo.Identifiers.Count)) return false;

			// Check identifiers
			for (int i = Identifiers.Count - 1; i >= 0; i--) {
				// A null identifier on this side makes the names unequal even when the other side
				// is null too.
				if ((Identifiers[i] == null) || (!Identifiers[i].Equals(compareTo.Identifiers[i])))
					return false;
			}

			// Check the other properties
			if ((this.Alias != compareTo.Alias) || (this.IsGlobal != compareTo.IsGlobal) || (this.PointerLevel != compareTo.PointerLevel))
				return false;

			// Check array rank specifier count
			if ((compareTo.ArrayRankSpecifiers == null) || (this.ArrayRankSpecifiers.Count != compareTo.ArrayRankSpecifiers.Count)) return false;

			// Check array rank specifiers
			for (int i = this.ArrayRankSpecifiers.Count - 1; i >= 0; i--) {
				if (this.ArrayRankSpecifiers[i] != compareTo.ArrayRankSpecifiers[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode() {
			// The hash uses identifiers only, so names differing only in alias, pointer level or
			// ranks collide but stay consistent with Equals.
			int result = 0;
			if (Identifiers != null) {
				foreach (var identifier in Identifiers) {
					// XOR ignores order, so A.B and B.A hash alike.
					if (identifier != null) result ^= identifier.GetHashCode();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current qualified name.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current qualified name.
		/// </returns>
		public override string ToString() {
			var sb = new StringBuilder();

			// An alias takes precedence over global, so both set prints only "alias::".
			if (!string.IsNullOrEmpty(this.Alias)) {
				sb.Append(this.Alias);
				sb.Append("::");
			}
			else if (this.IsGlobal) {
				sb.Append("global::");
			}

			var isFirstIdentifier = true;
			foreach (var identifier in this.Identifiers) {
				if (!isFirstIdentifier) sb.Append(".");
				isFirstIdentifier = false;
				sb.Append(identifier.ToString());
			}

			// Pointer stars come before array brackets, e.g. level 2 with ranks [1] prints
			// "T**[]".
			if (this.PointerLevel > 0)
				sb.Append(new string('*', this.PointerLevel));

			if (this.ArrayRankSpecifiers != null) {
				foreach (var arrayRankSpecifier in this.ArrayRankSpecifiers) {
					sb.Append("[");
					// A rank of n prints n-1 commas: 3 gives "[,,]"; 0 or 1 gives "[]".
					if (arrayRankSpecifier > 1)
						sb.Append(new string(',', arrayRankSpecifier - 1));
					sb.Append("]");
				}
			}

			return sb.ToString();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a simple name in a qualified name.
	/// </summary>
	public class SimpleName : ISimpleName
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="typeArguments">A comma separated list of type arguments, in left to right sequential order.</param>
		public SimpleName(string text, params IQualifiedName[] typeArguments)
		{
			// An empty text is rejected with the same exception as a null one.
			if (string.IsNullOrEmpty(text))
				throw new ArgumentNullException("text");
			this.Text = text;

			// A null params array falls back to a shared empty list rather than staying null, so
			// TypeArguments is never null.
			this.TypeArguments = typeArguments ?? QualifiedName.EmptyQualifiedNameList;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="simpleName">The original <see cref="ISimpleName"/> object.</param>
		internal SimpleName(ISimpleName simpleName)
		{
			if (simpleName == null)
				throw new ArgumentNullException("simpleName");
			this.Text = simpleName.Text;

			List<IQualifiedName> typeArguments = new List<IQualifiedName>();
			if (simpleName.TypeArguments != null)
			{
				// Each type argument is cloned so that the copy shares no qualified names with the
				// source.
				foreach (var typeArgument in simpleName.TypeArguments)
					typeArguments.Add(typeArgument.Clone());
			}
			this.TypeArguments = typeArguments.ToArray();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="simpleName">The original <see cref="QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName"/> object.</param>
		public SimpleName(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName simpleName)
		{
			if (simpleName == null)
				throw new ArgumentNullException("simpleName");
			this.Text = simpleName.Text;

			List<IQualifiedName> typeArguments = new List<IQualifiedName>();
			if (simpleName.HasTypeArguments)
			{
				foreach (var typeArgument in simpleName.TypeArguments)
					typeArguments.Add(new QualifiedName(typeArgument));
			}
			this.TypeArguments = typeArguments.ToArray();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="simpleName">The original <see cref="ISimpleName"/> object.</param>
		/// <param name="mappings">A mapping of type parameters to an <see cref="ITypeReference"/>.</param>
		/// <param name="isCaseSensitive">True if the type lookups are case sensitive; otherwise, false.</param>
		internal SimpleName(ISimpleName simpleName, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive)
		{
			if (simpleName == null)
				throw new ArgumentNullException("simpleName");
			this.Text = simpleName.Text;

			List<IQualifiedName> typeArguments = new List<IQualifiedName>();
			if (simpleName.TypeArguments != null)
			{
				foreach (var typeArg in simpleName.TypeArguments)
				{
					// Null type arguments are dropped, so the result may hold fewer arguments than
					// the source.
					if (typeArg != null)
					{
						// A type argument that names a mapped type parameter is swapped for the
						// mapped name; any other argument is rebuilt with the same mappings so
						// nested parameters are substituted too.
						if (QualifiedName.IsTypeParameter(typeArg, mappings, isCaseSensitive))
						{
							if (isCaseSensitive)
							{
								typeArguments.Add(mappings[typeArg.Identifiers[0].Text].QualifiedName);
							}
							else
							{
								// Without case sensitivity the mapping keys are looked up in upper
								// invariant form, so they must be stored that way.
								typeArguments.Add(mappings[typeArg.Identifiers[0].Text.ToUpperInvariant()].QualifiedName);
							}
						}
						else
							typeArguments.Add(new QualifiedName(typeArg, mappings, isCaseSensitive));
					}
				}
			}
			this.TypeArguments = typeArguments.ToArray();
		}

		/// <summary>
		/// Returns a new copy of the <see cref="ISimpleName"/>.
		/// </summary>
		/// <returns>
		/// A new copy of the original <see cref="ISimpleName"/>.
		/// </returns>
		public ISimpleName Clone()
		{
			return new SimpleName(this);
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		/// True if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			ISimpleName simpleName = obj as ISimpleName;
			if (simpleName == null)
				return false;

			if (this.Text != simpleName.Text)
				return false;

			// A null argument list on the other name never equals this one, even when this one has
			// no arguments.
			if ((simpleName.TypeArguments == null) || (this.TypeArguments.Count != simpleName.TypeArguments.Count))
				return false;

			for (int i = this.TypeArguments.Count - 1; i >= 0; i--)
			{
				if (this.TypeArguments[i] == null || (!this.TypeArguments[i].Equals(simpleName.TypeArguments[i])))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"></see>.</returns>
		public override int GetHashCode()
		{
			if (this.Text == null)
				return base.GetHashCode();

			// Only the text is hashed, so names that differ only in type arguments share a hash
			// code, which keeps the hash consistent with Equals.
			return this.Text.GetHashCode();
		}

		/// <summary>
		/// Gets whether any resolved type arguments are available.
		/// </summary>
		/// <value>
		/// True if any resolved type arguments are available; otherwise, false.
		/// </value>
		public bool HasTypeArguments
		{
			get
			{
				return (this.TypeArguments.Count > 0);
			}
		}

		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		public string Text { get; private set; }

		/// <summary>
		/// Returns the fully qualified type name of this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> containing a fully qualified type name.
		/// </returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.Text);
			if (this.TypeArguments.Count > 0)
			{
				sb.Append("<");
				var found = false;
				foreach (var typeArg in this.TypeArguments)
				{
					// Commas go between arguments only, giving a form like "List<Int32,String>".
					if (found)
						sb.Append(",");
					found = true;
					sb.Append(typeArg.ToString());
				}
				sb.Append(">");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gets the type arguments.
		/// </summary>
		/// <value>
		/// The type arguments.
		/// </value>
		public IList<IQualifiedName> TypeArguments { get; private set; }
	}
}

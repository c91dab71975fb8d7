/*
 * Resolver result of kind Namespace that wraps a collection of namespace definitions, seeded by
 * the constructor with one non-null definition. FullName and Name come from the first non-null
 * entry and are null if there is none; Type is null and TypeIsInstance is false.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
	internal class NamespaceResolverResult : ResolverResultBase, INamespaceResolverResult
	{

		public INamespaceDefinitionCollection Definitions { get; private set; }

		public string FullName
		{
			get
			{
				foreach (INamespaceDefinition namespaceDef in this.Definitions)
				{
					if (namespaceDef != null)
						return namespaceDef.FullName;
				}
				return null;
			}
		}

		public override ResolverResultKind Kind
		{
			get { return ResolverResultKind.Namespace; }
		}

		public override string Name
		{
			get
			{
				foreach (INamespaceDefinition namespaceDef in this.Definitions)
				{
					if (namespaceDef != null)
						return namespaceDef.Name;
				}
				return null;
			}
		}

		public NamespaceResolverResult(INamespaceDefinition namespaceDef)
		{
			if (namespaceDef == null)
				throw new ArgumentNullException(nameof(namespaceDef));

			this.Definitions = new NamespaceDefinitionCollection(true);
			this.Definitions.Add(namespaceDef);
		}

		public override string ToString()
		{
			string fullName = this.FullName;
			int typeCount = 0;
			foreach (INamespaceDefinition namespaceDef in this.Definitions)
			{
				if ((namespaceDef != null) && (namespaceDef.Types != null))
					typeCount += namespaceDef.Types.Count;
			}

			// Types are counted across all definitions, so two definitions holding 3 and 5 types
			// print as 8; an empty or null full name prints as (global).
			return "NamespaceResolverResult[FullName=" + (!string.IsNullOrEmpty(fullName) ? fullName : "(global)") + ", " + typeCount + " TypeDefinitions]";
		}

		public override ITypeReference Type
		{
			get { return null; }
		}

		public override bool TypeIsInstance
		{
			get { return false; }
		}

	}

}

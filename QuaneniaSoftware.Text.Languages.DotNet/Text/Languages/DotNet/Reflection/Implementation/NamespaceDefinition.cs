namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Namespace with its types and children, plus extension methods and standard modules that are
	/// gathered on first use.
	/// </summary>
	internal class NamespaceDefinition : INamespaceDefinition {
		private TypeMemberDefinitionCollection extensionMethods = null;
		private TypeDefinitionCollection standardModules = null;

		/// <summary>
		/// Initializes a new instance of the NamespaceDefinition class.
		/// </summary>
		/// <param name="fullName">The namespace full name.</param>
		/// <param name="name">The namespace name.</param>
		/// <param name="children">The child <see cref="INamespaceDefinitionCollection"/> instances.</param>
		/// <param name="types">The discovered <see cref="ITypeDefinitionCollection"/> instances.</param>
		public NamespaceDefinition(string fullName, string name, INamespaceDefinitionCollection children, ITypeDefinitionCollection types) {
			if (fullName == null)
				throw new ArgumentNullException("fullName");
			if (name == null)
				throw new ArgumentNullException("name");
			if (children == null)
				throw new ArgumentNullException("children");
			if (types == null)
				throw new ArgumentNullException("types");
			
			this.FullName = fullName;
			this.Name = name;
			this.Children = children;
			this.Types = types;
		}
		
		#region MergeExtensionMethods
		/// <summary>
		/// Merges extension methods from a type.
		/// </summary>
		/// <param name="type">The type.</param>
		internal void MergeExtensionMethods(ITypeDefinition type) {
			// Before the first read the collection does not exist yet and will be built from
			// Types, so there is nothing to update here.
			if (this.extensionMethods == null)
				return;
			if (ReferenceEquals(this.extensionMethods, TypeMemberDefinitionCollection.Empty) && (type != null) && type.IsExtension) {
				this.extensionMethods = new TypeMemberDefinitionCollection();
				this.extensionMethods.IsReadOnlyCore = true;
			}
			
			if ((type != null) && type.IsExtension) {
				ITypeMemberDefinitionCollection members = type.Members;
				if (members != null)
					foreach (ITypeMemberDefinition member in members)
						if ((member != null) && member.IsExtension && (member.Kind == TypeMemberDefinitionKind.Method))
							this.extensionMethods.AddInternal(member);
			}
		}
		#endregion
		
		#region MergeStandardModule
		/// <summary>
		/// Merges a standard module.
		/// </summary>
		/// <param name="type">The type.</param>
		internal void MergeStandardModule(ITypeDefinition type) {
			// As with extension methods, nothing is tracked until StandardModules has been read
			// once.
			if (this.standardModules == null)
				return;
			if (ReferenceEquals(this.standardModules, TypeDefinitionCollection.Empty) && (type != null) && type.IsStandardModule) {
				this.standardModules = new TypeDefinitionCollection();
				this.standardModules.IsReadOnlyCore = true;
			}
			
			if ((type != null) && type.IsStandardModule)
				this.standardModules.AddInternal(type);
		}
		#endregion
		
		#region UnmergeExtensionMethods
		/// <summary>
		/// Unmerges extension methods from a type.
		/// </summary>
		/// <param name="type">The type.</param>
		internal void UnmergeExtensionMethods(ITypeDefinition type) {
			if (this.extensionMethods == null)
				return;
			
			if ((type != null) && type.IsExtension) {
				ITypeMemberDefinitionCollection members = type.Members;
				if (members != null)
					foreach (ITypeMemberDefinition member in members)
						if ((member != null) && member.IsExtension && (member.Kind == TypeMemberDefinitionKind.Method))
							this.extensionMethods.RemoveInternal(member);
			}
		}
		#endregion
		
		#region UnmergeStandardModule
		/// <summary>
		/// Unmerges a standard module.
		/// </summary>
		/// <param name="type">The type.</param>
		internal void UnmergeStandardModule(ITypeDefinition type) {
			if (this.standardModules == null)
				return;
			
			if ((type != null) && type.IsStandardModule)
				this.standardModules.RemoveInternal(type);
		}
		#endregion
		
		#region Common Properties

		/// <summary>
		/// Gets the child namespaces.
		/// </summary>
		public INamespaceDefinitionCollection Children { get; private set; }
		
		/// <summary>
		/// Gets a list of all <c>Extension</c> methods defined within types defined in the namespace.
		/// </summary>
		public ITypeMemberDefinitionCollection ExtensionMethods {
			get {
				// Only methods flagged as extensions, inside types flagged as extensions, are
				// collected.
				if (this.extensionMethods == null) {
					// Build collection
					foreach (ITypeDefinition type in this.Types) {
						if ((type != null) && type.IsExtension) {
							ITypeMemberDefinitionCollection members = type.Members;
							if (members != null)
								foreach (ITypeMemberDefinition member in members)
									if ((member != null) && member.IsExtension && (member.Kind == TypeMemberDefinitionKind.Method)) {
										// The collection is created only when a match is found; a
										// namespace with no matches shares the empty collection.
										if (this.extensionMethods == null)
											this.extensionMethods = new TypeMemberDefinitionCollection();
										this.extensionMethods.Add(member);
									}
						}
					}
					
					if (this.extensionMethods != null)
						this.extensionMethods.IsReadOnlyCore = true;
					else
						this.extensionMethods = (TypeMemberDefinitionCollection)TypeMemberDefinitionCollection.Empty;
				}
				return this.extensionMethods;
			}
		}
		
		/// <summary>
		/// Gets the namespace fully qualified name.
		/// </summary>
		public string FullName { get; private set; }

		/// <summary>
		/// Gets the namespace name.
		/// </summary>
		public string Name { get; private set; }
		
		/// <summary>
		/// Gets a list of all types defined in the namespace that have <c>isStandardModule</c> flags set.
		/// </summary>
		public ITypeDefinitionCollection StandardModules {
			get {
				if (this.standardModules == null) {
					// Build collection
					foreach (ITypeDefinition type in this.Types) {
						if ((type != null) && type.IsStandardModule) {
							// As with extension methods, an empty result falls back to the shared
							// empty collection.
							if (this.standardModules == null)
								this.standardModules = new TypeDefinitionCollection();
							this.standardModules.Add(type);
						}
					}
					
					if (this.standardModules != null)
						this.standardModules.IsReadOnlyCore = true;
					else
						this.standardModules = (TypeDefinitionCollection)TypeDefinitionCollection.Empty;
				}
				return this.standardModules;
			}
		}
		
		/// <summary>
		/// Returns a <see cref="string"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			// The global namespace has an empty full name and is shown as "(global)".
			return "NamespaceDefinition[FullName=" + (!string.IsNullOrEmpty(this.FullName) ? this.FullName : "(global)") + ", " + this.Types.Count + " TypeDeclarations]";
		}
		
		/// <summary>
		/// Returns a <see cref="String"/> representing a hierarchical tree of all types in this <see cref="INamespaceDefinition"/>.
		/// </summary>
		public string ToTreeString(int indentLevel) {
			StringBuilder result = new StringBuilder();
			result.Append(new string('\t', indentLevel));
			result.Append(!string.IsNullOrEmpty(this.Name) ? this.Name : "(global)");
			result.Append(" (");
			result.Append(this.Types.Count);
			result.AppendLine(" types)");
			
			if (this.Children.Any())
				foreach (INamespaceDefinition childDef in this.Children)
					result.Append(childDef.ToTreeString(Math.Min(1000000, indentLevel) + 1));
			
			return result.ToString();
		}
		
		/// <summary>
		/// Gets the discovered types.
		/// </summary>
		public ITypeDefinitionCollection Types { get; private set; }
		#endregion
	}
}

using QuaneniaSoftware.Text.Parsing;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Loads type definitions from source files.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class SourceFileLoader {

		private bool isCaseSensitive;
		private Dictionary<ITypeDefinition, string> defaultMemberNames = new Dictionary<ITypeDefinition, string>();
		private Stack<NamespaceDeclaration> namespaceDeclarationStack = new Stack<NamespaceDeclaration>();
		private IAssemblyName projectAssemblyName;
		private List<ITypeDefinition> typeDefinitions = new List<ITypeDefinition>();
		private List<List<ITypeParameter>> typeParameterStack = new List<List<ITypeParameter>>();
		private int typeParameterStackIndex = -1;

		/// <summary>
		/// Initializes a new instance of the <see cref="SourceFileLoader"/> class.
		/// </summary>
		/// <param name="assemblyName">The assembly name.</param>
		/// <param name="isCaseSensitive">A value indicating whether the loaded source is case-sensitive.</param>
		/// <exception cref="ArgumentNullException"><paramref name="assemblyName"/> is <see langword="null"/>.</exception>
		public SourceFileLoader(IAssemblyName assemblyName, bool isCaseSensitive) {
			if (assemblyName == null)
				throw new ArgumentNullException("assemblyName");

			projectAssemblyName = assemblyName;

			this.isCaseSensitive = isCaseSensitive;
		}

		/// <summary>
		/// Appends the namespace declaration directives.
		/// </summary>
		/// <param name="reflectionNamespaceDecl">The reflection namespace declaration.</param>
		/// <param name="member">The member.</param>
		private static void AppendNamespaceDeclarationDirectives(NamespaceDeclaration reflectionNamespaceDecl, IAstNode member) {
			var usingDirectiveSection = member as Ast.Implementation.UsingDirectiveSection;
			if (usingDirectiveSection != null) {
				if (usingDirectiveSection.HasDirectives) {
					foreach (var usingDirective in usingDirectiveSection.Directives) {
						if (usingDirective.Name != null && usingDirective.Name.HasIdentifiers) {
							if (!String.IsNullOrEmpty(usingDirective.Alias))
								reflectionNamespaceDecl.AliasedUsingDirectives.Add(new AliasedUsingDirective(usingDirective.Alias, new QualifiedName(usingDirective.Name)));
							else
								reflectionNamespaceDecl.UsingDirectives.Add(new UsingDirective(new QualifiedName(usingDirective.Name)));
						}
					}
				}
			} else {
				var externUsingDirectiveSection = member as Ast.Implementation.ExternalAliasDirectiveSection;
				if (externUsingDirectiveSection != null) {
					if (externUsingDirectiveSection.HasDirectives) {
						foreach (var extUsingDirective in externUsingDirectiveSection.Directives) {
							if (!String.IsNullOrEmpty(extUsingDirective.Alias))
								reflectionNamespaceDecl.ExternalAliasDirectives.Add(new ExternalAliasDirective(extUsingDirective.Alias));
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="TypeBase.Flags"/> access flags of a type modifier.
		/// </summary>
		/// <param name="modifiers">The <see cref="Ast.Modifiers"/>.</param>
		/// <param name="defaultValue">The default value do use if no access flags are indicated in <paramref name="modifiers"/>.</param>
		/// <returns>The access flags.</returns>
		private static TypeBase.Flags GetTypeBaseAccessFlags(Ast.Modifiers modifiers, TypeBase.Flags defaultValue) {
			// Checks run from widest to narrowest, so a combined "protected internal" modifier
			// maps to FamilyOrAssembly before the single Family or Assembly bits are tested.
			if ((modifiers & Ast.Modifiers.Public) == Ast.Modifiers.Public)
				return TypeBase.Flags.IsPublic;
			else if ((modifiers & Ast.Modifiers.FamilyOrAssembly) == Ast.Modifiers.FamilyOrAssembly)
				return TypeBase.Flags.IsFamilyOrAssembly;
			else if ((modifiers & Ast.Modifiers.Family) == Ast.Modifiers.Family)
				return TypeBase.Flags.IsFamily;
			else if ((modifiers & Ast.Modifiers.Assembly) == Ast.Modifiers.Assembly)
				return TypeBase.Flags.IsAssembly;
			else if ((modifiers & Ast.Modifiers.Private) == Ast.Modifiers.Private)
				return TypeBase.Flags.IsPrivate;

			return defaultValue;
		}

		/// <summary>
		/// Gets the <see cref="TypeMemberDefinitionBase.Flags"/> access flags of a type member modifier.
		/// </summary>
		/// <param name="modifiers">The <see cref="Ast.Modifiers"/>.</param>
		/// <param name="defaultValue">The default value do use if no access flags are indicated in <paramref name="modifiers"/>.</param>
		/// <returns>The access flags.</returns>
		private static TypeMemberDefinitionBase.Flags GetTypeMemberBaseAccessFlags(Ast.Modifiers modifiers, TypeMemberDefinitionBase.Flags defaultValue) {
			if ((modifiers & Ast.Modifiers.Public) == Ast.Modifiers.Public)
				return TypeMemberDefinitionBase.Flags.IsPublic;
			else if ((modifiers & Ast.Modifiers.FamilyOrAssembly) == Ast.Modifiers.FamilyOrAssembly)
				return TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly;
			else if ((modifiers & Ast.Modifiers.Family) == Ast.Modifiers.Family)
				return TypeMemberDefinitionBase.Flags.IsFamily;
			else if ((modifiers & Ast.Modifiers.Assembly) == Ast.Modifiers.Assembly)
				return TypeMemberDefinitionBase.Flags.IsAssembly;
			else if ((modifiers & Ast.Modifiers.Private) == Ast.Modifiers.Private)
				return TypeMemberDefinitionBase.Flags.IsPrivate;

			return defaultValue;
		}

		/// <summary>
		/// Returns a list of type parameters from a type declaration.
		/// </summary>
		/// <param name="typeDecl">The type declaration.</param>
		/// <returns>A list of type parameters from a type declaration.</returns>
		private static IList<Ast.Implementation.TypeParameter> GetTypeParameters(Ast.Implementation.TypeDeclaration typeDecl) {
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");

			// Enumerations are absent from this switch, so they always return null and are never
			// treated as generic.
			switch (typeDecl.Kind) {

				case Ast.TypeDeclarationKind.Class:
					var classDecl = (Ast.Implementation.ClassDeclaration)typeDecl;
					if (classDecl.HasTypeParameters)
						return classDecl.TypeParameters;
					break;

				case Ast.TypeDeclarationKind.Delegate:
					var delegateDecl = (Ast.Implementation.DelegateDeclaration)typeDecl;
					if (delegateDecl.HasTypeParameters)
						return delegateDecl.TypeParameters;
					break;

				case Ast.TypeDeclarationKind.Interface:
					var interfaceDecl = (Ast.Implementation.InterfaceDeclaration)typeDecl;
					if (interfaceDecl.HasTypeParameters)
						return interfaceDecl.TypeParameters;
					break;

				case Ast.TypeDeclarationKind.Structure:
					var structureDecl = (Ast.Implementation.StructureDeclaration)typeDecl;
					if (structureDecl.HasTypeParameters)
						return structureDecl.TypeParameters;
					break;
			}

			return null;
		}

		/// <summary>
		/// Returns a reference to an AST-based type.
		/// </summary>
		/// <param name="typeName">The target type name.</param>
		/// <returns>A reference to an AST-based type.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeName"/> is <see langword="null"/>.</exception>
		private ITypeReference GetTypeReference(Ast.Implementation.QualifiedName typeName) {
			if (typeName == null)
				throw new ArgumentNullException("typeName");

			TypeBase retVal;
			// A name whose last identifier has type arguments, such as List<int>, becomes a
			// constructed reference. Its arguments are resolved recursively through this method,
			// so they can themselves be type parameters.
			if ((typeName.HasIdentifiers) && (typeName.Identifiers.Last().HasTypeArguments)) {
				retVal = new ConstructedTypeReference();
				InitializeConstructedTypeReference((ConstructedTypeReference)retVal, typeName);
			}
			else {

				// Make sure we're not referring to a type parameter
				if ((typeName.HasIdentifiers) && (typeName.Identifiers.Count == 1) && (!typeName.Identifiers[0].HasTypeArguments)) {
					// Searches from the innermost generic scope outward, so a method type
					// parameter shadows a type parameter of the same name on an enclosing type.
					// The comparison follows the loader's case sensitivity.
					for (int i = typeParameterStackIndex; i >= 0; i--) {
						foreach (var typeParameter in this.typeParameterStack[i]) {
							if (typeParameter != null) {
								if (String.Compare(typeName.Identifiers[0].Text, typeParameter.Name, (isCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) == 0) {
									// An array of a type parameter, such as T[], cannot reuse the
									// shared type parameter object. It gets its own public, sealed
									// reference instead, matching the array handling in
									// InitializeTypeReference.
									if (typeName.HasArrayRankSpecifiers) {
										retVal = new TypeReference();
										retVal.flags |= TypeBase.Flags.IsPublic;
										retVal.flags |= TypeBase.Flags.IsSealed;
										((TypeReference)retVal).qualifiedName = new QualifiedName(typeName);
										return retVal;
									}
									return typeParameter;
								}
							}
						}
					}
				}

				retVal = new TypeReference();
				InitializeTypeReference((TypeReference)retVal, typeName);
			}

			return retVal;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructedTypeReference"/> class.
		/// </summary>
		/// <param name="type">An added <see cref="TypeReference"/> that does not need additional initialization.</param>
		/// <param name="typeName">The name of the type representing the type reference.</param>
		/// <exception cref="ArgumentNullException"><paramref name="typeName"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="typeName"/> has no last identifier that represents a generic type.</exception>
		private void InitializeConstructedTypeReference(ConstructedTypeReference type, Ast.Implementation.QualifiedName typeName) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (typeName == null)
				throw new ArgumentNullException("typeName");
			if ((!typeName.HasIdentifiers) || (!typeName.Identifiers.Last().HasTypeArguments))
				throw new ArgumentOutOfRangeException("typeName");

			// Intitialize base
			this.InitializeTypeReference(type, typeName);

			type.flags |= TypeBase.Flags.IsGenericType;
			var typeArguments = typeName.Identifiers.Last().TypeArguments;
			if ((typeArguments != null) && (typeArguments.Count > 0)) {
				type.typeArguments = new TypeReferenceCollection();
				foreach (var typeArgument in typeArguments)
					type.typeArguments.Add(this.GetTypeReference(typeArgument));
				type.typeArguments.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructorDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="ConstructorDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializeConstructorDefinition(ConstructorDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.ConstructorDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			// A static constructor is named ".cctor" and an instance constructor ".ctor". This
			// relies on the base initialization above having already set IsStatic.
			member.name = (member.IsStatic ? ".cctor" : ".ctor");

			// Load parameters
			if (memberDecl.HasParameters) {
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
				}
				member.parameters.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EventDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="EventDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <param name="declarator">The AST declarator.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="declarator"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "EventHandler")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.set_Text(System.String)")]
		private void InitializeEventDefinition(EventDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.EventDeclaration memberDecl, Ast.Implementation.VariableDeclarator declarator) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (declarator == null)
				throw new ArgumentNullException("declarator");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = (declarator.Name != null ? declarator.Name.Text : null);
			if (memberDecl.DelegateType != null) {
				member.returnType = this.GetTypeReference(memberDecl.DelegateType);
			} else if (memberDecl.DelegateDeclaration != null) {
				// An inline delegate declaration with no name is given the name of the event plus
				// "EventHandler", and this name is written back into the AST node. For example,
				// event Clicked gets the name "ClickedEventHandler".
				if (memberDecl.DelegateDeclaration.Name == null)
					memberDecl.DelegateDeclaration.Name = new Ast.Implementation.SimpleName() { Text = member.name + "EventHandler" };
				// The delegate is loaded as a nested type of the declaring type, so it appears
				// among that type's nested types and in the global type list.
				member.returnType = this.LoadTypeDeclaration((declaringTypeDef != null ? declaringTypeDef.Namespace : null) ?? string.Empty, declaringTypeDef, memberDecl.DelegateDeclaration);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EventDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="EventDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <param name="name">The AST name.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "EventHandler")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.set_Text(System.String)")]
		private void InitializeEventDefinition(EventDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.InterfaceEventDeclaration memberDecl, Ast.Implementation.SimpleName name) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = (name != null ? name.Text : null);
			if (memberDecl.DelegateType != null) {
				member.returnType = GetTypeReference(memberDecl.DelegateType);
			} else if (memberDecl.DelegateDeclaration != null) {
				if (memberDecl.DelegateDeclaration.Name == null)
					memberDecl.DelegateDeclaration.Name = new Ast.Implementation.SimpleName() { Text = member.name + "EventHandler" };
				member.returnType = LoadTypeDeclaration((declaringTypeDef != null ? declaringTypeDef.Namespace : null) ?? string.Empty, declaringTypeDef, memberDecl.DelegateDeclaration);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FieldDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="FieldDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializeFieldDefinition(FieldDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.EnumerationMemberDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			// Enum members are constant fields whose type is the enum itself.
			member.flags |= TypeMemberDefinitionBase.Flags.IsLiteral;

			member.name = (memberDecl.Name != null ? memberDecl.Name.Text : null);
			member.returnType = declaringTypeDef;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FieldDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="FieldDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <param name="declarator">The AST declarator.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="declarator"/> is <see langword="null"/>.</exception>
		private void InitializeFieldDefinition(FieldDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.FieldDeclaration memberDecl, Ast.Implementation.VariableDeclarator declarator) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (declarator == null)
				throw new ArgumentNullException("declarator");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			// A constant declarator is treated as both literal and static, matching how constants
			// are exposed by reflection.
			if (declarator.Kind == Ast.VariableDeclaratorKind.Constant)
				member.flags |= TypeMemberDefinitionBase.Flags.IsLiteral | TypeMemberDefinitionBase.Flags.IsStatic;

			member.name = (declarator.Name != null ? declarator.Name.Text : null);
			member.returnType = (declarator.Type != null ? this.GetTypeReference(declarator.Type) : null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericMethodDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="GenericMethodDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> has no type propeters.</exception>
		private void InitializeGenericMethodDefinition(GenericMethodDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.MethodDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (!memberDecl.HasTypeParameters)
				throw new ArgumentNullException("memberDecl");

			// These flags and the type parameters are set before InitializeMethodDefinition runs
			// because that method checks IsGenericMethodDefinition to decide whether to push the
			// type parameters while it reads the return and parameter types.
			member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethod;
			member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethodDefinition;

			// Load type parameters
			member.typeParameters = new TypeParameterCollection();
			int position = 0;
			foreach (var typeParameterDecl in memberDecl.TypeParameters) {
				var typeParameter = new TypeParameter();
				InitializeTypeParameter(typeParameter, typeParameterDecl, position++);
				typeParameter.declaringMember = member;
				member.typeParameters.Add(typeParameter);
			}
			member.typeParameters.IsReadOnlyCore = true;

			// Initialize base members
			this.InitializeMethodDefinition(member, declaringTypeDef, memberDecl);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericMethodDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="GenericMethodDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> has no type propeters.</exception>
		private void InitializeGenericMethodDefinition(GenericMethodDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.InterfaceMethodDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (!memberDecl.HasTypeParameters)
				throw new ArgumentNullException("memberDecl");

			member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethod;
			member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethodDefinition;

			// Load type parameters
			member.typeParameters = new TypeParameterCollection();
			int position = 0;
			foreach (var typeParameterDecl in memberDecl.TypeParameters) {
				var typeParameter = new TypeParameter();
				InitializeTypeParameter(typeParameter, typeParameterDecl, position++);
				typeParameter.declaringMember = member;
				member.typeParameters.Add(typeParameter);
			}
			member.typeParameters.IsReadOnlyCore = true;

			// Initialize base members
			this.InitializeMethodDefinition(member, declaringTypeDef, memberDecl);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericTypeDefinition"/> class.
		/// </summary>
		/// <param name="type">The added <see cref="GenericTypeDefinition"/> that does not need additional initialization.</param>
		/// <param name="containingNamespace">The namespace containing the type.</param>
		/// <param name="namespaceDeclaration">The namespace declaration that contains the type.</param>
		/// <param name="declaringTypeDef">The type definition that declares the type.</param>
		/// <param name="typeDecl">The type AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="typeDecl"/> is <see langword="null"/>.</exception>
		private void InitializeGenericTypeDefinition(GenericTypeDefinition type, string containingNamespace, INamespaceDeclaration namespaceDeclaration, ITypeDefinition declaringTypeDef, Ast.Implementation.TypeDeclaration typeDecl) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");

			// Populate type parameters
			var typeParameters = GetTypeParameters(typeDecl);
			if (typeParameters != null) {
				type.typeParameters = new TypeParameterCollection();
				int position = 0;
				foreach (var typeParameterDecl in typeParameters) {
					var typeParameter = new TypeParameter();
					InitializeTypeParameter(typeParameter, typeParameterDecl, position++);
					typeParameter.declaringType = type;
					type.typeParameters.Add(typeParameter);
				}
				type.typeParameters.IsReadOnlyCore = true;
			}

			InitializeTypeDefinition(type, containingNamespace, namespaceDeclaration, declaringTypeDef, typeDecl);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="MethodDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializeMethodDefinition(MethodDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.MethodDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			if ((memberDecl.Modifiers & Ast.Modifiers.Async) == Ast.Modifiers.Async)
				member.flags |= TypeMemberDefinitionBase.Flags.IsAsync;

			member.name = (memberDecl.Name != null ? memberDecl.Name.Text : null);

			// Method type parameters are in scope while the return and parameter types are read,
			// so a return or parameter type T resolves to the method's T.
			if (member.IsGenericMethodDefinition)
				this.PushTypeParameters(member.TypeParameters);

			member.returnType = ((memberDecl.ReturnType != null) && (memberDecl.ReturnType.Type != null) ? this.GetTypeReference(memberDecl.ReturnType.Type) : null);

			// Load parameters
			if (memberDecl.HasParameters) {
				bool isFirst = true;
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					this.InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
					// Extension status can come from the first parameter's modifier or from an
					// Extension attribute already applied by InitializeTypeMemberBase. Whichever
					// came first, the other is made to match, and only for static methods.
					if ((isFirst) && (member.IsStatic)) {
						if (parameter.IsExtension)
							member.flags |= TypeMemberDefinitionBase.Flags.IsExtension;
						else if (member.IsExtension)
							parameter.flags |= ParameterDefinition.Flags.IsExtension;
					}
					isFirst = false;
				}
				member.parameters.IsReadOnlyCore = true;
			}

			if (member.IsGenericMethodDefinition)
				this.PopTypeParameters();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="MethodDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializeMethodDefinition(MethodDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.InterfaceMethodDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = (memberDecl.Name != null ? memberDecl.Name.Text : null);
			if (member.IsGenericMethodDefinition)
				this.PushTypeParameters(member.TypeParameters);
			member.returnType = ((memberDecl.ReturnType != null) && (memberDecl.ReturnType.Type != null) ? this.GetTypeReference(memberDecl.ReturnType.Type) : null);

			// Load parameters
			if (memberDecl.HasParameters) {
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					this.InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
				}
				member.parameters.IsReadOnlyCore = true;
			}

			if (member.IsGenericMethodDefinition)
				this.PopTypeParameters();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OperatorDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="OperatorDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializeOperatorDefinition(OperatorDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.OperatorDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = memberDecl.Operator.GetOverloadedOperatorMethodName();
			member.returnType = ((memberDecl.ReturnType != null) && (memberDecl.ReturnType.Type != null) ? this.GetTypeReference(memberDecl.ReturnType.Type) : null);

			// Load parameters
			if (memberDecl.HasParameters) {
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					this.InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
				}
				member.parameters.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterDefinition"/> class.
		/// </summary>
		/// <param name="parameter">The added <see cref="ParameterDefinition"/> that does not need additional initialization.</param>
		/// <param name="parameterDecl">The parameter AST declaration node.</param>
		/// <param name="declaringMemberDef">The method definition that declares the parameter.</param>
		/// <exception cref="ArgumentNullException"><paramref name="parameter"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="parameterDecl"/> is <see langword="null"/>.</exception>
		private void InitializeParameterDefinition(ParameterDefinition parameter, Ast.Implementation.ParameterDeclaration parameterDecl, ITypeMemberDefinition declaringMemberDef) {
			if (parameter == null)
				throw new ArgumentNullException("parameter");
			if (parameterDecl == null)
				throw new ArgumentNullException("parameterDecl");

			// "ref" and "out" both make a parameter by-reference. The flag is applied only when
			// the parameter has a resolved type.
			bool isByReference = (((parameterDecl.Modifiers & Ast.ParameterModifiers.ByReference) == Ast.ParameterModifiers.ByReference) || ((parameterDecl.Modifiers & Ast.ParameterModifiers.Output) == Ast.ParameterModifiers.Output));

			parameter.declaringMember = declaringMemberDef;
			parameter.name = (parameterDecl.Name != null ? parameterDecl.Name.Text : null);
			parameter.type = (parameterDecl.Type != null ? GetTypeReference(parameterDecl.Type) : null);
			if (parameter.Type != null) {
				if (isByReference)
					parameter.flags |= ParameterDefinition.Flags.IsByReference;
			}

			if ((parameterDecl.Modifiers & Ast.ParameterModifiers.Extension) == Ast.ParameterModifiers.Extension)
				parameter.flags |= ParameterDefinition.Flags.IsExtension;
			if ((parameterDecl.Modifiers & Ast.ParameterModifiers.Optional) == Ast.ParameterModifiers.Optional)
				parameter.flags |= ParameterDefinition.Flags.IsOptional;
			if ((parameterDecl.Modifiers & Ast.ParameterModifiers.Output) == Ast.ParameterModifiers.Output)
				parameter.flags |= ParameterDefinition.Flags.IsOutput;
			if ((parameterDecl.Modifiers & Ast.ParameterModifiers.ParameterArray) == Ast.ParameterModifiers.ParameterArray)
				parameter.flags |= ParameterDefinition.Flags.IsParameterArray;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="PropertyDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializePropertyDefinition(PropertyDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.PropertyDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = (memberDecl.Name != null ? memberDecl.Name.Text : null);
			member.returnType = ((memberDecl.Type != null) && (memberDecl.Type.Type != null) ? this.GetTypeReference(memberDecl.Type.Type) : null);

			// Determine accessors
			Ast.Implementation.AccessorDeclaration getAccessorDecl = null;
			Ast.Implementation.AccessorDeclaration setAccessorDecl = null;
			if ((memberDecl.Body != null) && (memberDecl.Body.HasAccessors)) {
				foreach (var accessorDecl in memberDecl.Body.Accessors) {
					if (accessorDecl != null) {
						switch (accessorDecl.Kind) {
							case Ast.AccessorKind.Get:
								getAccessorDecl = accessorDecl;
								break;
							case Ast.AccessorKind.Set:
								setAccessorDecl = accessorDecl;
								break;
						}
					}
				}
			}

			if ((memberDecl.Modifiers & Ast.Modifiers.Default) == Ast.Modifiers.Default)
				member.flags |= TypeMemberDefinitionBase.Flags.IsDefault;
			// A property with only a get accessor is read-only and one with only a set is
			// write-only. With both or neither, neither flag is set.
			if ((getAccessorDecl != null) && (setAccessorDecl == null))
				member.flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;
			else if ((getAccessorDecl == null) && (setAccessorDecl != null))
				member.flags |= TypeMemberDefinitionBase.Flags.IsWriteOnly;

			// Load parameters
			if (memberDecl.HasParameters) {
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					this.InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
				}
				member.parameters.IsReadOnlyCore = true;
			}

			// Determine if the member is the default
			string defaultMemberName;
			// A type's DefaultMember attribute is recorded while its own attributes are read in
			// InitializeTypeBase. That runs before any member is loaded, so the property names it
			// are already known here.
			if ((declaringTypeDef != null) && (this.defaultMemberNames.TryGetValue(declaringTypeDef, out defaultMemberName)))
				if (member.name == defaultMemberName)
					member.flags |= TypeMemberDefinitionBase.Flags.IsDefault;

			// Determine access flags from accessors
			if ((getAccessorDecl != null) && (setAccessorDecl != null)) {
				// Each accessor with no access modifier of its own inherits the property's access.
				// Only when the two accessors differ is the more restrictive one recorded.
				var getAccessorFlags = GetTypeMemberBaseAccessFlags(getAccessorDecl.Modifiers, member.flags & TypeMemberDefinitionBase.Flags.AccessMask);
				var setAccessorFlags = GetTypeMemberBaseAccessFlags(setAccessorDecl.Modifiers, member.flags & TypeMemberDefinitionBase.Flags.AccessMask);
				if (getAccessorFlags != setAccessorFlags) {
					TypeMemberDefinitionBase.Flags maxFlags;
					// This relies on the access flags being ordered from most to least
					// restrictive, so the smaller value is the narrower accessor. For example, a
					// public property with a private set marks the set accessor as changed and as
					// private.
					if (getAccessorFlags < setAccessorFlags) {
						member.flags |= TypeMemberDefinitionBase.Flags.PropertyGetAccessorAccessChange;
						maxFlags = getAccessorFlags;
					} else {
						member.flags |= TypeMemberDefinitionBase.Flags.PropertySetAccessorAccessChange;
						maxFlags = setAccessorFlags;
					}
					switch (maxFlags) {
						case TypeMemberDefinitionBase.Flags.IsPrivate:
							member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsPrivate;
							break;
						case TypeMemberDefinitionBase.Flags.IsAssembly:
							member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsAssembly;
							break;
						case TypeMemberDefinitionBase.Flags.IsFamily:
							member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsFamily;
							break;
						case TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly:
							member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsFamilyOrAssembly;
							break;
						// A public accessor needs no extra flag. It cannot be the narrower one,
						// since only the narrower of two differing accessors reaches this switch.
						case TypeMemberDefinitionBase.Flags.IsPublic:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyDefinition"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="PropertyDefinition"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		private void InitializePropertyDefinition(PropertyDefinition member, ITypeDefinition declaringTypeDef, Ast.Implementation.InterfacePropertyDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Initialize base members
			this.InitializeTypeMemberBase(member, declaringTypeDef, memberDecl);

			member.name = (memberDecl.Name != null ? memberDecl.Name.Text : null);
			member.returnType = ((memberDecl.Type != null) && (memberDecl.Type.Type != null) ? this.GetTypeReference(memberDecl.Type.Type) : null);

			// Determine accessors
			Ast.Implementation.InterfaceAccessorDeclaration getAccessorDecl = null;
			Ast.Implementation.InterfaceAccessorDeclaration setAccessorDecl = null;
			if (memberDecl.HasAccessors) {
				foreach (var accessorDecl in memberDecl.Accessors) {
					if (accessorDecl != null) {
						switch (accessorDecl.Kind) {
							case Ast.AccessorKind.Get:
								getAccessorDecl = accessorDecl;
								break;
							case Ast.AccessorKind.Set:
								setAccessorDecl = accessorDecl;
								break;
						}
					}
				}
			}

			if ((memberDecl.Modifiers & Ast.Modifiers.Default) == Ast.Modifiers.Default)
				member.flags |= TypeMemberDefinitionBase.Flags.IsDefault;
			if ((getAccessorDecl != null) && (setAccessorDecl == null))
				member.flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;
			else if ((getAccessorDecl == null) && (setAccessorDecl != null))
				member.flags |= TypeMemberDefinitionBase.Flags.IsWriteOnly;

			// Load parameters
			if (memberDecl.HasParameters) {
				member.parameters = new ParameterDefinitionCollection();
				foreach (var parameterDecl in memberDecl.Parameters) {
					var parameter = new ParameterDefinition();
					this.InitializeParameterDefinition(parameter, parameterDecl, member);
					member.parameters.Add(parameter);
				}
				member.parameters.IsReadOnlyCore = true;
			}

			// Determine if the member is the default
			string defaultMemberName;
			if ((declaringTypeDef != null) && (this.defaultMemberNames.TryGetValue(declaringTypeDef, out defaultMemberName)))
				if (member.name == defaultMemberName)
					member.flags |= TypeMemberDefinitionBase.Flags.IsDefault;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeDefinition"/> class.
		/// </summary>
		/// <param name="type">The added <see cref="TypeDefinition"/> that does not need additional initialization.</param>
		/// <param name="typeDecl">The type AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="typeDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeTypeBase(TypeDefinition type, Ast.Implementation.TypeDeclaration typeDecl) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");

			// Determine base classification flags
			switch (typeDecl.Kind) {

				case Ast.TypeDeclarationKind.Class:
					type.flags |= TypeBase.Flags.IsClass;
					var classDecl = typeDecl as Ast.Implementation.ClassDeclaration;
					if ((classDecl != null) && (classDecl.IsStandardModule))
						type.flags |= TypeBase.Flags.IsStandardModule;
					break;

				case Ast.TypeDeclarationKind.Delegate:
					type.flags |= TypeBase.Flags.IsDelegate;
					break;

				case Ast.TypeDeclarationKind.Enumeration:
					type.flags |= TypeBase.Flags.IsEnumeration;
					break;

				case Ast.TypeDeclarationKind.Interface:
					type.flags |= TypeBase.Flags.IsInterface;
					break;

				case Ast.TypeDeclarationKind.Structure:
					type.flags |= TypeBase.Flags.IsStructure;
					break;
			}

			// Determine access flags
			type.flags |= GetTypeBaseAccessFlags(typeDecl.Modifiers, TypeBase.Flags.IsAssembly);

			// Determine if the type is a generic type definition
			var typeParameters = GetTypeParameters(typeDecl);
			if (typeParameters != null) {
				type.flags |= TypeBase.Flags.IsGenericType;
				type.flags |= TypeBase.Flags.IsGenericTypeDefinition;
			}

			if ((typeDecl.Modifiers & Ast.Modifiers.Abstract) == Ast.Modifiers.Abstract)
				type.flags |= TypeBase.Flags.IsAbstract;
			if ((typeDecl.Modifiers & Ast.Modifiers.Final) == Ast.Modifiers.Final)
				type.flags |= TypeBase.Flags.IsSealed;

			// Populate flags from attribute sections
			if (typeDecl.HasAttributeSections) {

				foreach (var attributeSection in typeDecl.AttributeSections) {
					if ((attributeSection != null) && (attributeSection.HasAttributes)) {
						foreach (var attribute in attributeSection.Attributes) {
							if ((attribute != null) && (attribute.Type != null) && (attribute.Type.HasIdentifiers)) {

								// Get the last identifier and make sure it's not generic
								var identifier =  attribute.Type.Identifiers.LastOrDefault();
								if ((identifier != null) && (!identifier.HasTypeArguments)) {

									// Attributes are matched by their last identifier only, with
									// or without the "Attribute" suffix, so namespace
									// qualification does not matter. This comparison is always
									// case-sensitive.
									switch (identifier.Text) {

										case "EditorBrowsable":
										case "EditorBrowsableAttribute":
											#region

											// Determine if the arguments are indicating never browsable
											if (!attribute.HasArguments)
												break;
											// Only the first argument is inspected, and only in
											// the member-access form, such as
											// EditorBrowsableState.Never. Other forms of the
											// argument are ignored.
											var attrArgument = attribute.Arguments[0];
											if (attrArgument == null)
												break;
											var accessExpr = attrArgument.Expression as Ast.Implementation.MemberAccess;
											if ((accessExpr == null) || (accessExpr.Name == null))
												break;

											if (String.Compare(accessExpr.Name.Text, "Never", StringComparison.OrdinalIgnoreCase) == 0) {
												type.flags |= TypeBase.Flags.IsHidden;
												break;
											}

											// Determine if the arguments are indicating advanced
											if (String.Compare(accessExpr.Name.Text, "Advanced", StringComparison.OrdinalIgnoreCase) == 0) {
												type.flags |= TypeBase.Flags.IsAdvanced;
												break;
											}
											#endregion
											break;

										case "Obsolete":
										case "ObsoleteAttribute":
											type.flags |= TypeBase.Flags.IsObsolete;
											break;

										case "DefaultMember":
										case "DefaultMemberAttribute":
											#region
											// Only a literal first argument is used. Duplicate
											// DefaultMember attributes overwrite each other, so
											// the last one wins.
											if (attribute.HasArguments) {
												var argument = attribute.Arguments[0];
												if (argument != null) {
													var expression = argument.Expression as Ast.Implementation.LiteralExpression;
													if (expression != null)
														defaultMemberNames[type] = expression.StringValue;
												}
											}
											#endregion
											break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeDefinition"/> class.
		/// </summary>
		/// <param name="type">The added <see cref="TypeDefinition"/> that does not need additional initialization.</param>
		/// <param name="containingNamespace">The namespace containing the type.</param>
		/// <param name="namespaceDeclaration">The namespace declaration that contains the type.</param>
		/// <param name="declaringTypeDef">The type definition that declares the type.</param>
		/// <param name="typeDecl">The type AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="typeDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.set_Text(System.String)")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ValueType")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "MulticastDelegate")]
		private void InitializeTypeDefinition(TypeDefinition type, string containingNamespace, INamespaceDeclaration namespaceDeclaration, ITypeDefinition declaringTypeDef, Ast.Implementation.TypeDeclaration typeDecl) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (containingNamespace == null)
				throw new ArgumentNullException("containingNamespace");
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");

			// Initialize base members
			this.InitializeTypeBase(type, typeDecl);

			// Populate properties
			type.assemblyName = projectAssemblyName; // Just use project assembly name
			type.declaringType = declaringTypeDef;
			type.documentationComment = (typeDecl.DocumentationComment != null ? typeDecl.DocumentationComment.Text : null);
			// The type's Name must be set. LoadTypeDeclaration only calls this path when Name is
			// not null.
			type.name = typeDecl.Name.Text;
			type.@namespace = containingNamespace;
			type.namespaceDeclaration = namespaceDeclaration;

			// Load base types
			IList<Ast.Implementation.QualifiedName> baseTypeNames = null;
			Ast.Implementation.QualifiedName defaultBaseTypeName = null;
			IList<IAstNode> memberDecls = null;
			bool hasOnlyStaticMemberDecls = false;
			switch (typeDecl.Kind) {
				case Ast.TypeDeclarationKind.Class:
					var classDecl = typeDecl as Ast.Implementation.ClassDeclaration;
					if (classDecl != null) {
						bool hasObjectBaseType = false;
						if (classDecl.HasBaseTypes) {
							baseTypeNames = classDecl.BaseTypes;
							if (baseTypeNames != null) {
								foreach (var baseTypeName in baseTypeNames) {
									// Only the last identifier is checked, so any explicit base
									// named Object, whether qualified or not, stops the implied
									// System.Object from being added a second time.
									if ((baseTypeName != null) && (baseTypeName.HasIdentifiers) && (baseTypeName.Identifiers.Count > 0) && (baseTypeName.Identifiers.Last().Text == "Object")) {
										hasObjectBaseType = true;
										break;
									}
								}
							}
						}
						// This guard applies only to classes. Enums always get System.Object,
						// structs always get System.ValueType, and delegates always get
						// System.MulticastDelegate, each appended after any explicit base.
						if (!hasObjectBaseType) {
							defaultBaseTypeName = new Ast.Implementation.QualifiedName() { IsGlobal = true };
							defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "System" });
							defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "Object" });
						}

						if ((classDecl.Body != null) && (classDecl.Body.HasMembers))
							memberDecls = classDecl.Body.Members;
						// For a non-static class, a public implicit default constructor is added
						// only when no instance constructor is declared. The field name does not
						// describe this: the flag is set even when the class declares instance
						// members.
						if ((typeDecl.Modifiers & Ast.Modifiers.Static) != Ast.Modifiers.Static) {
							if ((memberDecls == null) || !memberDecls.Any(n => (n.Id == Ast.Implementation.DotNetAstNodeId.ConstructorDeclaration) && !((((Ast.Implementation.ConstructorDeclaration)n).Modifiers & Ast.Modifiers.Static) == Ast.Modifiers.Static)))
								hasOnlyStaticMemberDecls = true;
						}
					}
					break;

				case Ast.TypeDeclarationKind.Delegate:
					var delegateDecl = typeDecl as Ast.Implementation.DelegateDeclaration;
					if (delegateDecl != null) {

						// Compile MulticastDelegate base type
						defaultBaseTypeName = new Ast.Implementation.QualifiedName() { IsGlobal = true };
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "System" });
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "MulticastDelegate" });

						// A delegate exposes only a public virtual Invoke built from its own
						// return type and parameters. When this branch runs, the member collection
						// is set here and memberDecls stays null, so the member loading below
						// never replaces it.
						var invokeMethod = new MethodDefinition() {
							declaringType = type,
							flags = TypeMemberDefinitionBase.Flags.IsPublic | TypeMemberDefinitionBase.Flags.IsVirtual,
							name = "Invoke",
							returnType = ((delegateDecl.ReturnType != null) && (delegateDecl.ReturnType.Type != null) ? GetTypeReference(delegateDecl.ReturnType.Type) : null),
						};
						if (delegateDecl.HasParameters) {
							invokeMethod.parameters = new ParameterDefinitionCollection();
							foreach (var parameterDecl in delegateDecl.Parameters) {
								var parameter = new ParameterDefinition();
								InitializeParameterDefinition(parameter, parameterDecl, invokeMethod);
								invokeMethod.parameters.Add(parameter);
							}
							invokeMethod.parameters.IsReadOnlyCore = true;
						}
						type.members = new TypeMemberDefinitionCollection();
						type.members.Add(invokeMethod);
						type.members.IsReadOnlyCore = true;
					}
					break;

				case Ast.TypeDeclarationKind.Enumeration:
					var enumDecl = typeDecl as Ast.Implementation.EnumerationDeclaration;
					if (enumDecl != null) {

						// Compile System.Object base type
						defaultBaseTypeName = new Ast.Implementation.QualifiedName() { IsGlobal = true };
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "System" });
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "Object" });

						if ((enumDecl.Body != null) && (enumDecl.Body.HasMembers)) {
							// Enum members are copied into a fresh array so the list handed to the
							// member loop is separate from the AST body list.
							memberDecls = new IAstNode[enumDecl.Body.Members.Count];
							for (int i = memberDecls.Count - 1; i >= 0; i--)
								memberDecls[i] = enumDecl.Body.Members[i];
						}
					}
					break;

				case Ast.TypeDeclarationKind.Interface:
					var interfaceDecl = typeDecl as Ast.Implementation.InterfaceDeclaration;
					if (interfaceDecl != null) {
						if (interfaceDecl.HasBaseTypes)
							baseTypeNames = interfaceDecl.BaseTypes;

						if ((interfaceDecl.Body != null) && (interfaceDecl.Body.HasMembers))
							memberDecls = interfaceDecl.Body.Members;
					}
					break;

				case Ast.TypeDeclarationKind.Structure:
					var structDecl = typeDecl as Ast.Implementation.StructureDeclaration;
					if (structDecl != null) {

						// Compile System.ValueType base type
						defaultBaseTypeName = new Ast.Implementation.QualifiedName() { IsGlobal = true };
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "System" });
						defaultBaseTypeName.Identifiers.Add(new Ast.Implementation.SimpleName() { Text = "ValueType" });

						if (structDecl.HasBaseTypes)
							baseTypeNames = structDecl.BaseTypes;

						if ((structDecl.Body != null) && (structDecl.Body.HasMembers))
							memberDecls = structDecl.Body.Members;

						if ((typeDecl.Modifiers & Ast.Modifiers.Static) != Ast.Modifiers.Static) {
							// A struct always has a parameterless constructor, so one is added
							// unless the struct itself declares a non-static parameterless
							// constructor.
							if ((memberDecls == null) || !memberDecls.Any(m => {
								if (m.Id == Ast.Implementation.DotNetAstNodeId.ConstructorDeclaration) {
									var constructorDecl = m as Ast.Implementation.ConstructorDeclaration;
									return (constructorDecl != null) && ((constructorDecl.Modifiers & Ast.Modifiers.Static) != Ast.Modifiers.Static) && ((constructorDecl.Parameters == null) || !constructorDecl.Parameters.Any());
								}
								return false;
							})) hasOnlyStaticMemberDecls = true;
						}
					}
					break;
			}

			// Populate base types
			if ((baseTypeNames != null) || (defaultBaseTypeName != null)) {
				type.baseTypes = new TypeReferenceCollection();
				if (baseTypeNames != null) {
					foreach (var baseTypeName in baseTypeNames) {
						type.baseTypes.Add(GetTypeReference(baseTypeName));
					}
				}
				if (defaultBaseTypeName != null) {
					type.baseTypes.Add(GetTypeReference(defaultBaseTypeName));
				}
				type.baseTypes.IsReadOnlyCore = true;
			}

			bool canBeExtension = false;
			// Type parameters must be visible while members are loaded so member signatures that
			// use them resolve to the type parameter objects. They are popped again below, after
			// members have been processed.
			if (type.IsGenericTypeDefinition)
				this.PushTypeParameters(type.TypeParameters);

			// Load members
			if (hasOnlyStaticMemberDecls || (memberDecls != null)) {
				var memberDefs = new List<ITypeMemberDefinition>();
				if (memberDecls != null) {
					foreach (var member in memberDecls) {
						if (member != null) {
							var typeDecl2 = member as Ast.Implementation.TypeDeclaration;
							if (typeDecl2 != null) {
								// Nested types are loaded and attached to this type through
								// AddNestedType rather than being added to the member list.
								this.LoadTypeDeclaration(containingNamespace, type, typeDecl2);
							} else {
								var typeMemberDecl = member as Ast.Implementation.TypeMemberDeclaration;
								if (typeMemberDecl != null) {
									TypeMemberDefinitionBase[] memberDefinitions = null;

									switch (typeMemberDecl.Kind) {

										case Ast.TypeMemberDeclarationKind.Constructor:
											memberDefinitions = new TypeMemberDefinitionBase[1] { new ConstructorDefinition() };
											InitializeConstructorDefinition((ConstructorDefinition)memberDefinitions[0], type, (Ast.Implementation.ConstructorDeclaration)typeMemberDecl);
											break;
										case Ast.TypeMemberDeclarationKind.EnumerationMember:
											memberDefinitions = new TypeMemberDefinitionBase[1] { new FieldDefinition() };
											InitializeFieldDefinition((FieldDefinition)memberDefinitions[0], type, (Ast.Implementation.EnumerationMemberDeclaration)typeMemberDecl);
											break;
										case Ast.TypeMemberDeclarationKind.Event:
											var eventDecl = (Ast.Implementation.EventDeclaration)typeMemberDecl;
											memberDefinitions = new TypeMemberDefinitionBase[eventDecl.Declarators.Count];
											// One definition is created per declarator, so "int a,
											// b;" yields two fields. Filling the array from the
											// end keeps declaration order.
											for (int i = eventDecl.Declarators.Count - 1; i >= 0; i--) {
												memberDefinitions[i] = new EventDefinition();
												InitializeEventDefinition((EventDefinition)memberDefinitions[i], type, eventDecl, eventDecl.Declarators[i]);
											}
											break;
										case Ast.TypeMemberDeclarationKind.Field:
											var fieldDecl = (Ast.Implementation.FieldDeclaration)typeMemberDecl;
											memberDefinitions = new TypeMemberDefinitionBase[fieldDecl.Declarators.Count];
											for (int i = fieldDecl.Declarators.Count - 1; i >= 0; i--) {
												memberDefinitions[i] = new FieldDefinition();
												InitializeFieldDefinition((FieldDefinition)memberDefinitions[i], type, fieldDecl, fieldDecl.Declarators[i]);
											}
											break;
										case Ast.TypeMemberDeclarationKind.InterfaceEvent:
											var interfaceEventDecl = (Ast.Implementation.InterfaceEventDeclaration)typeMemberDecl;
											memberDefinitions = new TypeMemberDefinitionBase[1] { new EventDefinition() };
											InitializeEventDefinition((EventDefinition)memberDefinitions[0], type, interfaceEventDecl, interfaceEventDecl.Name);
											break;
										case Ast.TypeMemberDeclarationKind.InterfaceMethod:
											var interfaceMethodDecl = (Ast.Implementation.InterfaceMethodDeclaration)typeMemberDecl;
											if (interfaceMethodDecl != null) {
												if (interfaceMethodDecl.HasTypeParameters) {
													memberDefinitions = new TypeMemberDefinitionBase[1] { new GenericMethodDefinition() };
													InitializeGenericMethodDefinition((GenericMethodDefinition)memberDefinitions[0], type, interfaceMethodDecl);
												} else {
													memberDefinitions = new TypeMemberDefinitionBase[1] { new MethodDefinition() };
													InitializeMethodDefinition((MethodDefinition)memberDefinitions[0], type, interfaceMethodDecl);
												}
											}
											break;
										case Ast.TypeMemberDeclarationKind.InterfaceProperty:
											memberDefinitions = new TypeMemberDefinitionBase[1] { new PropertyDefinition() };
											InitializePropertyDefinition((PropertyDefinition)memberDefinitions[0], type, (Ast.Implementation.InterfacePropertyDeclaration)typeMemberDecl);
											break;
										case Ast.TypeMemberDeclarationKind.Method:
											var methodDecl = (Ast.Implementation.MethodDeclaration)typeMemberDecl;
											if (methodDecl != null) {
												if (methodDecl.HasTypeParameters) {
													memberDefinitions = new TypeMemberDefinitionBase[1] { new GenericMethodDefinition() };
													InitializeGenericMethodDefinition((GenericMethodDefinition)memberDefinitions[0], type, methodDecl);
												} else {
													memberDefinitions = new TypeMemberDefinitionBase[1] { new MethodDefinition() };
													InitializeMethodDefinition((MethodDefinition)memberDefinitions[0], type, methodDecl);
												}
												if (memberDefinitions[0].IsExtension)
													canBeExtension = true;
											}
											break;
										case Ast.TypeMemberDeclarationKind.Operator:
											memberDefinitions = new TypeMemberDefinitionBase[1] { new OperatorDefinition() };
											InitializeOperatorDefinition((OperatorDefinition)memberDefinitions[0], type, (Ast.Implementation.OperatorDeclaration)typeMemberDecl);
											break;
										case Ast.TypeMemberDeclarationKind.Property:
											memberDefinitions = new TypeMemberDefinitionBase[1] { new PropertyDefinition() };
											InitializePropertyDefinition((PropertyDefinition)memberDefinitions[0], type, (Ast.Implementation.PropertyDeclaration)typeMemberDecl);
											break;
									}

									if (memberDefinitions != null) {
										memberDefs.AddRange(memberDefinitions);
									}
								}
							}
						}
					}
				}

				// Add implicit default constructor
				if (hasOnlyStaticMemberDecls)
					memberDefs.Add(new ImplicitDefaultConstructorDefinition(type));

				// Members are sorted by name for lookup and display. A null name sorts as an empty
				// string, and the comparison follows the loader's case sensitivity.
				if (memberDefs.Count > 0) {

					// Sort members by name
					memberDefs.Sort((x, y) => String.Compare(x.Name ?? string.Empty, y.Name ?? string.Empty, (isCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)));

					type.members = new TypeMemberDefinitionCollection();
					foreach (var member in memberDefs)
						type.members.Add(member);
					type.members.IsReadOnlyCore = true;
				}
			}

			// The && operators bind tighter than ||. A standard module is therefore always marked
			// as an extension holder, and other types are marked only when they are top-level,
			// static, and declare at least one extension method.
			if ((canBeExtension) && (declaringTypeDef == null) && ((typeDecl.Modifiers & Ast.Modifiers.Static) == Ast.Modifiers.Static) || (type.IsStandardModule))
				type.flags |= TypeBase.Flags.IsExtension;

			if (type.IsGenericTypeDefinition)
				this.PopTypeParameters();

			// The qualified name is computed last because it depends on the name, namespace,
			// declaring type and type parameters set above.
			type.qualifiedName = CreateQualifiedName(type);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeMemberDefinitionBase"/> class.
		/// </summary>
		/// <param name="member">The added <see cref="TypeMemberDefinitionBase"/> that does not need additional initialization.</param>
		/// <param name="declaringTypeDef">The type definition that declares the member.</param>
		/// <param name="memberDecl">The member AST declaration node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="member"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="memberDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeTypeMemberBase(TypeMemberDefinitionBase member, ITypeDefinition declaringTypeDef, Ast.Implementation.TypeMemberDeclaration memberDecl) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");

			// Populate properties
			member.declaringType = declaringTypeDef;
			member.documentationComment = (memberDecl.DocumentationComment != null ? memberDecl.DocumentationComment.Text : null);

			// Determine kind flags
			switch (memberDecl.Kind) {
				case Ast.TypeMemberDeclarationKind.Constructor:
					member.flags |= TypeMemberDefinitionBase.Flags.IsConstructor;
					break;
				case Ast.TypeMemberDeclarationKind.Event:
				case Ast.TypeMemberDeclarationKind.InterfaceEvent:
					member.flags |= TypeMemberDefinitionBase.Flags.IsEvent;
					break;
				case Ast.TypeMemberDeclarationKind.EnumerationMember:
				case Ast.TypeMemberDeclarationKind.Field:
					member.flags |= TypeMemberDefinitionBase.Flags.IsField;
					break;
				case Ast.TypeMemberDeclarationKind.InterfaceMethod:
				case Ast.TypeMemberDeclarationKind.Method:
					member.flags |= TypeMemberDefinitionBase.Flags.IsMethod;
					break;
				case Ast.TypeMemberDeclarationKind.Operator:
					member.flags |= TypeMemberDefinitionBase.Flags.IsOperator;
					break;
				case Ast.TypeMemberDeclarationKind.InterfaceProperty:
				case Ast.TypeMemberDeclarationKind.Property:
					member.flags |= TypeMemberDefinitionBase.Flags.IsProperty;
					break;
			}

			// Determine access flags
			switch (memberDecl.Kind) {
				// Enum members and interface members have no access modifiers of their own and are
				// always public. Other members with no access modifier default to private.
				case Ast.TypeMemberDeclarationKind.EnumerationMember:
				case Ast.TypeMemberDeclarationKind.InterfaceEvent:
				case Ast.TypeMemberDeclarationKind.InterfaceMethod:
				case Ast.TypeMemberDeclarationKind.InterfaceProperty:
					member.flags |= TypeMemberDefinitionBase.Flags.IsPublic;
					break;

				default:
					member.flags |= GetTypeMemberBaseAccessFlags(memberDecl.Modifiers, TypeMemberDefinitionBase.Flags.IsPrivate);
					break;
			}

			if ((memberDecl.Modifiers & Ast.Modifiers.Abstract) == Ast.Modifiers.Abstract)
				member.flags |= TypeMemberDefinitionBase.Flags.IsAbstract;
			if ((memberDecl.Modifiers & Ast.Modifiers.Final) == Ast.Modifiers.Final)
				member.flags |= TypeMemberDefinitionBase.Flags.IsFinal;
			if ((memberDecl.Modifiers & Ast.Modifiers.ReadOnly) == Ast.Modifiers.ReadOnly)
				member.flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;
			if ((memberDecl.Modifiers & Ast.Modifiers.Static) == Ast.Modifiers.Static)
				member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
			if ((memberDecl.Modifiers & Ast.Modifiers.Virtual) == Ast.Modifiers.Virtual)
				member.flags |= TypeMemberDefinitionBase.Flags.IsVirtual;

			// Populate flags from attribute sections
			if (memberDecl.HasAttributeSections) {

				foreach (var attributeSection in memberDecl.AttributeSections) {
					if ((attributeSection != null) && (attributeSection.HasAttributes)) {
						foreach (var attribute in attributeSection.Attributes) {
							if ((attribute != null) && (attribute.Type != null) && (attribute.Type.HasIdentifiers)) {

								// Get the last identifier and make sure it's not generic
								var identifier =  attribute.Type.Identifiers.LastOrDefault();
								if ((identifier != null) && (!identifier.HasTypeArguments)) {

									switch (identifier.Text) {

										case "EditorBrowsable":
										case "EditorBrowsableAttribute":
											#region

											// Determine if the arguments are indicating never browsable
											if (!attribute.HasArguments)
												break;
											var attrArgument = attribute.Arguments[0];
											if (attrArgument == null)
												break;
											var accessExpr = attrArgument.Expression as Ast.Implementation.MemberAccess;
											if ((accessExpr == null) || (accessExpr.Name == null))
												break;

											if (String.Compare(accessExpr.Name.Text, "Never", StringComparison.OrdinalIgnoreCase) == 0) {
												member.flags |= TypeMemberDefinitionBase.Flags.IsHidden;
												break;
											}

											// Determine if the arguments are indicating advanced
											if (String.Compare(accessExpr.Name.Text, "Advanced", StringComparison.OrdinalIgnoreCase) == 0) {
												member.flags |= TypeMemberDefinitionBase.Flags.IsAdvanced;
												break;
											}
											#endregion
											break;

										// The Extension attribute only counts on a static method
										// with at least one parameter. This relies on IsStatic and
										// IsMethod having been set earlier in this method.
										case "Extension":
										case "ExtensionAttribute":
											#region
											// Only static methods are treated as extensions
											if (((member.Kind != TypeMemberDefinitionKind.Method) ||!member.IsStatic))
												break;

											// Make sure that the declaration is a method and that it has at least one parameter
											var methodDecl = memberDecl as Ast.Implementation.MethodDeclaration;
											if ((methodDecl == null) || (!methodDecl.HasParameters))
												break;

											member.flags |= TypeMemberDefinitionBase.Flags.IsExtension;
											#endregion
											break;

										case "Obsolete":
										case "ObsoleteAttribute":
											member.flags |= TypeMemberDefinitionBase.Flags.IsObsolete;
											break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeParameter"/> class.
		/// </summary>
		/// <param name="type">The added <see cref="TypeParameter"/> that does not need additional initialization.</param>
		/// <param name="astTypeParameter">The AST type parameter from which to source information.</param>
		/// <param name="position">The zero-based position of the type parameter in the type parameter list.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="astTypeParameter"/> is <see langword="null"/>.</exception>
		private void InitializeTypeParameter(TypeParameter type, Ast.Implementation.TypeParameter astTypeParameter, int position) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (astTypeParameter == null)
				throw new ArgumentNullException("astTypeParameter");

			// Determine attributes
			if (astTypeParameter.HasDefaultConstructorConstraint)
				type.attributes |= System.Reflection.GenericParameterAttributes.DefaultConstructorConstraint;
			if (astTypeParameter.HasReferenceTypeConstraint)
				type.attributes |= System.Reflection.GenericParameterAttributes.ReferenceTypeConstraint;
			if (astTypeParameter.HasNotNullableValueTypeConstraint)
				type.attributes |= System.Reflection.GenericParameterAttributes.NotNullableValueTypeConstraint;
			switch (astTypeParameter.VarianceAnnotation) {
				case Ast.VarianceAnnotation.Contravariant:
					type.attributes |= System.Reflection.GenericParameterAttributes.Contravariant;
					break;
				case Ast.VarianceAnnotation.Covariant:
					type.attributes |= System.Reflection.GenericParameterAttributes.Covariant;
					break;
			}

			// The type parameter's position is its zero-based index in the declaration. Its
			// constraints are resolved with the current generic scope, so a constraint such as
			// "where T : IComparable<T>" can refer to the parameters pushed by enclosing scopes.
			type.name = astTypeParameter.Name;
			type.typeParameterPosition = position;
			if (astTypeParameter.HasTypeConstraints) {
				type.baseTypes = new TypeReferenceCollection();
				foreach (var typeConstraint in astTypeParameter.TypeConstraints)
					type.baseTypes.Add(GetTypeReference(typeConstraint));
				type.baseTypes.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeReference"/> class.
		/// </summary>
		/// <param name="type">The added <see cref="TypeReference"/> that does not need additional initialization.</param>
		/// <param name="typeName">The name of the type representing the type reference.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="typeName"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void InitializeTypeReference(TypeReference type, Ast.Implementation.QualifiedName typeName) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (typeName == null)
				throw new ArgumentNullException("typeName");

			// If type has array rank specifiers, it is a reference to a reference type
			if (typeName.HasArrayRankSpecifiers) {
				type.flags |= TypeBase.Flags.IsPublic;
				type.flags |= TypeBase.Flags.IsSealed;
			}

			// A name with no identifiers leaves qualifiedName unset.
			if (typeName.HasIdentifiers)
				type.qualifiedName = new QualifiedName(typeName);
		}

		/// <summary>
		/// Loads a compilation unit.
		/// </summary>
		/// <param name="compUnit">The compilation unit node.</param>
		private void LoadCompilationUnit(Ast.Implementation.CompilationUnit compUnit) {
			if (compUnit.HasMembers) {

				// As per the language specification, a pseudo namespace with an empty name always exists
				var defaultNamespace = new NamespaceDeclaration(string.Empty, null);
				// Gives top-level types and directives a namespace declaration to refer to.
				// LoadTypeDeclaration peeks this stack, so it must never be empty while types are
				// loaded.
				this.namespaceDeclarationStack.Push(defaultNamespace);

				foreach (var member in compUnit.Members) {
					var namespaceDecl = member as Ast.Implementation.NamespaceDeclaration;
					if (namespaceDecl != null) {
						this.LoadNamespaceDeclaration(string.Empty, namespaceDecl);
					} else {
						var typeDecl = member as Ast.Implementation.TypeDeclaration;
						if (typeDecl != null)
							LoadTypeDeclaration(string.Empty, null, typeDecl);
						else
							AppendNamespaceDeclarationDirectives(defaultNamespace, member);
					}
				}

				// Freezing happens only after every member has been visited, because directives
				// found anywhere in the compilation unit are appended to this declaration until
				// then.
				defaultNamespace.Freeze();
				this.namespaceDeclarationStack.Pop();
			}
		}

		/// <summary>
		/// Loads a namespace declaration.
		/// </summary>
		/// <param name="namespace">The existing namespace.</param>
		/// <param name="namespaceDecl">The namespace declaration node.</param>
		private void LoadNamespaceDeclaration(string @namespace, Ast.Implementation.NamespaceDeclaration namespaceDecl) {
			if ((namespaceDecl.Body != null) && (namespaceDecl.Body.HasMembers)) {
				var currentNamespaceDecl = this.namespaceDeclarationStack.Peek();
				int count = 0;
				// Each non-empty part of a dotted namespace name becomes its own nested
				// declaration whose parent is the previous level. For "A.B" inside namespace "X"
				// this gives "X.A" and then "X.A.B", and types are loaded against the innermost
				// one.
				if (namespaceDecl.Name != null) {
					foreach (var simpleName in namespaceDecl.Name.Identifiers) {
						if (!String.IsNullOrEmpty(simpleName.Text)) {
							if (@namespace.Length > 0)
								@namespace += ".";
							@namespace = @namespace + simpleName.Text;
							currentNamespaceDecl = new NamespaceDeclaration(simpleName.Text, currentNamespaceDecl);
							this.namespaceDeclarationStack.Push(currentNamespaceDecl);
							count++;
						}
					}
				}

				foreach (var member in namespaceDecl.Body.Members) {
					var typeDecl = member as Ast.Implementation.TypeDeclaration;
					if (typeDecl != null){
						this.LoadTypeDeclaration(@namespace, null, typeDecl);
					} else {
						var nestedNamespaceDecl = member as Ast.Implementation.NamespaceDeclaration;
						if (nestedNamespaceDecl != null)
							this.LoadNamespaceDeclaration(@namespace, nestedNamespaceDecl);
						else
							AppendNamespaceDeclarationDirectives(currentNamespaceDecl, member);
					}
				}

				// Pops exactly the namespace levels this call pushed, one per non-empty dotted
				// name part, so "A.B.C" pushes and pops three while nested declarations keep their
				// own counts. Each popped declaration is frozen once all its members and
				// directives have been appended.
				while (count-- > 0) {
					currentNamespaceDecl = this.namespaceDeclarationStack.Pop();
					currentNamespaceDecl.Freeze();
				}
			}
		}

		/// <summary>
		/// Loads a type declaration.
		/// </summary>
		/// <param name="namespace">The existing namespace.</param>
		/// <param name="declaringTypeDef">The type definition that declares the type.</param>
		/// <param name="typeDecl">The type declaration node.</param>
		private ITypeDefinition LoadTypeDeclaration(string @namespace, ITypeDefinition declaringTypeDef, Ast.Implementation.TypeDeclaration typeDecl) {
			// A type declaration without a name is skipped and null is returned. Callers such as
			// event loading store this null as the return type.
			if (typeDecl.Name != null) {
				var typeParameters = GetTypeParameters(typeDecl);
				TypeDefinition type;
				if (typeParameters != null) {
					type = new GenericTypeDefinition();
					InitializeGenericTypeDefinition((GenericTypeDefinition) type, @namespace, this.namespaceDeclarationStack.Peek(), declaringTypeDef, typeDecl);
				} else {
					 type = new TypeDefinition();
					InitializeTypeDefinition(type, @namespace, this.namespaceDeclarationStack.Peek(), declaringTypeDef, typeDecl);
				}

				// Add the type as a nested type to its declaring type
				var declaringType = type.DeclaringType as TypeDefinition;
				if (declaringType != null)
					declaringType.AddNestedType(type);

				this.typeDefinitions.Add(type);
				return type;
			}
			return null;
		}

		/// <summary>
		/// Pops the declared type parameters for use in resolving symbols.
		/// </summary>
		private void PopTypeParameters() {
			// Clears the slot before lowering the index so a reused slot never lends stale names
			// to a later lookup. An unmatched pop while the index is -1 does nothing.
			if ((this.typeParameterStackIndex >= 0) && (this.typeParameterStackIndex < this.typeParameterStack.Count))
				this.typeParameterStack[this.typeParameterStackIndex--].Clear();
		}

		/// <summary>
		/// Pushes the declared type parameters for use in resolving symbols.
		/// </summary>
		/// <param name="declaredTypeParameters">The declared type parameters.</param>
		private void PushTypeParameters(ITypeParameterCollection declaredTypeParameters) {
			// The stack is a list of reused lists plus an index, so nested generic scopes do not
			// allocate a new list at each depth. Slots above the index are kept but have been
			// emptied by PopTypeParameters.
			this.typeParameterStackIndex++;
			List<ITypeParameter> typeParameters;
			if (this.typeParameterStackIndex < this.typeParameterStack.Count)
				typeParameters = this.typeParameterStack[this.typeParameterStackIndex];
			else {
				typeParameters = new List<ITypeParameter>();
				this.typeParameterStack.Add(typeParameters);
			}
			if (declaredTypeParameters != null)
				foreach (var typeParameter in declaredTypeParameters)
					typeParameters.Add(typeParameter);
		}

		/// <summary>
		/// Resets the source file loader so it can be used again.
		/// </summary>
		private void Reset() {
			this.defaultMemberNames.Clear();
			this.namespaceDeclarationStack.Clear();
			this.typeDefinitions = new List<ITypeDefinition>();
		}

		/// <summary>
		/// Strips the generic parameter count mark from a name.
		/// </summary>
		/// <param name="name">The name to modify.</param>
		/// <returns>The name with the count mark stripped off.</returns>
		private static string StripGenericParameterCountMark(string name) {
			if (name != null) {
				// Removes everything from the last backtick, so "List`1" becomes "List". A name
				// without a backtick is returned unchanged.
				int index = name.LastIndexOf('`');
				if (index != -1)
					name = name.Substring(0, index);
			}

			return name;
		}

		/// <summary>
		/// Creates a new member definition for a constructor declaration.
		/// </summary>
		/// <param name="declaringTypeDef">The declaring type definition.</param>
		/// <param name="constructorDecl">The constructor declaration.</param>
		/// <returns>A new member definition for a constructor declaration.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="constructorDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public ITypeMemberDefinition CreateMemberDefinition(ITypeDefinition declaringTypeDef, Ast.Implementation.ConstructorDeclaration constructorDecl) {
			if (constructorDecl == null)
				throw new ArgumentNullException("constructorDecl");

			var member = new ConstructorDefinition();
			InitializeConstructorDefinition(member, declaringTypeDef, constructorDecl);
			return member;
		}

		/// <summary>
		/// Creates a new member definition for a method declaration.
		/// </summary>
		/// <param name="declaringTypeDef">The declaring type definition.</param>
		/// <param name="methodDecl">The method declaration.</param>
		/// <returns>A new member definition for a method declaration.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="methodDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public ITypeMemberDefinition CreateMemberDefinition(ITypeDefinition declaringTypeDef, Ast.Implementation.MethodDeclaration methodDecl) {
			if (methodDecl == null)
				throw new ArgumentNullException("methodDecl");

			if (methodDecl.HasTypeParameters) {
				var member = new GenericMethodDefinition();
				InitializeGenericMethodDefinition(member, declaringTypeDef, methodDecl);
				return member;
			} else {
				var member = new MethodDefinition();
				InitializeMethodDefinition(member, declaringTypeDef, methodDecl);
				return member;
			}
		}

		/// <summary>
		/// Creates a new member definition for an operator declaration.
		/// </summary>
		/// <param name="declaringTypeDef">The declaring type definition.</param>
		/// <param name="operatorDecl">The operator declaration.</param>
		/// <returns>A new member definition for an operator declaration.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="operatorDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public ITypeMemberDefinition CreateMemberDefinition(ITypeDefinition declaringTypeDef, Ast.Implementation.OperatorDeclaration operatorDecl) {
			if (operatorDecl == null)
				throw new ArgumentNullException("operatorDecl");

			var member = new OperatorDefinition();
			InitializeOperatorDefinition(member, declaringTypeDef, operatorDecl);
			return member;
		}

		/// <summary>
		/// Creates a new member definition for a property declaration.
		/// </summary>
		/// <param name="declaringTypeDef">The declaring type definition.</param>
		/// <param name="propertyDecl">The property declaration.</param>
		/// <returns>A new member definition for a property declaration.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="propertyDecl"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public ITypeMemberDefinition CreateMemberDefinition(ITypeDefinition declaringTypeDef, Ast.Implementation.PropertyDeclaration propertyDecl) {
			if (propertyDecl == null)
				throw new ArgumentNullException("propertyDecl");

			var member = new PropertyDefinition();
			InitializePropertyDefinition(member, declaringTypeDef, propertyDecl);
			return member;
		}

		/// <summary>
		/// Returns a qualified name containing the namespace, type name, and type parameters associated with a type definition.
		/// </summary>
		/// <param name="typeDef">The type definition.</param>
		/// <returns>A <see cref="IQualifiedName"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeDef"/> is <see langword="null"/>.</exception>
		public static IQualifiedName CreateQualifiedName(ITypeDefinition typeDef) {
			if (typeDef == null)
				throw new ArgumentNullException("typeDef");

			SimpleName lastIdentifier;
			// A constructed type is named with its type arguments and a generic definition with
			// its type parameters. A type with neither gets an empty list.
			if (typeDef.TypeArguments.Count > 0) {
				var typeArgumentNames = new IQualifiedName[typeDef.TypeArguments.Count];
				for (int i = typeArgumentNames.Length - 1; i >= 0; i--)
					typeArgumentNames[i] = typeDef.TypeArguments[i].QualifiedName;
				lastIdentifier = new SimpleName(StripGenericParameterCountMark(typeDef.Name), typeArgumentNames);
			} else {
				var typeParameterNames = new IQualifiedName[typeDef.TypeParameters.Count];
				for (int i = typeParameterNames.Length - 1; i >= 0; i--)
					typeParameterNames[i] = typeDef.TypeParameters[i].QualifiedName;
				lastIdentifier = new SimpleName(StripGenericParameterCountMark(typeDef.Name), typeParameterNames);
			}

			ISimpleName[] identifiers;
			// A nested type is qualified through its declaring type, recursively, instead of
			// through the namespace.
			if (typeDef.DeclaringType != null) {
				var declaringTypeName = CreateQualifiedName(typeDef.DeclaringType);
				if (declaringTypeName != null)
					return new QualifiedName(declaringTypeName, lastIdentifier);
			}

			if (!String.IsNullOrEmpty(typeDef.Namespace)) {
				var namespaceIdentifiers = typeDef.Namespace.Split('.');
				identifiers = new ISimpleName[namespaceIdentifiers.Length + 1];
				for (int i = 0; i < namespaceIdentifiers.Length; i++)
					identifiers[i] = new SimpleName(namespaceIdentifiers[i], new IQualifiedName[0]);
				identifiers[identifiers.Length - 1] = lastIdentifier;
			}
			else 
				identifiers = new ISimpleName[1] { lastIdentifier };

			// Every name built here is global, matching the implied base type names built in
			// InitializeTypeDefinition.
			return new QualifiedName(null, true, identifiers);
		}

		/// <summary>
		/// Returns all types from the specified AST <see cref="Ast.Implementation.CompilationUnit"/>.
		/// </summary>
		/// <param name="compUnit">The compilation unit.</param>
		/// <returns>An <see cref="IEnumerable{T}"/> of <see cref="ITypeDefinition"/> instances.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="compUnit"/> is <see langword="null"/>.</exception>
		public IEnumerable<ITypeDefinition> LoadAllTypes(Ast.Implementation.CompilationUnit compUnit) {
			if (compUnit == null)
				throw new ArgumentNullException("compUnit");

			this.LoadCompilationUnit(compUnit);

			// Return the reflection type
			var retVal = this.typeDefinitions;
			// Reset replaces the list instead of clearing it, so the list returned here stays
			// intact when the loader is reused. The type parameter stack is not touched because
			// each push is matched by a pop during loading.
			this.Reset();
			return retVal;
		}
	}
}

/*
 * Infers the type arguments of a generic method from the argument types at a call.
 * GetUnconstructedGenericMethodParameters builds a map whose keys are the method's type parameter
 * names that appear in a parameter type or the return type, each paired with a null value meaning
 * not yet inferred. The public PerformTypeInference walks the arguments beside the parameter types
 * and fills these values, stopping once none is null. When IsCaseSensitive is false every name is
 * upper-cased with ToUpperInvariant, both for keys and for lookups, so a map must be built and
 * filled with the same setting.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{

	internal class GenericMethodTypeInferenceProcessor
	{

		/// <summary>
		/// Sets the flag for each known type parameter named in qualifiedName. A lone identifier
		/// without type arguments is checked against the keys; otherwise only the last identifier's
		/// type arguments are searched, recursively. Example: List&lt;T&gt; has one identifier with
		/// type arguments, so the else branch recurses into T, which matches and is flagged. Type
		/// arguments on earlier identifiers, as in Outer&lt;T&gt;.Inner, are not inspected.
		/// </summary>
		private void ContainsGenericMethodParametersRecursive(Dictionary<string, bool> typeParameterExists, IQualifiedName qualifiedName)
		{
			if ((qualifiedName != null) && (qualifiedName.HasIdentifiers) && (qualifiedName.Identifiers != null))
			{
				IList<ISimpleName> identifiers = qualifiedName.Identifiers;
				if ((identifiers.Count == 1) && (!identifiers[0].HasTypeArguments) && (!string.IsNullOrEmpty(identifiers[0].Text)))
				{
					string identifierName = this.IsCaseSensitive ? identifiers[0].Text : identifiers[0].Text.ToUpperInvariant();
					if (typeParameterExists.ContainsKey(identifierName))
					{
						typeParameterExists[identifierName] = true;
						return;
					}
				}
				else
				{
					ISimpleName identifier = identifiers[identifiers.Count - 1];
					if ((identifier != null) && (identifier.HasTypeArguments) && (identifier.TypeArguments != null))
					{
						foreach (IQualifiedName typeArgument in identifier.TypeArguments)
						{
							if (typeArgument != null)
								this.ContainsGenericMethodParametersRecursive(typeParameterExists, typeArgument);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null when the member is not a generic method, has no type parameters, or has no
		/// parameters, even if its return type uses a type parameter. Example: M&lt;T, U&gt;(T x)
		/// returning void gives a map holding only T, with a null value, because U appears nowhere.
		/// </summary>
		public IDictionary<string, ITypeReference> GetUnconstructedGenericMethodParameters(ITypeMemberDefinition memberDef)
		{
			if ((memberDef != null) && (memberDef.IsGenericMethod))
			{
				ITypeParameterCollection memberTypeParameters = memberDef.TypeParameters;
				if ((memberTypeParameters != null) && (memberTypeParameters.Count > 0))
				{
					IParameterDefinitionCollection memberParameters = memberDef.Parameters;
					if ((memberParameters != null) && (memberParameters.Count > 0))
					{
						// Each type parameter starts unflagged; names equal after upper-casing
						// collapse into one key when the language is case-insensitive.
						Dictionary<string, bool> typeParameterExists = new Dictionary<string, bool>();
						foreach (ITypeParameter typeParameter in memberTypeParameters)
						{
							if ((typeParameter != null) && (!string.IsNullOrEmpty(typeParameter.Name)))
								typeParameterExists[this.IsCaseSensitive ? typeParameter.Name : typeParameter.Name.ToUpperInvariant()] = false;
						}

						foreach (IParameterDefinition parameter in memberParameters)
						{
							if ((parameter != null) && (parameter.Type != null))
								this.ContainsGenericMethodParametersRecursive(typeParameterExists, parameter.Type.QualifiedName);
						}

						if (memberDef.ReturnType != null)
							this.ContainsGenericMethodParametersRecursive(typeParameterExists, memberDef.ReturnType.QualifiedName);

						// Stays null when no type parameter is used, so callers receive null
						// rather than an empty map.
						IDictionary<string, ITypeReference> result = null;
						foreach (var kvp in typeParameterExists)
						{
							if (kvp.Value)
							{
								if (result == null)
									result = new Dictionary<string, ITypeReference>();
								// A null value marks the parameter as not yet inferred; the public
								// PerformTypeInference stops once no null value is left.
								result[kvp.Key] = null;
							}
						}
						return result;
					}
				}
			}

			return null;
		}

		public bool IsCaseSensitive { get; private set; }

		public GenericMethodTypeInferenceProcessor(bool isCaseSensitive)
		{
			this.IsCaseSensitive = isCaseSensitive;
		}

		/// <summary>
		/// Matches one parameter type against one argument type and writes any binding it finds
		/// into the map. An anonymous function passed to a delegate is handled by resolving its
		/// return expression, and a bare type parameter takes the argument's type. A constructed
		/// generic type has its type arguments matched by position against a base from the
		/// argument's inheritance hierarchy.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void PerformTypeInference(ResolverScopeManager scopeManager, IDictionary<string, ITypeReference> unconstructedGenericMethodParameters, ITypeDefinition parameterType, ITypeDefinition argumentType)
		{
			// Checks both are non-null
			if ((parameterType != null) && (argumentType != null))
			{
				// Handle delegate inference
				if (
					(parameterType.Kind == TypeDefinitionKind.Delegate) &&
					(argumentType.Kind == TypeDefinitionKind.Delegate) && 
					argumentType.IsAnonymous
				)
				{
					var constructedDelegate = parameterType as ConstructedTypeDefinition;	// Has the map between T -> Bar
					if ((constructedDelegate != null) && (constructedDelegate.Members != null))
					{
						// Finds the delegate's Invoke member by an exact, case-sensitive name
						// match, whatever IsCaseSensitive says.
						var invokeMethod = constructedDelegate.Members.FirstOrDefault(m => m.Name == "Invoke");
						if ((invokeMethod != null) && (invokeMethod.ReturnType != null) && (invokeMethod.ReturnType.IsTypeParameter))
						{
							var returnTypeParameter = invokeMethod.ReturnType as ITypeParameter;
							var anonFunc = argumentType as AnonymousFunctionDefinition;
							if ((returnTypeParameter != null) && (anonFunc != null) && (anonFunc.ReturnExpression != null))
							{
								// The anonymous function is wrapped with the delegate's
								// construction and the current inference map before its return
								// expression is resolved; the result replaces whatever value the
								// return type parameter already had.
								var constructedAnonFunc = new ConstructedAnonymousFunctionDefinition(anonFunc, constructedDelegate, unconstructedGenericMethodParameters, scopeManager.ResolverData.Resolver.IsCaseSensitive);
								string returnTypeParameterName = this.IsCaseSensitive ? returnTypeParameter.Name : returnTypeParameter.Name.ToUpperInvariant();
								unconstructedGenericMethodParameters[returnTypeParameterName] = scopeManager.ResolverData.Resolver.ResolveToTypeDefinition(scopeManager, constructedAnonFunc.ReturnExpression);
							}
						}
					}
				}
				else
				{
					IEnumerable<ITypeDefinition> argumentTypeHierarchy = scopeManager.ResolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(scopeManager, scopeManager.GetContextTypeDefinition(), argumentType);
					if (argumentTypeHierarchy != null)
					{
						if (parameterType.IsTypeParameter)
						{
							if (!string.IsNullOrEmpty(parameterType.Name))
							{
								string parameterName = this.IsCaseSensitive ? parameterType.Name : parameterType.Name.ToUpperInvariant();
								ITypeReference previouslyInferredType;
								// Only a key that exists and is still null is filled, so the first
								// argument that binds a type parameter wins. Example: for M<T>(T
								// a, T b) called with (string, object), T comes from the string
								// argument.
								if (unconstructedGenericMethodParameters.TryGetValue(parameterName, out previouslyInferredType) && (previouslyInferredType == null))
									unconstructedGenericMethodParameters[parameterName] = argumentTypeHierarchy.FirstOrDefault();
							}
						}
						else if (parameterType.TypeArguments != null)
						{
							ITypeReferenceCollection parameterTypeArguments = parameterType.TypeArguments;
							if ((parameterTypeArguments != null) && (parameterTypeArguments.Count > 0))
							{
								// Uses the first type in the argument's hierarchy that IsSame does
								// not report as Different. Example: a List<int> argument against
								// an IEnumerable<T> parameter binds T to int when IEnumerable<int>
								// is in that hierarchy.
								foreach (ITypeDefinition baseArgType in argumentTypeHierarchy)
								{
									if ((baseArgType != null) && (scopeManager.IsSame(baseArgType, parameterType) != ResolverTypeDefinitionEquality.Different))
									{
										ITypeReferenceCollection argumentTypeArgs = baseArgType.TypeArguments;
										// A count mismatch ends the search outright instead of
										// trying the next type in the hierarchy.
										if ((argumentTypeArgs == null) || (argumentTypeArgs.Count != parameterTypeArguments.Count))
											break;
										for (int i = 0; i < argumentTypeArgs.Count; i++)
										{
											ITypeDefinition argumentTypeArg = argumentTypeArgs[i] as ITypeDefinition;
											if (argumentTypeArg != null)
											{
												ITypeDefinition parameterTypeArgument = parameterTypeArguments[i] as ITypeDefinition;
												// Recursion handles nested type arguments such as
												// IEnumerable<List<T>>, where T sits one level down.
												if (parameterTypeArgument != null)
													PerformTypeInference(scopeManager, unconstructedGenericMethodParameters, parameterTypeArgument, argumentTypeArg);
												else
												{
													// A type argument that is only a reference is
													// matched by its single-identifier name; unlike the
													// bare type parameter case, this replaces a value
													// already inferred.
													IQualifiedName qualifiedName = (parameterTypeArguments[i] != null ? parameterTypeArguments[i].QualifiedName : null);
													if ((qualifiedName != null) && (qualifiedName.HasIdentifiers) && (qualifiedName.Identifiers.Count == 1))
													{
														ISimpleName identifier = qualifiedName.Identifiers[0];
														// This lookup normalizes the identifier text the same
														// way as the keys, so it matches regardless of case
														// when the language is case-insensitive.
														if ((identifier != null) && (!string.IsNullOrEmpty(identifier.Text)))
														{
															string identifierName = this.IsCaseSensitive ? identifier.Text : identifier.Text.ToUpperInvariant();
															if (unconstructedGenericMethodParameters.ContainsKey(identifierName))
																unconstructedGenericMethodParameters[identifierName] = argumentTypeArg;
														}
													}
												}
											}
										}
										// Only the first matching type in the hierarchy is used,
										// even if later ones would also match.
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
		/// Pairs arguments with parameter types by position; arguments past the end of
		/// parameterTypes are ignored, and a pair is only inferred when the argument is the same
		/// type as its parameter or inherits from it.
		/// </summary>
		public void PerformTypeInference(ResolverScopeManager scopeManager, IDictionary<string, ITypeReference> unconstructedGenericMethodParameters, ITypeDefinition[] parameterTypes, IEnumerable<ITypeDefinition> argumentTypes)
		{
			if ((parameterTypes != null) && (argumentTypes != null))
			{
				int argumentIndex = 0;
				foreach (ITypeDefinition argumentType in argumentTypes)
				{
					if ((argumentType != null) && (argumentIndex < parameterTypes.Length))
					{
						var parameterType = parameterTypes[argumentIndex];
						if (parameterType != null)
						{
							if (scopeManager.IsSameOrInherits(argumentType, parameterType))
								this.PerformTypeInference(scopeManager, unconstructedGenericMethodParameters, parameterType, argumentType);

							// With an empty map this check succeeds at once, so the loop stops
							// after the first pair whose parameter type is non-null.
							bool allResultTypesInferred = true;
							foreach (var kvp in unconstructedGenericMethodParameters)
							{
								if (kvp.Value == null)
								{
									allResultTypesInferred = false;
									break;
								}
							}
							if (allResultTypesInferred)
								break;
						}
					}

					// The index advances for every argument, including null ones, so later
					// arguments stay lined up with their parameters.
					argumentIndex++;
				}
			}
		}

	}

}

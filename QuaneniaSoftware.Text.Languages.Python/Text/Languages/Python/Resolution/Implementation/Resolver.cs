/*
 * Resolves Python names and expressions to reflection definitions for an editor request. It walks
 * the AST, the enclosing scopes, imported modules and packages, and the built-in tables, and adds
 * type, function, variable, parameter, field, module and package results to a ResolverData.
 * Resolve is the main entry point: it sends the request expression through ResolveAstExpression,
 * whose SimpleName case climbs the AST through CollectBoundNamesInAstContext, and then narrows the
 * results with UpdateResultsToMembers or EnsureMemberInvocation. In every Collect method a null
 * targetName gathers each visible name, while a non-null targetName returns as soon as one match
 * is added. LoadAndResolveModule is a second entry point: it loads a module and writes resolved
 * base types and inferred types back into its definitions. Package, expression and assert-hint
 * caches live on ResolverData, and sub-searches run on a Clone so they do not add to the caller's
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using Parsing = QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation
{
	/// <summary>
	/// Provides Python AST node resolution as well as built-in Python module reflection definitions.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class Resolver : IResolver
	{
		/// <summary>
		/// Lock object taken by Resolve, so requests on one instance run one at a time; the other
		/// members do not take it themselves.
		/// </summary>
		private object mutex = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="Resolver"/> class.
		/// </summary>
		/// <param name="project">The project the instance is bound to.</param>
		public Resolver(IProject project)
		{
			// A project is required because later lookups read its Version, ActiveModules and file
			// system through it.
			if (project == null)
				throw new ArgumentNullException("project");

			this.Project = project;
			// CollectBoundNamesInModuleDefinitionImport stops once its level exceeds this value.
			// The first import is followed at level 1, so with 10 an import chain is followed
			// through ten modules and the eleventh is ignored.
			this.MaximumImportRecursionLevel = 10;
		}

		/// <summary>
		/// Infers a type for targetName from an assert condition through AssertParameterTypeFinder.
		/// Without a target name it returns false, so listing all names never uses assert hints. A
		/// hint that is found is cached per name in AssertTypeHintCache, and both new and cached
		/// hints add the type as an instance result. A failed search stores nothing, so the next
		/// request for the same name runs the finder again.
		/// </summary>
		private bool CollectBoundNamesInAstAssertConditionExpression(ResolverData resolverData, Expression exprAstNode, string targetName)
		{
			if ((exprAstNode != null) && !String.IsNullOrEmpty(targetName))
			{
				if (!resolverData.AssertTypeHintCache.ContainsKey(targetName))
				{
					// Look for a type hint in the assert condition
					AssertParameterTypeFinder typeFinder = new AssertParameterTypeFinder(this, exprAstNode, targetName);
					// FindType returns null when the condition gives no type information for the
					// name.
					ITypeResolverResult typeResult = typeFinder.FindType(resolverData);
					if (typeResult != null)
					{
						// Cached before the result is added, so later asserts or requests for the
						// same name skip the finder.
						resolverData.AssertTypeHintCache[targetName] = typeResult;
						// The third argument is true because an assert describes a value of the
						// type, not the class itself.
						resolverData.AddTypeDefinitionResult(typeResult.Type, null, true);
						return true;
					}
				}
				else
				{
					ITypeResolverResult cachedTypeResult;
					if (resolverData.AssertTypeHintCache.TryGetValue(targetName, out cachedTypeResult))
					{
						resolverData.AddTypeDefinitionResult(cachedTypeResult.Type, null, true);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Adds the class as a type result (not an instance) when its name matches or when no
		/// target is given. sourceAstNode is the node the upward walk just came from; skipping it
		/// keeps a class's own name from being reported while resolving that name. A definition
		/// already loaded for the active module is preferred, and the ModuleLoader builds one only
		/// when none is found.
		/// </summary>
		private bool CollectBoundNamesInAstClassDefinition(ResolverData resolverData, ClassDeclaration classDeclAstNode, Parsing.IAstNode sourceAstNode, string targetName)
		{
			bool result = false;
			if (classDeclAstNode != null)
			{
				SimpleName nameAstNode = classDeclAstNode.Name;
				if (
					(nameAstNode != null) &&
					(nameAstNode != sourceAstNode) &&
					!String.IsNullOrEmpty(nameAstNode.Text) &&
					((targetName == null) || (nameAstNode.Text == targetName))
				)
				{
					// FindMatchingDefinition returns null when the class is nested inside a
					// function or the module is not active, and then a new definition is created
					// below.
					ITypeDefinition typeDef = this.FindMatchingDefinition(resolverData, classDeclAstNode) as ITypeDefinition;
					if (typeDef == null)
						typeDef = resolverData.ModuleLoader.CreateTypeDefinition(resolverData.Path, classDeclAstNode);

					if (typeDef != null)
					{
						result = true;
						resolverData.AddTypeDefinitionResult(typeDef, null, false);

						if (targetName != null)
							return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Climbs from the request's scope to the compilation unit, gathering names bound in each
		/// enclosing scope, and checks the built-ins last. It starts at the expression's parent, or
		/// at the context's containing node when there is no expression. sourceNode is the child
		/// the walk came from, which marks where each statement list is split into preceding and
		/// following statements. With a target name it returns at the first scope that yields a
		/// match, so inner bindings shadow outer ones.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool CollectBoundNamesInAstContext(ResolverData resolverData, string targetName)
		{
			if (resolverData == null)
				throw new ArgumentNullException("resolverData");

			bool result = false;
			IResolverRequest request = resolverData.OriginalRequest;
			if (request != null)
			{
				// Becomes true once the walk has left a class or function body. From then on each
				// outer statement list is also scanned forward for function declarations that
				// follow the source.
				bool allowForwardFunctionSearch = false;
				// The expression's parent is used, not the expression, so the statement that holds
				// it becomes the first sourceNode.
				Parsing.IAstNode node = ((request.Expression != null) ? request.Expression.Parent : null);
				if (node == null)
					node = ((request.Context != null) ? request.Context.ContainingAstNode : null);

				if (node != null)
				{
					// Compute the context offset
					int? contextOffset = ((request.Expression != null) ? request.Expression.StartOffset : null);
					if (contextOffset == null)
						contextOffset = ((request.Context != null) && (request.Context.TargetSnapshotOffset != null) ? request.Context.TargetSnapshotOffset.Value.Offset : null);

					Parsing.IAstNode sourceNode = null;
					while (node != null)
					{
						switch (node.Id)
						{
							// Statements in the block before the source node, or before the
							// context offset, can bind the name.
							case PythonAstNodeId.BlockStatement:
								BlockStatement blockStatement = node as BlockStatement;
								if ((blockStatement != null) && blockStatement.HasChildStatements)
								{
									result |= this.CollectBoundNamesInAstStatements(resolverData, blockStatement.ChildStatements, sourceNode, contextOffset, targetName, allowForwardFunctionSearch);
									if (result && (targetName != null))
										return result;
								}
								break;

							// A class's own name is visible inside its body, so it is checked here
							// as well as in the enclosing statement list.
							case PythonAstNodeId.ClassDeclaration:
								result |= this.CollectBoundNamesInAstClassDefinition(resolverData, node as ClassDeclaration, sourceNode, targetName);
								if (result && (targetName != null))
									return result;

								allowForwardFunctionSearch = true;
								break;

							// A for loop that encloses the source binds its element name. The
							// iterable is passed so ResolveEnumerableElementTypeDefinition can
							// type the variable.
							case PythonAstNodeId.ForStatement:
								ForStatement forStmt = node as ForStatement;
								if (
									(forStmt != null) &&
									(forStmt.ElementExpression != null) &&
									(forStmt.ElementExpression != sourceNode) &&
									(forStmt.ElementExpression.Id == PythonAstNodeId.SimpleName)
								)
								{
									result |= this.CollectBoundNamesInAstSimpleName(resolverData, forStmt.ElementExpression as SimpleName, targetName, null, forStmt.EnumerableExpression);
									if (result && (targetName != null))
										return result;
								}
								break;

							// An except clause that encloses the source binds its target. The
							// caught type comes from the condition expression as a class, since
							// wantTypeIsInstance is false.
							case PythonAstNodeId.TryStatementExceptClause:
								TryStatementExceptClause exceptClause = node as TryStatementExceptClause;
								if (
									(exceptClause != null) &&
									(exceptClause.TargetExpression != null) &&
									(exceptClause.TargetExpression.Id == PythonAstNodeId.SimpleName)
								)
								{
									// The target is bound to the caught exception type
									ITypeDefinition exceptionTypeDef = ((exceptClause.ConditionExpression != null) ? this.ResolveToTypeDefinition(resolverData, exceptClause.ConditionExpression, false) : null);
									// CollectBoundNamesInAstSimpleName adds the variable with the
									// exception class as its type; that type is null when the
									// clause has no condition or the condition does not resolve to
									// a class.
									result |= this.CollectBoundNamesInAstSimpleName(resolverData, exceptClause.TargetExpression as SimpleName, targetName, exceptionTypeDef, null);
									if (result && (targetName != null))
										return result;
								}
								break;

							// A with statement that encloses the source binds its target name,
							// with no type information.
							case PythonAstNodeId.WithStatement:
								WithStatement withStmt = node as WithStatement;
								if (
									(withStmt != null) &&
									(withStmt.TargetExpression != null) &&
									(withStmt.TargetExpression != sourceNode) &&
									(withStmt.TargetExpression.Id == PythonAstNodeId.SimpleName)
								)
								{
									result |= this.CollectBoundNamesInAstSimpleName(resolverData, withStmt.TargetExpression as SimpleName, targetName, null, null);
									if (result && (targetName != null))
										return result;
								}
								break;

							// includeParameters is true, so the parameters of the enclosing
							// function are found here along with its own name.
							case PythonAstNodeId.FunctionDeclaration:
								result |= this.CollectBoundNamesInAstFunctionDefinition(resolverData, node as FunctionDeclaration, sourceNode, targetName, true);
								if (result && (targetName != null))
									return result;

								allowForwardFunctionSearch = true;
								break;

							// Module-level statements are searched last among the AST scopes;
							// sourceNode is then the top-level statement that holds the request.
							case PythonAstNodeId.CompilationUnit:
								CompilationUnit compUnitStmt = node as CompilationUnit;
								if ((compUnitStmt != null) && compUnitStmt.HasStatements)
								{
									result |= this.CollectBoundNamesInAstStatements(resolverData, compUnitStmt.Statements, sourceNode, contextOffset, targetName, allowForwardFunctionSearch);
									if (result && (targetName != null))
										return result;
								}
								break;
						}

						// The walk continues from the current node's parent, and the current node
						// becomes the split point for that parent's statements.
						sourceNode = node;
						node = sourceNode.Parent;
					}
				}

				// We can also collect built-in definitions without checking if we've found them already in this code path.
				result |= CollectBoundNamesInBuiltins(resolverData, Project.Version, targetName);
				if (result && (targetName != null))
					return result;
			}

			return result;
		}

		/// <summary>
		/// Adds results for a function declaration's parameters and, for non-methods, for the
		/// function name itself. includeParameters is true only when the walk starts inside the
		/// function's body. A method's name is never added here, since it is reached as a member of
		/// its type. With a target name, the first matching parameter or the name returns at once.
		/// </summary>
		private bool CollectBoundNamesInAstFunctionDefinition(ResolverData resolverData, FunctionDeclaration functionDeclAstNode, Parsing.IAstNode sourceAstNode, string targetName, bool includeParameters)
		{
			bool result = false;
			if (functionDeclAstNode != null)
			{
				SimpleName nameAstNode = functionDeclAstNode.Name;
				if (
					(nameAstNode != null) &&
					(nameAstNode != sourceAstNode) &&
					!String.IsNullOrEmpty(nameAstNode.Text)
				)
				{
					// Compute whether the function can be found as a built-in
					bool findFunction = false;
					// findFunction stays false for methods, so a method declaration with
					// includeParameters false adds nothing.
					if (!functionDeclAstNode.IsMethod)
						findFunction = (targetName == null) || ((nameAstNode != null) && (nameAstNode.Text == targetName));

					if (includeParameters || findFunction)
					{
						// An existing definition is preferred so its parameters carry types
						// already inferred for the module.
						IFunctionDefinition functionDef = this.FindMatchingDefinition(resolverData, functionDeclAstNode) as IFunctionDefinition;
						if (functionDef == null)
							functionDef = resolverData.ModuleLoader.CreateFunctionDefinition(resolverData.Path, functionDeclAstNode);

						if (functionDef != null)
						{
							// Parameters
							if (includeParameters)
							{
								IParameterDefinitionCollection parameters = functionDef.Parameters;
								if (parameters != null)
								{
									for (int i = 0; i < parameters.Count; i++)
									{
										IParameterDefinition parameterDef = parameters[i];
										if (
											(parameterDef != null) &&
											((targetName == null) || (parameterDef.Name == targetName))
										)
										{
											result = true;

											// We can infer that the first parameter in an instance method is bound to an instance of the declaring type
											ITypeDefinition declaringTypeDef = null;
											bool typeIsInstance = true;
											// Example: for def m(self, x) in class C, self at
											// index 0 gets C as an instance. With a class method
											// it gets C as the class itself (typeIsInstance
											// false). Static methods and every other parameter get
											// no declaring type.
											if ((i == 0) && !functionDef.IsStaticMethod)
											{
												declaringTypeDef = functionDef.DeclaringType;
												typeIsInstance = !functionDef.IsClassMethod;
											}
											resolverData.AddParameterDefinitionResult(parameterDef, null, declaringTypeDef, typeIsInstance);

											if (targetName != null)
												return result;
										}
									}
								}
							}

							// The function definition itself
							if (findFunction)
							{
								result = true;
								resolverData.AddFunctionDefinitionResult(functionDef, null, FunctionReferenceKind.FunctionReference, null, null);

								if (targetName != null)
									return result;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Adds a new variable definition for a bound simple name when it matches the target. The
		/// name text is trimmed before comparing. When enumerableExpression is given, the typeDef
		/// argument is replaced by the element type inferred from it, which is null without
		/// UnknownReturnTypeReferenceCallback.
		/// </summary>
		private bool CollectBoundNamesInAstSimpleName(ResolverData resolverData, SimpleName simpleNameAstNode, string targetName, ITypeDefinition typeDef, Expression enumerableExpression)
		{
			bool result = false;
			if (simpleNameAstNode != null)
			{
				string simpleName = simpleNameAstNode.Text.Trim();
				if (
					!String.IsNullOrEmpty(simpleName) &&
					((targetName == null) || (simpleName == targetName))
				)
				{
					// Add as a variable
					IVariableDefinition variableDef = resolverData.ModuleLoader.CreateVariableDefinition(simpleName);
					if (variableDef != null)
					{
						result = true;
						if (enumerableExpression != null)
							typeDef = this.ResolveEnumerableElementTypeDefinition(resolverData, enumerableExpression);

						resolverData.AddVariableDefinitionResult(variableDef, null, typeDef);

						if (targetName != null)
							return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Searches one statement list backward from the source position, so the nearest preceding
		/// binding wins. If allowed, it then scans forward for function declarations only. Example:
		/// with statements [a, b, c] and source c at index 2, it checks b then a, and the forward
		/// scan starts at index 3. If the source is not in the list and the context offset falls
		/// inside b, it checks only a, and the forward scan starts at index 1, including b.
		/// </summary>
		private bool CollectBoundNamesInAstStatements(ResolverData resolverData, IList<Statement> statementAstNodes, Parsing.IAstNode sourceAstNode, int? contextOffset, string targetName, bool allowForwardFunctionSearch)
		{
			bool result = false;
			if (statementAstNodes != null)
			{
				// The list is already sorted, so we begin at the index of the source node and move up gathering names
				int sourceNodeIndex = ((sourceAstNode != null) ? statementAstNodes.IndexOf(sourceAstNode as Statement) : -1);

				// If the source node is not found in the statements, start at the first statement that ends after the context offset
				if (sourceNodeIndex == -1)
				{
					// Reset the source node and make sure it isn't even found later while iterating
					sourceAstNode = null;
					// When the loop below never breaks, for instance because contextOffset is
					// null, the index ends at Count and every statement counts as preceding.
					sourceNodeIndex = 0;

					for (; sourceNodeIndex < statementAstNodes.Count; sourceNodeIndex++)
					{
						Statement statement = statementAstNodes[sourceNodeIndex];
						if (statement != null)
						{
							int? endOffset = statement.EndOffset;
							// Stops at the first statement whose end lies past the context offset;
							// statements with unknown end offsets are passed over.
							if ((endOffset != null) && (contextOffset != null) && ((endOffset.Value > contextOffset.Value) && (contextOffset != null)))
								break;
						}
					}
				}

				// Preceding scope
				for (int i = sourceNodeIndex - 1; i >= 0; i--)
				{
					Statement statement = statementAstNodes[i];
					if (statement != null)
					{
						result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, statement, targetName);
						if (result && (targetName != null))
							return result;
					}
				}

				// Allow forward search for functions
				if (allowForwardFunctionSearch)
				{
					// The source statement itself is skipped when it was found; otherwise the
					// statement at the split point is included.
					for (int i = sourceNodeIndex + ((sourceAstNode != null) ? 1 : 0); i < statementAstNodes.Count; i++)
					{
						Statement statement = statementAstNodes[i];
						if ((statement != null) && (statement.Id == PythonAstNodeId.FunctionDeclaration))
						{
							result |= this.CollectBoundNamesInAstFunctionDefinition(resolverData, statement as FunctionDeclaration, null, targetName, false);
							if (result && (targetName != null))
								return result;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Looks for bindings inside one statement, descending into compound statements whose
		/// bodies share the enclosing scope. Class and function declarations add only their own
		/// names, not their bodies. Each branch of an if, try, for or while is searched, whether or
		/// not it would run.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool CollectBoundNamesInAstStatementRecursively(ResolverData resolverData, Statement astNode, string targetName)
		{
			bool result = false;
			if (astNode != null)
			{
				switch (astNode.Id)
				{
					case PythonAstNodeId.AssertStatement:
						AssertStatement assertStmt = astNode as AssertStatement;
						if ((assertStmt != null) && (assertStmt.ConditionExpression != null))
						{
							// Assert hints take part only when a target name is given; see
							// CollectBoundNamesInAstAssertConditionExpression.
							result |= this.CollectBoundNamesInAstAssertConditionExpression(resolverData, assertStmt.ConditionExpression, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;

					case PythonAstNodeId.AssignmentStatement:
						AssignmentStatement assignStmt = astNode as AssignmentStatement;
						if ((assignStmt != null) && (assignStmt.LeftExpression != null) && (assignStmt.RightExpression != null))
						{
							// Only names on the left side are bound. Subscript and attribute
							// targets are ignored by CollectBoundNamesInAstTargetExpression.
							result |= this.CollectBoundNamesInAstTargetExpression(resolverData, assignStmt.LeftExpression, targetName);
							if (result && (targetName != null))
							{
								// The right side is resolved only after a targeted match, and its
								// type is attached to the result just added. Listing all names
								// leaves assigned variables without types.
								this.ResolveToTypeDefinitionAndAssignAsReturnType(resolverData, assignStmt.LeftExpression, assignStmt.RightExpression);
								return result;
							}
						}
						break;

					case PythonAstNodeId.BlockStatement:
						BlockStatement blockStmt = astNode as BlockStatement;
						if ((blockStmt != null) && blockStmt.HasChildStatements)
						{
							foreach (Statement childStmt in blockStmt.ChildStatements)
							{
								result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, childStmt, targetName);
								if (result && (targetName != null))
									return result;
							}
						}
						break;

					case PythonAstNodeId.ClassDeclaration:
						result |= this.CollectBoundNamesInAstClassDefinition(resolverData, astNode as ClassDeclaration, null, targetName);
						if (result && (targetName != null))
							return result;
						break;

					case PythonAstNodeId.FunctionDeclaration:
						// includeParameters is false, so only the name of a non-method function
						// declared in this scope is added.
						result |= this.CollectBoundNamesInAstFunctionDefinition(resolverData, astNode as FunctionDeclaration, null, targetName, false);
						if (result && (targetName != null))
							return result;
						break;

					case PythonAstNodeId.IfStatement:
						IfStatement ifStmt = astNode as IfStatement;
						if ((ifStmt != null) && ifStmt.HasConditions)
						{
							foreach (IfStatementCondition condition in ifStmt.Conditions)
							{
								if (condition != null)
								{
									result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, condition.Statement, targetName);
									if (result && (targetName != null))
										return result;
								}
							}

							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, ifStmt.ElseStatement, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;

					case PythonAstNodeId.ImportStatement:
						ImportStatement importStmt = astNode as ImportStatement;
						if ((importStmt != null) && importStmt.HasModuleNames)
						{
							foreach (BoundName moduleNameAstNode in importStmt.ModuleNames)
							{
								// ResolvedBinding is the name the import makes visible in this
								// scope, and that is what the target is compared with.
								if ((moduleNameAstNode != null) && ((targetName == null) || (moduleNameAstNode.ResolvedBinding == targetName)))
								{
									// Set the result immediately if a module or package was found
									if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(resolverData, this.Project, moduleNameAstNode.Original, moduleNameAstNode.Binding, false, false)))
									{
										result = true;
										if (targetName != null)
											return result;
									}
								}
							}
						}
						break;

					case PythonAstNodeId.ForStatement:
						ForStatement forStmt = astNode as ForStatement;
						if (forStmt != null)
						{
							if (forStmt.ElementExpression != null)
							{
								if (forStmt.ElementExpression.Id == PythonAstNodeId.SimpleName)
								{
									result |= this.CollectBoundNamesInAstSimpleName(resolverData, forStmt.ElementExpression as SimpleName, targetName, null, forStmt.EnumerableExpression);
									if (result && (targetName != null))
										return result;
								}
							}

							result |= CollectBoundNamesInAstStatementRecursively(resolverData, forStmt.LoopStatement, targetName);
							if (result && (targetName != null))
								return result;

							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, forStmt.ElseStatement, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;

					case PythonAstNodeId.FromImportStatement:
						{
							// Following a from-import needs external module lookups, so with them
							// disabled the statement binds nothing.
							if (!resolverData.AllowExternalModuleLookup)
								return false;

							FromImportStatement fromImportStmt = astNode as FromImportStatement;
							if ((fromImportStmt != null) && (fromImportStmt.ModuleName != null))
							{
								// The source module is searched on a clone, so the module itself
								// is not added to the caller's results; only the imported names
								// are.
								ResolverData clonedResolverData = resolverData.Clone();

								// The last argument is true only for a star import, which has no
								// identifier list.
								if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(clonedResolverData, this.Project, fromImportStmt.ModuleName.Original, fromImportStmt.ModuleName.Binding, false, !fromImportStmt.HasIdentifiers)))
								{
									IResolverResult searchResult = clonedResolverData.PrimaryResult;
									if (searchResult != null)
									{
										IPackageResolverResult packageSearchResult = (searchResult.Kind == ResolverResultKind.Package) ? searchResult as IPackageResolverResult : null;
										IModuleResolverResult moduleSearchResult = (searchResult.Kind == ResolverResultKind.Module) ? searchResult as IModuleResolverResult : null;

										// Explicit identifiers: each one whose binding matches the
										// target is looked up by its original name in the source
										// and added under its binding.
										if (fromImportStmt.HasIdentifiers)
										{
											foreach (BoundName identifierAstNode in fromImportStmt.Identifiers)
											{
												if (identifierAstNode != null)
												{
													if ((targetName == null) || (identifierAstNode.ResolvedBinding == targetName))
													{
														if (packageSearchResult != null)
														{
															// Search the names of the package's init module first
															IPackageDefinition packageDef = ResolveToPackageDefinition(resolverData, packageSearchResult.Package);
															result |= this.CollectBoundNamesInPackageDefinition(resolverData, packageDef, identifierAstNode.Original, identifierAstNode.Binding, false, 0);
															if (result && (targetName != null))
																return result;

															// Then search the child packages and modules
															if (packageDef != null)
															{
																result |= AsyncHelper.RunSync<bool>(() => FileSystemHelper.AddChildPackageOrModulesAsync(resolverData, packageDef, identifierAstNode.Original, identifierAstNode.Binding, null, false, false));
																if (result && (targetName != null))
																	return result;
															}
														}
														else if ((moduleSearchResult != null) && (moduleSearchResult.Module != null))
														{
															IModuleDefinition moduleDef = ResolveToModuleDefinition(resolverData, moduleSearchResult.Module);
															if (moduleDef != null)
															{
																result |= this.CollectBoundNamesInModuleDefinition(resolverData, null, moduleDef, identifierAstNode.Original, identifierAstNode.Binding, false, 0);
																if (result && (targetName != null))
																	return result;
															}
														}
													}
												}
											}
										}
										else if (packageSearchResult != null)
										{
											IPackageDefinition packageDef = ResolveToPackageDefinition(resolverData, packageSearchResult.Package);
											result |= this.CollectBoundNamesInPackageDefinition(resolverData, packageDef, targetName, null, true, 0);
											if (result && (targetName != null))
												return result;
										}
										else if ((moduleSearchResult != null) && (moduleSearchResult.Module != null))
										{
											IModuleDefinition moduleDef = ResolveToModuleDefinition(resolverData, moduleSearchResult.Module);
											if (moduleDef != null)
											{
												// A star import of a module adds its public names;
												// the null alias keeps the original names.
												result |= this.CollectBoundNamesInModuleDefinition(resolverData, null, moduleDef, targetName, null, true, 0);
												if (result && (targetName != null))
													return result;
											}
										}
									}
								}
							}
						}
						break;

					case PythonAstNodeId.TryStatement:
						TryStatement tryStmt = astNode as TryStatement;
						if (tryStmt != null)
						{
							// The try body is searched without an early return, so a match there
							// is returned only after the except clauses are searched.
							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, tryStmt.ExecutedStatement, targetName);

							if (tryStmt.HasExceptClauses)
							{
								foreach (TryStatementExceptClause exceptClause in tryStmt.ExceptClauses)
								{
									if (exceptClause != null)
									{
										result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, exceptClause.Statement, targetName);
										if (result && (targetName != null))
											return result;
									}
								}
							}

							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, tryStmt.ElseStatement, targetName);
							if (result && (targetName != null))
								return result;

							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, tryStmt.FinallyStatement, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;

					case PythonAstNodeId.WhileStatement:
						WhileStatement whileStmt = astNode as WhileStatement;
						if (whileStmt != null)
						{
							result |= CollectBoundNamesInAstStatementRecursively(resolverData, whileStmt.LoopStatement, targetName);
							if (result && (targetName != null))
								return result;

							result |= CollectBoundNamesInAstStatementRecursively(resolverData, whileStmt.ElseStatement, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;

					case PythonAstNodeId.WithStatement:
						WithStatement withStmt = astNode as WithStatement;
						if (withStmt != null)
						{
							result |= this.CollectBoundNamesInAstStatementRecursively(resolverData, withStmt.ChildStatement, targetName);
							if (result && (targetName != null))
								return result;
						}
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Binds the names on an assignment's left side. A plain name is bound directly, and a
		/// tuple binds each item that is a plain name. Other items, such as nested tuples or
		/// starred names, are skipped.
		/// </summary>
		private bool CollectBoundNamesInAstTargetExpression(ResolverData resolverData, Expression exprAstNode, string targetName)
		{
			bool result = false;
			if (exprAstNode != null)
			{
				switch (exprAstNode.Id)
				{
					case PythonAstNodeId.SimpleName:
						result |= this.CollectBoundNamesInAstSimpleName(resolverData, exprAstNode as SimpleName, targetName, null, null);
						if (result && (targetName != null))
							return result;
						break;

					case PythonAstNodeId.TupleExpression:
						TupleExpression tupleExpr = exprAstNode as TupleExpression;
						if ((tupleExpr != null) && tupleExpr.HasItems)
						{
							foreach (Expression itemExpr in tupleExpr.Items)
							{
								if ((itemExpr != null) && (itemExpr.Id == PythonAstNodeId.SimpleName))
								{
									result |= this.CollectBoundNamesInAstSimpleName(resolverData, itemExpr as SimpleName, targetName, null, null);
									if (result && (targetName != null))
										return result;
								}
							}
						}
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Collects bound definitions for built-in constants.
		/// </summary>
		/// <param name="resolverData">The data to use for resolution.</param>
		/// <param name="version">The version of the Python runtime.</param>
		/// <param name="targetName">The name to match or <c>null</c> to match any name.</param>
		private static bool CollectBoundNamesInBuiltinConstants(ResolverData resolverData, PythonVersion version, string targetName)
		{
			bool result = false;
			// Only constants whose version range contains the project's version are visible.
			foreach (BuiltinConstantDefinition builtinConst in Builtins.Constants.All)
			{
				if (builtinConst.VersionRange.Contains(version))
				{
					if ((targetName == null) || (builtinConst.Name == targetName))
					{
						result = true;
						// The constant is added as a variable whose type comes from the built-in
						// table.
						resolverData.AddVariableDefinitionResult(builtinConst, null, builtinConst.Type);
						if (targetName != null)
							return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Collects bound definitions for built-in functions.
		/// </summary>
		/// <param name="resolverData">The data to use for resolution.</param>
		/// <param name="version">The version of the Python runtime.</param>
		/// <param name="targetName">The name to match or <c>null</c> to match any name.</param>
		private static bool CollectBoundNamesInBuiltinFunctions(ResolverData resolverData, PythonVersion version, string targetName)
		{
			bool result = false;
			foreach (BuiltinFunctionDefinition builtinFunc in Builtins.Functions.All)
			{
				if (builtinFunc.VersionRange.Contains(version))
				{
					if ((targetName == null) || (builtinFunc.Name == targetName))
					{
						result = true;
						// Added as a plain function reference; an invocation turns it into a call
						// through ResolveAstInvocationExpression or EnsureMemberInvocation.
						resolverData.AddFunctionDefinitionResult(builtinFunc, null, FunctionReferenceKind.FunctionReference, null, null);
						if (targetName != null)
							return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Collects built-in definitions.
		/// </summary>
		/// <param name="resolverData">The data to use for resolution.</param>
		/// <param name="version">The version of the Python runtime.</param>
		/// <param name="targetName">The name to match or <c>null</c> to match any name.</param>
		private static bool CollectBoundNamesInBuiltins(ResolverData resolverData, PythonVersion version, string targetName)
		{
			bool result = false;

			// Types are checked first, then constants, then functions. With a target name, the
			// first group that matches ends the search.
			result |= CollectBoundNamesInBuiltinTypes(resolverData, version, targetName);
			if (result && (targetName != null))
				return result;

			result |= CollectBoundNamesInBuiltinConstants(resolverData, version, targetName);
			if (result && (targetName != null))
				return result;

			result |= CollectBoundNamesInBuiltinFunctions(resolverData, version, targetName);
			if (result && (targetName != null))
				return result;

			return result;
		}

		/// <summary>
		/// Collects bound definitions for built-in types.
		/// </summary>
		/// <param name="resolverData">The data to use for resolution.</param>
		/// <param name="version">The version of the Python runtime.</param>
		/// <param name="targetName">The name to match or <c>null</c> to match any name.</param>
		private static bool CollectBoundNamesInBuiltinTypes(ResolverData resolverData, PythonVersion version, string targetName)
		{
			bool result = false;
			foreach (BuiltinTypeDefinition builtinType in Builtins.Types.All)
			{
				if (builtinType.VersionRange.Contains(version))
				{
					if ((targetName == null) || (builtinType.Name == targetName))
					{
						result = true;
						// Built-in types are added as classes, not instances, so a bare name such
						// as int refers to the type.
						resolverData.AddTypeDefinitionResult(builtinType, null, false);
						if (targetName != null)
							return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Adds names from one module, optionally limited to its public names, and follows its
		/// imports. PushModuleDefinition returns false for a module already being collected, which
		/// stops import cycles. Within the module, every matching type, function and variable is
		/// added with no early return, so a target name can yield several results. Child packages
		/// or modules are added only when packageDef is given, which happens when the module is a
		/// package's __init__.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool CollectBoundNamesInModuleDefinition(ResolverData resolverData, IPackageDefinition packageDef, IModuleDefinition moduleDef, string targetName, string alias, bool filterByPublicNames, int recursionLevel)
		{
			if (moduleDef == null)
				throw new ArgumentNullException("moduleDef");

			// Skip recursive module imports
			if (!resolverData.PushModuleDefinition(moduleDef.Path))
				return false;

			bool result = false;
			// GetPublicNames may return null, and a null filter lets every name through.
			IEnumerable<string> nameFilter = ((filterByPublicNames) ? this.GetPublicNames(resolverData, moduleDef, null) : null);

			// Add any immediate child packages and modules
			if (packageDef != null)
				result |= AsyncHelper.RunSync<bool>(() => FileSystemHelper.AddChildPackageOrModulesAsync(resolverData, packageDef, targetName, alias, nameFilter, false, filterByPublicNames));

			// Types
			if (moduleDef.Types != null)
			{
				foreach (ITypeDefinition typeDef in moduleDef.Types)
				{
					if (typeDef != null)
					{
						if (
							((targetName == null) || (typeDef.Name == targetName)) &&
							((nameFilter == null) || (nameFilter.Contains(typeDef.Name)))
						)
						{
							resolverData.AddTypeDefinitionResult(typeDef, alias, false);
							result = true;
						}
					}
				}
			}

			// Functions
			if (moduleDef.Functions != null)
			{
				foreach (IFunctionDefinition functionDef in moduleDef.Functions)
				{
					if (functionDef != null)
					{
						if (
							((targetName == null) || (functionDef.Name == targetName)) &&
							((nameFilter == null) || (nameFilter.Contains(functionDef.Name)))
						)
						{
							resolverData.AddFunctionDefinitionResult(functionDef, alias, FunctionReferenceKind.FunctionReference, null, null);
							result = true;
						}
					}
				}
			}

			// Variables
			if (moduleDef.Variables != null)
			{
				foreach (IVariableDefinition variableDef in moduleDef.Variables)
				{
					if (variableDef != null)
					{
						if (
							((targetName == null) || (variableDef.Name == targetName)) &&
							((nameFilter == null) || (nameFilter.Contains(variableDef.Name)))
						)
						{
							resolverData.AddVariableDefinitionResult(variableDef, alias, null);
							result = true;
						}
					}
				}
			}

			// Imports
			if (moduleDef.Imports != null)
			{
				foreach (IImportDefinition importDef in moduleDef.Imports)
				{
					if (importDef != null)
						result |= this.CollectBoundNamesInModuleDefinitionImport(resolverData, moduleDef.Path, importDef, targetName, alias, nameFilter, recursionLevel + 1);
				}
			}

			// Balances the successful push above. The flag tells the pop whether every name was
			// being listed.
			resolverData.PopModuleDefinition(targetName == null);

			return result;
		}

		/// <summary>
		/// Follows one import recorded in a module definition and adds the names it brings into
		/// that module. Imports with merged names are treated as from-imports, and the others as
		/// plain imports. Each import source is searched on a clone whose Path is the importing
		/// module, so relative imports resolve from there. The function returns early when the
		/// recursion level is too deep, the module path is empty, or the import has no source text.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool CollectBoundNamesInModuleDefinitionImport(ResolverData resolverData, string modulePath, IImportDefinition importDef, string targetName, string alias, IEnumerable<string> nameFilter, int recursionLevel)
		{
			bool result = false;
			string filterMemberName;
			bool neededMatch;

			// Avoid infinite recursion due to circular imports
			if (recursionLevel > this.MaximumImportRecursionLevel)
				return result;

			if (String.IsNullOrEmpty(modulePath))
				return result;

			if ((importDef == null) || (importDef.Source == null) || String.IsNullOrEmpty(importDef.Source.Text))
				return result;

			// Is this a "from X import y as z" or a general import statement?
			if ((importDef.MergedNames != null) && (importDef.MergedNames.Count > 0))
			{
				// Determine whether any of the imported names could match the target
				bool isStar = importDef.MergedNames.Any((n) => ((n != null) && (n.Text == "*")));
				// Example: for from m import a as b, target b matches through the alias below,
				// while target a does not match, and the source is never searched.
				neededMatch = ((targetName == null) || (isStar));

				if (!neededMatch)
				{
					foreach (IAliasedText name in importDef.MergedNames)
					{
						if (name != null)
						{
							filterMemberName = ((name.Alias != null) ? name.Alias : name.Text);
							if (filterMemberName == targetName)
							{
								neededMatch = true;
								break;
							}
						}
					}
				}

				if (neededMatch)
				{
					// Clone and reset the path so external references can be resolved correctly
					ResolverData clonedResolverData = resolverData.Clone();
					clonedResolverData.Path = modulePath;
					if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(clonedResolverData, this.Project, importDef.Source.Text, importDef.Source.Alias, true, isStar)))
					{
						IResolverResult searchResult = clonedResolverData.PrimaryResult;
						if (searchResult != null)
						{
							// Build a filter to apply to the import source package or module
							IEnumerable<IAliasedText> fromImportMembers = importDef.MergedNames;
							// Maps each imported original name to its alias, or to null. Duplicate
							// originals keep the first entry: from m import a, a as b gives {a:
							// null}. For a star import with an outer filter, each public name maps
							// to null.
							Dictionary<string, string> memberFilter = null;
							if (!isStar)
							{
								if (nameFilter != null)
									fromImportMembers = fromImportMembers.Where((n) => nameFilter.Contains((n.Alias != null) ? n.Alias : n.Text));

								// Remove duplicates
								memberFilter = new Dictionary<string, string>(fromImportMembers
									.GroupBy((x) => x.Text)
									.Select((g) => g.First())
									.ToDictionary((n) => n.Text, (n) => n.Alias));
							}
							else if (nameFilter != null)
								memberFilter = new Dictionary<string, string>(nameFilter.ToDictionary((n) => n, (n) => (string)null));

							// The filter stays in force while names are collected from the source
							// and is popped below. The push and pop must stay paired.
							resolverData.PushFromImportNameFilter(memberFilter);

							// Add the package or module
							switch (searchResult.Kind)
							{
								case ResolverResultKind.Module:
									IModuleResolverResult moduleSearchResult = searchResult as IModuleResolverResult;
									if (moduleSearchResult != null)
									{
										IModuleDefinition moduleDef = ResolveToModuleDefinition(resolverData, moduleSearchResult.Module);
										if (moduleDef != null)
										{
											// The importing module gets the names defined in the search result
											result |= this.CollectBoundNamesInModuleDefinition(resolverData, null, moduleDef, targetName, alias, isStar, recursionLevel);
										}
									}
									break;

								case ResolverResultKind.Package:
									IPackageResolverResult packageSearchResult = searchResult as IPackageResolverResult;
									if (packageSearchResult != null)
									{
										IPackageDefinition packageDef = ResolveToPackageDefinition(resolverData, packageSearchResult.Package);
										if (packageDef != null)
											result |= this.CollectBoundNamesInPackageDefinition(resolverData, packageDef, targetName, alias, isStar, recursionLevel);
									}
									break;
							}

							resolverData.PopFromImportNameFilter();
						}
					}
				}
			}
			// A regular import statement
			else
			{
				// Check if the name would match
				string resultName = ((importDef.Source.Alias != null) ? importDef.Source.Alias : importDef.Source.Text);
				if ((targetName == null) || (resultName == targetName))
				{
					// Clone and reset the path so external references can be resolved correctly
					ResolverData clonedResolverData = resolverData.Clone();
					clonedResolverData.Path = modulePath;
					if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(clonedResolverData, this.Project, importDef.Source.Text, importDef.Source.Alias, true, false)))
					{
						// Check the result
						IResolverResult searchResult = clonedResolverData.PrimaryResult;
						if ((searchResult != null) && (searchResult.Kind == ResolverResultKind.Module))
						{
							IModuleResolverResult moduleSearchResult = searchResult as IModuleResolverResult;
							if (moduleSearchResult != null)
							{
								// Clone the search result so we can adjust its alias
								moduleSearchResult = new ModuleResolverResult(moduleSearchResult.Module, alias ?? importDef.Source.Alias, false, false);

								// Add the package or module
								if ((targetName == null) || (moduleSearchResult.Name == targetName))
								{
									// With no outer filter, only public names are added; with a
									// filter, only names listed in it are added.
									if (((nameFilter == null) && PythonHelper.IsPublic(moduleSearchResult.Name)) || ((nameFilter != null) && nameFilter.Contains(moduleSearchResult.Name)))
									{
										resolverData.AddResult(moduleSearchResult);
										result = true;
									}
								}

								// Add a scoping level if the search result module name doesn't match the module and the file is `__init__` (the module name DOES match if there was an alias)
								if ((moduleSearchResult.Name != moduleSearchResult.Module.Name) && modulePath.EndsWith("__init__.py", StringComparison.OrdinalIgnoreCase))
								{
									if (((targetName == null) || (moduleSearchResult.Module.Name == targetName)) && ((nameFilter == null) && PythonHelper.IsPublic(moduleSearchResult.Module.Name)))
									{
										// The name of the module should not have been changed since it was only `__init__`
										moduleSearchResult = new ModuleResolverResult(moduleSearchResult.Module, null, false, false);

										resolverData.AddResult(moduleSearchResult);
										result = true;
									}
								}
							}
						}
						else if ((searchResult != null) && (searchResult.Kind == ResolverResultKind.Package))
						{
							IPackageResolverResult packageSearchResult = searchResult as IPackageResolverResult;
							if (packageSearchResult != null)
							{
								// Clone the search result so we can adjust its alias
								packageSearchResult = new PackageResolverResult(packageSearchResult.Package, alias ?? importDef.Source.Alias, false, false);

								// Add the package or module
								if ((targetName == null) || (packageSearchResult.Name == targetName))
								{
									if (((nameFilter == null) && PythonHelper.IsPublic(packageSearchResult.Name)) || ((nameFilter != null) && nameFilter.Contains(packageSearchResult.Name)))
									{
										resolverData.AddResult(packageSearchResult);
										result = true;
									}
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Collects a package's names from its __init__ module, which also adds its child packages
		/// and modules. A package without an __init__ module yields false.
		/// </summary>
		private bool CollectBoundNamesInPackageDefinition(ResolverData resolverData, IPackageDefinition packageDef, string targetName, string alias, bool filterByPublicNames, int recursionLevel)
		{
			if (packageDef != null)
			{
				IModuleDefinition packageInitModuleDef = packageDef.Modules["__init__"];
				if (packageInitModuleDef != null)
					return this.CollectBoundNamesInModuleDefinition(resolverData, packageDef, packageInitModuleDef, targetName, alias, filterByPublicNames, recursionLevel);
			}

			return false;
		}

		/// <summary>
		/// Lists the names that can follow import in a from-import line. The module name is read as
		/// the text between the from and import tokens, searching backward from the context's
		/// initialization offset. The search stops at a line terminator. Example: in from os.path
		/// import | the text read is os.path. A module adds all its types, functions and variables
		/// without public filtering and without following its imports.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private IResolverResultSet CreateResultSetForAvailableFromImportIdentifiers(ResolverData resolverData)
		{
			if ((resolverData.OriginalRequest != null) && (resolverData.OriginalRequest.Context != null))
			{
				TextSnapshotRange? initializationSnapshotRange = resolverData.OriginalRequest.Context.InitializationSnapshotRange;
				if (initializationSnapshotRange.HasValue)
				{
					// Locate the module name between the 'from' and 'import' keywords
					ITextSnapshotReader reader = initializationSnapshotRange.Value.Snapshot.GetReader(initializationSnapshotRange.Value.StartOffset);
					// Finding a line terminator first means no import keyword precedes the offset
					// on this line. Reaching the token still returns true here, so the from check
					// below is what rejects it.
					if (reader.GoToPreviousTokenWithId(new int[] { PythonTokenId.KeywordImport, PythonTokenId.LineTerminator }))
					{
						int importOffset = reader.Offset;
						if (reader.GoToPreviousTokenWithId(new int[] { PythonTokenId.KeywordFrom, PythonTokenId.LineTerminator }))
						{
							int fromEndOffset = reader.Token.EndOffset;
							// from must end before import begins, which ensures there is module
							// text between them to read.
							if (fromEndOffset < importOffset)
							{
								string fromText = reader.BufferReader.GetSubstring(fromEndOffset, importOffset - fromEndOffset).Trim();
								if (!String.IsNullOrEmpty(fromText))
								{
									ResolverData clonedResolverData = resolverData.Clone();
									// Searched on a clone, so the module or package itself does
									// not appear among the results.
									if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(clonedResolverData, this.Project, fromText, null, false, false)))
									{
										IResolverResult searchResult = clonedResolverData.PrimaryResult;
										if (searchResult != null)
										{
											switch (searchResult.Kind)
											{
												case ResolverResultKind.Package:
													IPackageResolverResult packageSearchResult = searchResult as IPackageResolverResult;
													if ((packageSearchResult != null) && (packageSearchResult.Package != null))
													{
														// A package lists its child packages and modules,
														// then the names in its __init__ module.
														AsyncHelper.RunSync<bool>(() => FileSystemHelper.AddChildPackageOrModulesAsync(resolverData, packageSearchResult.Package, null, null, null, false, false));
														IPackageDefinition packageDef = this.ResolveToPackageDefinition(resolverData, packageSearchResult.Package);
														this.CollectBoundNamesInPackageDefinition(resolverData, packageDef, null, null, false, 0);
													}
													break;

												case ResolverResultKind.Module:
													IModuleResolverResult moduleSearchResult = searchResult as IModuleResolverResult;
													if ((moduleSearchResult != null) && (moduleSearchResult.Module != null))
													{
														IModuleDefinition moduleDef = this.ResolveToModuleDefinition(resolverData, moduleSearchResult.Module);
														if (moduleDef != null)
														{
															// Types
															if (moduleDef.Types != null)
															{
																foreach (ITypeDefinition typeDef in moduleDef.Types)
																{
																	if (typeDef != null)
																		resolverData.AddTypeDefinitionResult(typeDef, null, false);
																}
															}

															// Functions
															if (moduleDef.Functions != null)
															{
																foreach (IFunctionDefinition functionDef in moduleDef.Functions)
																{
																	if (functionDef != null)
																		resolverData.AddFunctionDefinitionResult(functionDef, null, FunctionReferenceKind.FunctionReference, null, null);
																}
															}

															// Variables
															if (moduleDef.Variables != null)
															{
																foreach (IVariableDefinition variableDef in moduleDef.Variables)
																{
																	if (variableDef != null)
																		resolverData.AddVariableDefinitionResult(variableDef, null, null);
																}
															}
														}
													}
													break;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			return resolverData.CreateResultSet();
		}

		/// <summary>
		/// Lists every package and module the project can import, for completion after import or
		/// from.
		/// </summary>
		private IResolverResultSet CreateResultSetForAvailableImports(ResolverData resolverData)
		{
			AsyncHelper.RunSync<bool>(() => FileSystemHelper.AddPackagesAndModulesAsync(resolverData, this.Project));
			return resolverData.CreateResultSet();
		}

		/// <summary>
		/// Lists every name visible at the context position, then removes results the context
		/// location does not allow. The list is walked from the end so RemoveAt does not shift
		/// entries still to be checked.
		/// </summary>
		private IResolverResultSet CreateResultSetForContextBoundNames(ResolverData resolverData)
		{
			this.CollectBoundNamesInAstContext(resolverData, null);
			IResolverResultSet resultSet = resolverData.CreateResultSet();

			// Remove any results that are not allowed at the context location
			IPythonContextLocation location = ((resolverData.OriginalRequest != null) && (resolverData.OriginalRequest.Context != null) ? resolverData.OriginalRequest.Context.Location : null);
			if (location != null)
			{
				for (int i = resultSet.Results.Count - 1; i >= 0; i--)
				{
					if (!location.IsAllowed(resultSet.Results[i]))
						resultSet.Results.RemoveAt(i);
				}
			}

			return resultSet;
		}

		/// <summary>
		/// Import positions list available modules, and from-import identifier positions list the
		/// source module's names. Every other location, or a request with no location, lists bound
		/// names.
		/// </summary>
		private IResolverResultSet CreateResultSetForContextLocation(ResolverData resolverData)
		{
			if ((resolverData.OriginalRequest != null) && (resolverData.OriginalRequest.Context != null) && (resolverData.OriginalRequest.Context.Location != null))
			{
				IPythonContextLocation location = resolverData.OriginalRequest.Context.Location;
				if ((location == PythonContextLocations.ImportName) || (location == PythonContextLocations.FromImportName))
					return this.CreateResultSetForAvailableImports(resolverData);

				if (location == PythonContextLocations.FromImportIdentifier)
					return this.CreateResultSetForAvailableFromImportIdentifiers(resolverData);
			}

			return this.CreateResultSetForContextBoundNames(resolverData);
		}

		/// <summary>
		/// Checks the first result of a resolved expression for a request whose context is a
		/// containing invocation. Fields, parameters and variables are kept as they are. A function
		/// reference becomes a function or method invocation that keeps its type. A class becomes
		/// an instance of that class. Any other kind, or a function result with no function, clears
		/// the results and returns false. A type result with no type returns false but leaves the
		/// results in place.
		/// </summary>
		private static bool EnsureMemberInvocation(ResolverData resolverData)
		{
			bool result = false;
			IResolverResultSet resultSet = resolverData.CreateResultSet();
			if (resultSet != null)
			{
				IResolverResult primaryResult = resultSet.Results.FirstOrDefault();
				if (primaryResult != null)
				{
					switch (primaryResult.Kind)
					{
						case ResolverResultKind.Field:
						case ResolverResultKind.Parameter:
						case ResolverResultKind.Variable:
							result = true;
							break;

						case ResolverResultKind.Function:
							IFunctionResolverResult functionSearchResult = primaryResult as IFunctionResolverResult;
							if ((functionSearchResult != null) && (functionSearchResult.Function != null))
							{
								switch (functionSearchResult.ReferenceKind)
								{
									case FunctionReferenceKind.FunctionReference:
										resolverData.ClearResults();
										resolverData.AddFunctionDefinitionResult(functionSearchResult.Function, null, FunctionReferenceKind.FunctionInvocation, functionSearchResult.Type, null);
										result = true;
										break;

									case FunctionReferenceKind.MethodReference:
										resolverData.ClearResults();
										resolverData.AddFunctionDefinitionResult(functionSearchResult.Function, null, FunctionReferenceKind.MethodInvocation, functionSearchResult.Type, null);
										result = true;
										break;

									// Results that are already invocations are accepted as they
									// are.
									default:
										result = true;
										break;
								}
							}
							else
								resolverData.ClearResults();
							break;

						case ResolverResultKind.Type:
							ITypeResolverResult typeSearchResult = primaryResult as ITypeResolverResult;
							if ((typeSearchResult != null) && (typeSearchResult.Type != null))
							{
								// An instance of a type is kept as is; a class itself is replaced
								// by an instance result of the same type.
								if (typeSearchResult.TypeIsInstance)
									result = true;
								else
								{
									resolverData.ClearResults();
									resolverData.AddTypeDefinitionResult(typeSearchResult.Type, null, true);
									result = true;
								}
							}
							break;

						default:
							resolverData.ClearResults();
							break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Asks UnknownReturnTypeReferenceCallback for the type of declaringDef. A returned
		/// definition is used directly. A returned reference is looked up by name in its declaring
		/// module, or in the built-in types when it has no module. Returns null when there is no
		/// callback or the lookup fails.
		/// </summary>
		private ITypeDefinition ExecuteUnknownReturnTypeReferenceCallback(ResolverData resolverData, IReflectionDefinition declaringDef)
		{
			if (this.UnknownReturnTypeReferenceCallback != null)
			{
				// Allow an outside caller to resolve the type since we are a dynamic language
				ITypeReference referenceToTypeDef = this.UnknownReturnTypeReferenceCallback(declaringDef);
				ITypeDefinition resultDef = referenceToTypeDef as ITypeDefinition;
				if ((resultDef == null) && (referenceToTypeDef != null))
				{
					// Resolve the reference
					if (referenceToTypeDef.DeclaringModule != null)
					{
						IModuleDefinition declaringModuleDef = ResolveToModuleDefinition(resolverData, referenceToTypeDef.DeclaringModule);
						if (declaringModuleDef != null)
							resultDef = declaringModuleDef.Types[referenceToTypeDef.Name];
					}
					else
						resultDef = Builtins.Types.All[referenceToTypeDef.Name];
				}
				return resultDef;
			}

			return null;
		}

		/// <summary>
		/// Finds the already loaded definition that matches a class or function AST node, using the
		/// chain of enclosing class and function names. Any other enclosing node, such as a loop or
		/// if statement, makes it return null. Example: for method m in module-level class C the
		/// names are [m, C]. C is found in Types, since no function has that name, and m is then
		/// found in C's Methods. For a function nested in a function the walk needs a type, so it
		/// returns null.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private IReflectionDefinition FindMatchingDefinition(ResolverData resolverData, Parsing.IAstNode astNode)
		{
			if (!String.IsNullOrEmpty(resolverData.Path) && (this.Project.ActiveModules != null))
			{
				// The module being loaded is preferred over the project's active copy, so
				// definitions created in this load are matched.
				IModuleDefinition moduleDef = resolverData.ModuleBeingResolved ?? this.Project.ActiveModules[resolverData.Path];
				if (moduleDef != null)
				{
					// Gather the names of the containing classes and functions, innermost first
					List<string> names = new List<string>();
					for (; astNode != null; astNode = astNode.Parent)
					{
						switch (astNode.Id)
						{
							// Reached at the top of the tree; the loop then ends because the
							// compilation unit has no parent.
							case PythonAstNodeId.CompilationUnit:
								break;

							case PythonAstNodeId.BlockStatement:
								// Only blocks that are the bodies of classes or functions are allowed
								Parsing.IAstNode parentNode = astNode.Parent;
								if ((parentNode == null) || ((parentNode.Id != PythonAstNodeId.ClassDeclaration) && (parentNode.Id != PythonAstNodeId.FunctionDeclaration)))
									return null;
								break;

							case PythonAstNodeId.ClassDeclaration:
								ClassDeclaration classDecl = astNode as ClassDeclaration;
								if ((classDecl == null) || (classDecl.Name == null) || String.IsNullOrEmpty(classDecl.Name.Text))
									return null;
								names.Add(classDecl.Name.Text);
								break;

							case PythonAstNodeId.FunctionDeclaration:
								FunctionDeclaration functionDecl = astNode as FunctionDeclaration;
								if ((functionDecl == null) || (functionDecl.Name == null) || String.IsNullOrEmpty(functionDecl.Name.Text))
									return null;
								names.Add(functionDecl.Name.Text);
								break;

							default:
								return null;
						}
					}

					if (names.Count > 0)
					{
						// Walk down from the outermost name
						IFunctionDefinition functionDef = moduleDef.Functions[names[names.Count - 1]];
						ITypeDefinition typeDef = ((functionDef == null) ? moduleDef.Types[names[names.Count - 1]] : null);
						for (int i = names.Count - 2; i >= 0; i--)
						{
							if (typeDef == null)
								return null;

							functionDef = typeDef.Methods[names[i]];
							// A method takes priority over a nested type of the same name. Once a
							// function is found, typeDef becomes null, so any deeper name returns
							// null.
							typeDef = ((functionDef == null) ? typeDef.NestedTypes[names[i]] : null);
						}

						if (functionDef != null)
							return functionDef;

						return typeDef;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Lists a type followed by its base types depth first, in declaration order, with object
		/// appended when it is not already present. Example: class B(A) gives [B, A, object].
		/// Member lookup in UpdateResultsToMembers follows this order.
		/// </summary>
		private IEnumerable<ITypeDefinition> GetFlattenedTypeHierarchy(ResolverData resolverData, ITypeDefinition typeDef)
		{
			List<ITypeDefinition> results = new List<ITypeDefinition>();
			this.GetFlattenedTypeHierarchyRecursive(resolverData, results, typeDef);
			if (!results.Contains(Builtins.Types.Object))
				results.Add(Builtins.Types.Object);

			return results;
		}

		private void GetFlattenedTypeHierarchyRecursive(ResolverData resolverData, List<ITypeDefinition> results, ITypeDefinition typeDef)
		{
			if (typeDef != null)
			{
				// A type already listed is skipped, which stops cyclic base lists and does not
				// list a shared base twice.
				if (results.Contains(typeDef))
					return;

				results.Add(typeDef);
				if ((typeDef.BaseTypes != null) && (typeDef.BaseTypes.Count > 0))
				{
					foreach (ITypeReference baseType in typeDef.BaseTypes)
					{
						// Base types that are only references are looked up in their declaring
						// module. References that do not resolve are dropped, along with their
						// ancestors.
						ITypeDefinition baseTypeDef = baseType as ITypeDefinition;
						if ((baseTypeDef == null) && (baseType != null) && (baseType.DeclaringModule != null) && !String.IsNullOrEmpty(baseType.Name))
						{
							IModuleDefinition declaringModuleDef = ResolveToModuleDefinition(resolverData, baseType.DeclaringModule);
							if (declaringModuleDef != null)
								baseTypeDef = declaringModuleDef.Types[baseType.Name];
						}

						if (baseTypeDef != null)
							this.GetFlattenedTypeHierarchyRecursive(resolverData, results, baseTypeDef);
					}
				}
			}
		}

		/// <summary>
		/// Gets a collection of public names exported by a module.
		/// </summary>
		/// <param name="resolverData">The <see cref="ResolverData"/> to use for resolution.</param>
		/// <param name="moduleDef">An <see cref="IModuleDefinition"/> for which the public names should be determined.</param>
		/// <param name="alreadyVisitedPaths">A <see cref="HashSet{T}"/> of normalized paths that have already been visited in this chain.</param>
		/// <returns>A collection of public names exported by a module or <c>null</c> if no specific internal set of names is defined for the module and it exports all public names.</returns>
		private IEnumerable<string> GetPublicNames(ResolverData resolverData, IModuleDefinition moduleDef, HashSet<string> alreadyVisitedPaths)
		{
			// Check the cache to see if we've used this particular one before and can skip it
			if ((alreadyVisitedPaths != null) && alreadyVisitedPaths.Contains(moduleDef.Path))
				return null;
			
			// Determine if this module defines external `__all__` public names
			if ((moduleDef.ExternalPublicNameReferences != null) && !String.IsNullOrEmpty(moduleDef.PackagePath) && (moduleDef.ExternalPublicNameReferences.Any()))
			{
				// For each referenced name find the referenced module or package's init module and include its public names
				HashSet<string> allPublicNames = new HashSet<string>();
				// The clone's Path is the module's own path, so external references resolve
				// relative to that module.
				ResolverData clonedResolverData = resolverData.Clone();
				clonedResolverData.Path = moduleDef.Path;
				foreach (string externalReference in moduleDef.ExternalPublicNameReferences)
				{
					// Each external reference is searched with the same clone; the results are
					// cleared after each reference so PrimaryResult always describes the current
					// search.
					if (AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(clonedResolverData, this.Project, externalReference, null, true, true)))
					{
						IResolverResult searchResult = clonedResolverData.PrimaryResult;
						if (searchResult != null)
						{
							IModuleDefinition searchResultModuleDef = null;
							switch (searchResult.Kind)
							{
								case ResolverResultKind.Module:
									IModuleResolverResult moduleSearchResult = searchResult as IModuleResolverResult;
									if (moduleSearchResult != null)
										searchResultModuleDef = ResolveToModuleDefinition(clonedResolverData, moduleSearchResult.Module);
									break;

								case ResolverResultKind.Package:
									IPackageResolverResult packageSearchResult = searchResult as IPackageResolverResult;
									if (packageSearchResult != null)
									{
										IPackageDefinition packageDef = ResolveToPackageDefinition(clonedResolverData, packageSearchResult.Package);
										if (packageDef != null)
											searchResultModuleDef = packageDef.Modules["__init__"];
									}
									break;
							}

							// If the search result is a module or package, recursively gather any public names
							if (searchResultModuleDef != null)
							{
								// The current module's path is recorded before recursing, so a
								// chain of references that leads back to it returns null.
								if (alreadyVisitedPaths == null)
									alreadyVisitedPaths = new HashSet<string>();
								alreadyVisitedPaths.Add(moduleDef.Path);

								// Add any nested public names
								IEnumerable<string> publicNames = this.GetPublicNames(clonedResolverData, searchResultModuleDef, alreadyVisitedPaths);
								if (publicNames != null)
								{
									foreach (string publicName in publicNames)
										allPublicNames.Add(publicName);
								}
							}

							// Clear the results to avoid duplicates
							clonedResolverData.ClearResults();
						}
					}
				}

				// Add the public names in the current module
				if (moduleDef.PublicNames != null)
				{
					// The module's own public names are merged with the names gathered from its
					// references. The union is returned even when both are empty.
					foreach (string publicName in moduleDef.PublicNames)
						allPublicNames.Add(publicName);
				}

				// Return all public names
				return allPublicNames;
			}

			// Return the public names defined by this module
			return moduleDef.PublicNames;
		}

		/// <summary>
		/// Reports whether a name is a parameter of its nearest enclosing function. A class or the
		/// compilation unit reached first means false. The match is by text, so any use of that
		/// name inside the function body counts.
		/// </summary>
		internal static bool IsParameter(SimpleName simpleName)
		{
			if ((simpleName != null) && !String.IsNullOrEmpty(simpleName.Text))
			{
				// Find the containing function and check its parameters
				for (Parsing.IAstNode node = simpleName.Parent; node != null; node = node.Parent)
				{
					switch (node.Id)
					{
						case PythonAstNodeId.CompilationUnit:
						case PythonAstNodeId.ClassDeclaration:
							return false;

						case PythonAstNodeId.FunctionDeclaration:
							FunctionDeclaration functionDecl = node as FunctionDeclaration;
							if ((functionDecl != null) && functionDecl.HasParameters)
								return functionDecl.Parameters.Any((p) => (p != null) && (p.Name != null) && (p.Name.Text == simpleName.Text));
							return false;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Resolves the target, then replaces its results with members named after the dot. Each
		/// step short-circuits, so an unresolved target or an empty name gives false.
		/// </summary>
		private bool ResolveAstAttributeReferenceExpression(ResolverData resolverData, AttributeReferenceExpression expression)
		{
			return (expression.TargetExpression != null) &&
				this.ResolveAstExpression(resolverData, expression.TargetExpression) &&
				(expression.Name != null) &&
				!String.IsNullOrEmpty(expression.Name.Text) &&
				this.UpdateResultsToMembers(resolverData, expression.Name.Text);
		}

		/// <summary>
		/// Infers the result type of a binary operator from built-in operand types. Arithmetic uses
		/// a fixed table: int with int, float or complex gives the other type, and float with float
		/// or complex likewise. str+str gives str and bytes+bytes gives bytes. Example: str*int
		/// fails the str pair test, reaches the right-is-int branch, finds str on the left, and
		/// returns false. Comparisons, membership tests and the and/or operators always give bool
		/// without looking at their operands.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool ResolveAstBinaryOperatorExpression(ResolverData resolverData, BinaryOperatorExpression expression)
		{
			if (expression != null)
			{
				switch (expression.Operator)
				{
					case OperatorKind.Addition:
					case OperatorKind.Subtraction:
					case OperatorKind.Multiplication:
					case OperatorKind.Power:
					case OperatorKind.Division:
					case OperatorKind.FloorDivision:
					case OperatorKind.Modulus:
					case OperatorKind.BitwiseAnd:
					case OperatorKind.BitwiseOr:
					case OperatorKind.ExclusiveOr:
					case OperatorKind.LeftShift:
					case OperatorKind.RightShift:
					case OperatorKind.MatrixMultiplication:
						if (expression.LeftExpression != null)
						{
							// Operands must resolve to instances; a class operand gives null and
							// no result.
							ITypeDefinition leftTypeDef = this.ResolveToTypeDefinition(resolverData, expression.LeftExpression, true);
							if ((leftTypeDef != null) && (expression.RightExpression != null))
							{
								ITypeDefinition rightTypeDef = this.ResolveToTypeDefinition(resolverData, expression.RightExpression, true);
								if (rightTypeDef != null)
								{
									if ((leftTypeDef == Builtins.Types.Str) && (rightTypeDef == Builtins.Types.Str))
									{
										if (expression.Operator == OperatorKind.Addition)
										{
											resolverData.AddTypeDefinitionResult(Builtins.Types.Str, null, true);
											return true;
										}
									}
									else if ((leftTypeDef == Builtins.Types.Bytes) && (rightTypeDef == Builtins.Types.Bytes))
									{
										if (expression.Operator == OperatorKind.Addition)
										{
											resolverData.AddTypeDefinitionResult(Builtins.Types.Bytes, null, true);
											return true;
										}
									}
									else if (leftTypeDef == Builtins.Types.Int)
									{
										if ((rightTypeDef == Builtins.Types.Int) || (rightTypeDef == Builtins.Types.Float) || (rightTypeDef == Builtins.Types.Complex))
										{
											resolverData.AddTypeDefinitionResult(rightTypeDef, null, true);
											return true;
										}
									}
									else if (rightTypeDef == Builtins.Types.Int)
									{
										if ((leftTypeDef == Builtins.Types.Int) || (leftTypeDef == Builtins.Types.Float) || (leftTypeDef == Builtins.Types.Complex))
										{
											resolverData.AddTypeDefinitionResult(leftTypeDef, null, true);
											return true;
										}
									}
									else if (leftTypeDef == Builtins.Types.Float)
									{
										if ((rightTypeDef == Builtins.Types.Float) || (rightTypeDef == Builtins.Types.Complex))
										{
											resolverData.AddTypeDefinitionResult(rightTypeDef, null, true);
											return true;
										}
									}
									else if (rightTypeDef == Builtins.Types.Float)
									{
										if ((leftTypeDef == Builtins.Types.Float) || (leftTypeDef == Builtins.Types.Complex))
										{
											resolverData.AddTypeDefinitionResult(leftTypeDef, null, true);
											return true;
										}
									}
									else if ((leftTypeDef == Builtins.Types.Complex) && (rightTypeDef == Builtins.Types.Complex))
									{
										resolverData.AddTypeDefinitionResult(Builtins.Types.Complex, null, true);
										return true;
									}
								}
							}
						}
						break;

					case OperatorKind.LessThan:
					case OperatorKind.GreaterThan:
					case OperatorKind.ValueEquality:
					case OperatorKind.ValueInequality:
					case OperatorKind.ReferenceEquality:
					case OperatorKind.ReferenceInequality:
					case OperatorKind.LessThanOrEqual:
					case OperatorKind.GreaterThanOrEqual:
					case OperatorKind.ConditionalOr:
					case OperatorKind.ConditionalAnd:
					case OperatorKind.In:
					case OperatorKind.NotIn:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Bool, null, true);
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Searches for the module or package named by an import name. The search adds the found
		/// result to resolverData.
		/// </summary>
		private bool ResolveAstBoundName(ResolverData resolverData, BoundName boundName)
		{
			if ((boundName != null) && !String.IsNullOrEmpty(boundName.Original))
				return AsyncHelper.RunSync<bool>(() => FileSystemHelper.FindPackageOrModuleAsync(resolverData, this.Project, boundName.Original, boundName.Binding, true, false));

			return false;
		}

		/// <summary>
		/// Only the true branch is resolved, so a conditional expression takes that branch's type.
		/// </summary>
		private bool ResolveAstConditionalExpression(ResolverData resolverData, ConditionalExpression expression)
		{
			if (expression != null)
			{
				Expression trueExpression = expression.TrueExpression;
				if (trueExpression != null)
					return this.ResolveAstExpression(resolverData, trueExpression);
			}

			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstDictionaryExpression(ResolverData resolverData, DictionaryExpression expression)
		{
			if (expression != null)
			{
				resolverData.AddTypeDefinitionResult(Builtins.Types.Dict, null, true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Sends each supported expression kind to its resolver, and each adds results to
		/// resolverData. Any other node id gives false with no results.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool ResolveAstExpression(ResolverData resolverData, Expression expression)
		{
			if (expression != null)
			{
				switch (expression.Id)
				{
					case PythonAstNodeId.AttributeReferenceExpression:
						return this.ResolveAstAttributeReferenceExpression(resolverData, expression as AttributeReferenceExpression);
					case PythonAstNodeId.BinaryOperatorExpression:
						return this.ResolveAstBinaryOperatorExpression(resolverData, expression as BinaryOperatorExpression);
					case PythonAstNodeId.BoundName:
						return this.ResolveAstBoundName(resolverData, expression as BoundName);
					case PythonAstNodeId.ConditionalExpression:
						return this.ResolveAstConditionalExpression(resolverData, expression as ConditionalExpression);
					case PythonAstNodeId.DictionaryExpression:
						return this.ResolveAstDictionaryExpression(resolverData, expression as DictionaryExpression);
					case PythonAstNodeId.InvocationExpression:
						return this.ResolveAstInvocationExpression(resolverData, expression as InvocationExpression);
					case PythonAstNodeId.LambdaExpression:
						return this.ResolveAstLambdaExpression(resolverData, expression as LambdaExpression);
					case PythonAstNodeId.ListExpression:
						return this.ResolveAstListExpression(resolverData, expression as ListExpression);
					case PythonAstNodeId.LiteralExpression:
						return this.ResolveAstLiteralExpression(resolverData, expression as LiteralExpression);
					case PythonAstNodeId.ParenthesizedExpression:
						return this.ResolveAstParenthesizedExpression(resolverData, expression as ParenthesizedExpression);
					case PythonAstNodeId.SetExpression:
						return this.ResolveAstSetExpression(resolverData, expression as SetExpression);
					case PythonAstNodeId.SimpleName:
						return this.ResolveAstSimpleName(resolverData, expression as SimpleName);
					case PythonAstNodeId.StarExpression:
						return this.ResolveAstStarExpression(resolverData, expression as StarExpression);
					case PythonAstNodeId.StringConversionExpression:
						return this.ResolveAstStringConversionExpression(resolverData, expression as StringConversionExpression);
					case PythonAstNodeId.TupleExpression:
						return this.ResolveAstTupleExpression(resolverData, expression as TupleExpression);
					case PythonAstNodeId.UnaryOperatorExpression:
						return this.ResolveAstUnaryOperatorExpression(resolverData, expression as UnaryOperatorExpression);
					case PythonAstNodeId.YieldExpression:
						return this.ResolveAstYieldExpression(resolverData, expression as YieldExpression);
				}
			}

			return false;
		}

		/// <summary>
		/// Resolves the called expression, then turns its first result into a call result. A
		/// function or method reference becomes an invocation carrying the arguments and a resolved
		/// return type. A class, or a parameter holding a class, becomes calls to each __init__
		/// method of that class, or to a synthesized one. A parameter that holds an instance, or
		/// any other result kind, clears the results and returns false.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool ResolveAstInvocationExpression(ResolverData resolverData, InvocationExpression expression)
		{
			bool result = false;
			if (this.ResolveAstExpression(resolverData, expression.TargetExpression))
			{
				IResolverResultSet resultSet = resolverData.CreateResultSet();
				if (resultSet != null)
				{
					IResolverResult primaryResult = resultSet.Results.FirstOrDefault();
					if (primaryResult != null)
					{
						switch (primaryResult.Kind)
						{
							case ResolverResultKind.Function:
								// Results are cleared before the new ones are added; the reference
								// kinds handled below are the only ones that set result.
								resolverData.ClearResults();
								IFunctionResolverResult functionSearchResult = primaryResult as IFunctionResolverResult;
								if ((functionSearchResult != null) && (functionSearchResult.Function != null))
								{
									switch (functionSearchResult.ReferenceKind)
									{
										case FunctionReferenceKind.FunctionReference:
											// A Dynamic type may be replaced through the callback;
											// otherwise the function's type is kept, and it may be
											// null.
											ITypeDefinition functionTypeDef = ((functionSearchResult.Type != null) ? this.ResolveDynamicTypeDefinition(resolverData, functionSearchResult.Type, functionSearchResult.Function, expression.Arguments) : null);
											resolverData.AddFunctionDefinitionResult(functionSearchResult.Function, null, FunctionReferenceKind.FunctionInvocation, functionTypeDef, expression.Arguments);
											result = true;
											break;

										case FunctionReferenceKind.MethodReference:
											ITypeDefinition methodTypeDef = ((functionSearchResult.Type != null) ? this.ResolveDynamicTypeDefinition(resolverData, functionSearchResult.Type, functionSearchResult.Function, expression.Arguments) : null);
											resolverData.AddFunctionDefinitionResult(functionSearchResult.Function, null, FunctionReferenceKind.MethodInvocation, methodTypeDef, expression.Arguments);
											result = true;
											break;
									}
								}
								break;

							case ResolverResultKind.Type:
							case ResolverResultKind.Parameter:
								resolverData.ClearResults();

								// Determine the type being constructed
								ITypeDefinition typeDef = null;
								if (primaryResult.Kind == ResolverResultKind.Type)
								{
									ITypeResolverResult typeSearchResult = primaryResult as ITypeResolverResult;
									typeDef = ((typeSearchResult != null) ? typeSearchResult.Type : null);
								}
								else
								{
									IParameterResolverResult parameterSearchResult = primaryResult as IParameterResolverResult;
									typeDef = ((parameterSearchResult != null) && !parameterSearchResult.TypeIsInstance ? parameterSearchResult.Type : null);
								}

								if (typeDef != null)
								{
									// Invoke the type's constructors
									IEnumerable<IFunctionDefinition> initMethods = typeDef.Methods.Where((m) => m.Name == "__init__");
									foreach (IFunctionDefinition initMethod in initMethods)
									{
										if (initMethod != null)
										{
											resolverData.AddFunctionDefinitionResult(initMethod, null, FunctionReferenceKind.MethodInvocation, typeDef, expression.Arguments);
											result = true;
										}
									}

									// Fall back to a default constructor
									if (!result)
									{
										// With no __init__, a constructor taking only self is
										// synthesized, so a call on a class still yields a method
										// invocation.
										resolverData.AddFunctionDefinitionResult(new BuiltinFunctionDefinition(PythonVersionRange.All, "__init__", null, typeDef, new IParameterDefinition[] { ParameterDefinition.Self }), null, FunctionReferenceKind.MethodInvocation, typeDef, expression.Arguments);
										result = true;
									}
								}
								break;

							default:
								resolverData.ClearResults();
								break;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The lambda body's type is reported as the result, not a function.
		/// </summary>
		private bool ResolveAstLambdaExpression(ResolverData resolverData, LambdaExpression expression)
		{
			if (expression != null)
			{
				Expression childExpression = expression.ChildExpression;
				if (childExpression != null)
					return this.ResolveAstExpression(resolverData, childExpression);
			}

			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstListExpression(ResolverData resolverData, ListExpression expression)
		{
			if (expression != null)
			{
				resolverData.AddTypeDefinitionResult(Builtins.Types.List, null, true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Maps literal kinds to built-in instance types. Kinds not listed give false.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstLiteralExpression(ResolverData resolverData, LiteralExpression expression)
		{
			if (expression != null)
			{
				switch (expression.Kind)
				{
					case LiteralExpressionKind.BinaryInteger:
					case LiteralExpressionKind.DecimalInteger:
					case LiteralExpressionKind.HexadecimalInteger:
					case LiteralExpressionKind.OctalInteger:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Int, null, true);
						return true;

					case LiteralExpressionKind.Bytes:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Bytes, null, true);
						return true;

					case LiteralExpressionKind.ConcatenatedString:
					case LiteralExpressionKind.DoubleQuoteLongString:
					case LiteralExpressionKind.DoubleQuoteString:
					case LiteralExpressionKind.SingleQuoteLongString:
					case LiteralExpressionKind.SingleQuoteString:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Str, null, true);
						return true;

					case LiteralExpressionKind.Imaginary:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Complex, null, true);
						return true;

					case LiteralExpressionKind.Real:
						resolverData.AddTypeDefinitionResult(Builtins.Types.Float, null, true);
						return true;
				}
			}

			return false;
		}

		private bool ResolveAstParenthesizedExpression(ResolverData resolverData, ParenthesizedExpression expression)
		{
			if (expression != null)
			{
				Expression childExpression = expression.ChildExpression;
				if (childExpression != null)
					return this.ResolveAstExpression(resolverData, childExpression);
			}

			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstSetExpression(ResolverData resolverData, SetExpression expression)
		{
			if (expression != null)
			{
				resolverData.AddTypeDefinitionResult(Builtins.Types.Set, null, true);
				return true;
			}

			return false;
		}

		private bool ResolveAstSimpleName(ResolverData resolverData, SimpleName simpleName)
		{
			return (simpleName != null) && !String.IsNullOrEmpty(simpleName.Text) && this.CollectBoundNamesInAstContext(resolverData, simpleName.Text);
		}

		private bool ResolveAstStarExpression(ResolverData resolverData, StarExpression expression)
		{
			if (expression != null)
			{
				Expression childExpression = expression.ChildExpression;
				if (childExpression != null)
					return this.ResolveAstExpression(resolverData, childExpression);
			}

			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstStringConversionExpression(ResolverData resolverData, StringConversionExpression expression)
		{
			if (expression != null)
			{
				resolverData.AddTypeDefinitionResult(Builtins.Types.Str, null, true);
				return true;
			}

			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ResolveAstTupleExpression(ResolverData resolverData, TupleExpression expression)
		{
			if (expression != null)
			{
				resolverData.AddTypeDefinitionResult(Builtins.Types.Tuple, null, true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Unary plus, minus, negation and ones complement report the operand's result unchanged;
		/// other operators give false.
		/// </summary>
		private bool ResolveAstUnaryOperatorExpression(ResolverData resolverData, UnaryOperatorExpression expression)
		{
			if (expression != null)
			{
				switch (expression.Operator)
				{
					case OperatorKind.Addition:
					case OperatorKind.Subtraction:
					case OperatorKind.Negation:
					case OperatorKind.OnesComplement:
						if (expression.ChildExpression != null)
							return this.ResolveAstExpression(resolverData, expression.ChildExpression);
						break;
				}
			}

			return false;
		}

		/// <summary>
		/// A plain yield reports the yielded expression's type; yield from gives false.
		/// </summary>
		private bool ResolveAstYieldExpression(ResolverData resolverData, YieldExpression expression)
		{
			if ((expression != null) && !expression.UseSubiterator)
			{
				Expression childExpression = expression.ChildExpression;
				if (childExpression != null)
					return this.ResolveAstExpression(resolverData, childExpression);
			}

			return false;
		}

		/// <summary>
		/// Only Dynamic types are sent to the callback, and only when external lookups are allowed;
		/// every other type is returned unchanged. Example: Dynamic with no callback, or a callback
		/// that gives nothing usable, becomes object.
		/// </summary>
		private ITypeDefinition ResolveDynamicTypeDefinition(ResolverData resolverData, ITypeDefinition returnTypeDef, IReflectionDefinition declaringDef, IList<Ast.Implementation.Argument> invocationArguments)
		{
			if ((returnTypeDef != Builtins.Types.Dynamic) || !resolverData.AllowExternalModuleLookup)
				return returnTypeDef;

			// Query an external callback to make a final determination
			returnTypeDef = this.ExecuteUnknownReturnTypeReferenceCallback(resolverData, declaringDef);
			if (returnTypeDef != null)
				return returnTypeDef;

			// By default fall back to object
			return Builtins.Types.Object;
		}

		/// <summary>
		/// Infers a for-loop element type by asking the callback about a synthetic __next__ method
		/// declared on the iterable's type. Without a callback it returns null at once, so loop
		/// variables stay untyped. It also returns null when the iterable is unresolved or Dynamic.
		/// </summary>
		private ITypeDefinition ResolveEnumerableElementTypeDefinition(ResolverData resolverData, Expression enumerableExpression)
		{
			if ((enumerableExpression != null) && (this.UnknownReturnTypeReferenceCallback != null))
			{
				ITypeDefinition typeDef = this.ResolveToTypeDefinition(resolverData, enumerableExpression);
				if ((typeDef != null) && (typeDef != Builtins.Types.Dynamic))
				{
					// Build a fake function called __next__ in the given type scope and try to use the callback to resolve it
					FunctionDefinition functionDef = new FunctionDefinition();
					// The fields are set directly so the callback sees a declaring module,
					// declaring type and name, as it would for a real method.
					functionDef.declaringModule = typeDef.DeclaringModule;
					functionDef.declaringType = typeDef;
					functionDef.name = "__next__";
					return this.ExecuteUnknownReturnTypeReferenceCallback(resolverData, functionDef);
				}
			}

			return null;
		}

		/// <summary>
		/// Turns a module reference into a definition. Built-in modules are tried first, then the
		/// project's active modules by path, then the package repository by package path and module
		/// name. Returns null whenever external lookups are disabled.
		/// </summary>
		private IModuleDefinition ResolveToModuleDefinition(ResolverData resolverData, IModuleReference moduleRef)
		{
			if (resolverData.AllowExternalModuleLookup && (moduleRef != null))
			{
				// Builtins
				if (moduleRef.IsBuiltin)
					return Builtins.GetAdditionalModule(this.Project.Version, this, moduleRef);

				// Active Modules
				if (!String.IsNullOrEmpty(moduleRef.Path) && (this.Project.ActiveModules != null))
				{
					IModuleDefinition moduleDef = this.Project.ActiveModules[moduleRef.Path];
					if (moduleDef != null)
						return moduleDef;
				}

				// Packages
				if ((AmbientPackageRepositoryProvider.Repository != null) && !String.IsNullOrEmpty(moduleRef.PackagePath) && !String.IsNullOrEmpty(moduleRef.Name))
				{
					IPackageDefinition packageDef = this.ResolveToPackageDefinition(resolverData, moduleRef.PackagePath);
					if (packageDef != null)
						return packageDef.Modules.FirstOrDefault((m) => m.Name == moduleRef.Name);
				}
			}

			return null;
		}

		private IPackageDefinition ResolveToPackageDefinition(ResolverData resolverData, IPackageReference packageRef)
		{
			if (packageRef != null)
			{
				// Attempt to cast to a definition first for speed
				return (packageRef as IPackageDefinition) ?? ResolveToPackageDefinition(resolverData, packageRef.Path);
			}

			return null;
		}

		private IPackageDefinition ResolveToPackageDefinition(ResolverData resolverData, string path)
		{
			if (!String.IsNullOrEmpty(path))
			{
				// Check the cache
				IPackageDefinition cachePackageDef;
				// Failed lookups are cached too, since a null definition is stored below, so a
				// missing package is asked for only once per cache.
				if (resolverData.PackageDefinitionCache.TryGetValue(path, out cachePackageDef))
					return cachePackageDef;

				if (AmbientPackageRepositoryProvider.Repository != null)
				{
					IPackageDefinition packageDef = AsyncHelper.RunSync<IPackageDefinition>(() => AmbientPackageRepositoryProvider.Repository.GetPackageDefinitionAsync(this.Project.Version, path));

					// Save the resolved package to the cache
					resolverData.PackageDefinitionCache[path] = packageDef;

					return packageDef;
				}
			}

			return null;
		}

		/// <summary>
		/// Resolves an expression to one type definition and caches the answer per expression. A
		/// null placeholder is stored first, so a resolution that reaches the same expression again
		/// gets null instead of recursing forever. The work runs on a clone so the caller's results
		/// are untouched. The first result must be an instance when wantTypeIsInstance is true, or
		/// a class when it is false; a result with no type is reported as Dynamic.
		/// </summary>
		internal ITypeDefinition ResolveToTypeDefinition(ResolverData resolverData, Expression expression, bool wantTypeIsInstance = true)
		{
			if (expression != null)
			{
				// Check the cache
				ITypeDefinition cacheResultDef;
				if (resolverData.ResolvedExpressionCache.TryGetValue(expression, out cacheResultDef))
					return cacheResultDef;

				// Put a preliminary value in the cache to prevent recursion
				resolverData.ResolvedExpressionCache[expression] = null;

				// Check the type and save to the cache
				ResolverData clonedResolverData = resolverData.Clone();
				// On failure or a mismatch the null placeholder remains, so later calls for this
				// expression return null from the cache.
				if (this.ResolveAstExpression(clonedResolverData, expression) && (clonedResolverData.PrimaryResult != null) && (clonedResolverData.PrimaryResult.TypeIsInstance == wantTypeIsInstance))
				{
					cacheResultDef = clonedResolverData.PrimaryResult.Type ?? Builtins.Types.Dynamic;
					resolverData.ResolvedExpressionCache[expression] = cacheResultDef;
					return cacheResultDef;
				}
			}

			return null;
		}

		/// <summary>
		/// Attaches the type of an assignment's right side to the first result when that result has
		/// no type yet. The result is replaced by a new one of the same kind that carries the type.
		/// A tuple target always gets object, because a single type cannot describe each unpacked
		/// name. A right side that does not resolve leaves the result as it was.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void ResolveToTypeDefinitionAndAssignAsReturnType(ResolverData resolverData, Expression targetExpression, Expression expression)
		{
			if (resolverData.PrimaryResult != null)
			{
				// The type is resolved lazily, so nothing is computed when the result already has
				// a type or is of another kind.
				Func<ITypeDefinition> getTypeDef = () =>
				{
					return ((targetExpression != null) && (targetExpression.Id == PythonAstNodeId.TupleExpression)) ? Builtins.Types.Object : this.ResolveToTypeDefinition(resolverData, expression);
				};

				switch (resolverData.PrimaryResult.Kind)
				{
					case ResolverResultKind.Field:
						IFieldResolverResult fieldSearchResult = resolverData.PrimaryResult as IFieldResolverResult;
						if ((fieldSearchResult != null) && (fieldSearchResult.Type == null))
						{
							ITypeDefinition typeDef = getTypeDef();
							if (typeDef != null)
							{
								resolverData.ClearResults();
								resolverData.AddFieldDefinitionResult(fieldSearchResult.Field, null, typeDef);
							}
						}
						break;

					case ResolverResultKind.Function:
						IFunctionResolverResult functionSearchResult = resolverData.PrimaryResult as IFunctionResolverResult;
						if ((functionSearchResult != null) && (functionSearchResult.Type == null))
						{
							ITypeDefinition typeDef = getTypeDef();
							if (typeDef != null)
							{
								resolverData.ClearResults();
								resolverData.AddFunctionDefinitionResult(functionSearchResult.Function, null, functionSearchResult.ReferenceKind, typeDef, null);
							}
						}
						break;

					case ResolverResultKind.Parameter:
						IParameterResolverResult parameterSearchResult = resolverData.PrimaryResult as IParameterResolverResult;
						if ((parameterSearchResult != null) && (parameterSearchResult.Type == null))
						{
							ITypeDefinition typeDef = getTypeDef();
							if (typeDef != null)
							{
								resolverData.ClearResults();
								// Parameters typed this way are always marked as instances.
								resolverData.AddParameterDefinitionResult(parameterSearchResult.Parameter, null, typeDef, true);
							}
						}
						break;

					case ResolverResultKind.Variable:
						IVariableResolverResult variableSearchResult = resolverData.PrimaryResult as IVariableResolverResult;
						if ((variableSearchResult != null) && (variableSearchResult.Type == null))
						{
							VariableDefinition variableDef = variableSearchResult.Variable as VariableDefinition;
							if (variableDef != null)
							{
								// If we've previously assigned to the variable, for example in a branch we don't
								// take, we want to set the type text range
								if ((variableDef.TypeExpressionTextRange.IsDeleted) && (expression != null) && (expression.StartOffset != null) && (expression.EndOffset != null))
									variableDef.typeExpressionTextRange = new TextRange(expression.StartOffset.Value, expression.EndOffset.Value);
							}

							ITypeDefinition typeDef = getTypeDef();
							if (typeDef != null)
							{
								resolverData.ClearResults();
								resolverData.AddVariableDefinitionResult(variableSearchResult.Variable, null, typeDef);
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Replaces the first result with the members reachable from it, optionally only those
		/// named targetName. Fields, parameters and variables become their type, with Dynamic sent
		/// through the callback, and are expanded again. A function becomes an instance of its
		/// return type. An __init__ with no return type becomes an instance of its declaring type.
		/// Modules and packages add their names; types add fields, methods and nested types from
		/// their whole hierarchy.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool UpdateResultsToMembers(ResolverData resolverData, string targetName, int level = 0)
		{
			bool result = false;
			IResolverResult searchResult = resolverData.PrimaryResult;
			if (searchResult != null)
			{
				// The first result is captured before clearing, so the members replace it instead
				// of being added beside it.
				resolverData.ClearResults();

				switch (searchResult.Kind)
				{
					case ResolverResultKind.Field:
						IFieldResolverResult fieldSearchResult = searchResult as IFieldResolverResult;
						if (fieldSearchResult != null)
						{
							ITypeDefinition typeDef = this.ResolveDynamicTypeDefinition(resolverData, fieldSearchResult.Type ?? Builtins.Types.Dynamic, fieldSearchResult.Field, null);
							resolverData.AddTypeDefinitionResult(typeDef, null, fieldSearchResult.TypeIsInstance);

							// Recurses at the same level; the new type result is handled by the
							// Type case, which does not recurse.
							result |= this.UpdateResultsToMembers(resolverData, targetName);
						}
						break;

					case ResolverResultKind.Function:
						IFunctionResolverResult functionSearchResult = searchResult as IFunctionResolverResult;
						if ((functionSearchResult != null) && (functionSearchResult.Function != null))
						{
							if (functionSearchResult.Function.ReturnType != null)
							{
								// Don't allow further recursion after the first level if looking for a specific target
								if ((level == 0) || (targetName == null) || (functionSearchResult.Function.Name == targetName))
								{
									ITypeDefinition typeDef = this.ResolveDynamicTypeDefinition(resolverData, functionSearchResult.Function.ReturnType, functionSearchResult.Function, functionSearchResult.InvocationArguments);
									resolverData.AddTypeDefinitionResult(typeDef, null, true);

									result |= this.UpdateResultsToMembers(resolverData, targetName, level + 1);
								}
							}
							else if ((functionSearchResult.Name == "__init__") && (functionSearchResult.Function.DeclaringType != null))
							{
								// A constructor without a return type yields an instance of its declaring type
								resolverData.AddTypeDefinitionResult(functionSearchResult.Function.DeclaringType, null, true);

								result |= this.UpdateResultsToMembers(resolverData, targetName, level + 1);
							}
						}
						break;

					case ResolverResultKind.Module:
						IModuleResolverResult moduleSearchResult = searchResult as IModuleResolverResult;
						// A module inside an import statement is not expanded into its names,
						// since only the module itself is wanted there.
						if ((moduleSearchResult != null) && (moduleSearchResult.Module != null) && !moduleSearchResult.IsWithinImportStatement)
						{
							IModuleDefinition moduleDef = this.ResolveToModuleDefinition(resolverData, moduleSearchResult.Module);
							if (moduleDef != null)
								result |= this.CollectBoundNamesInModuleDefinition(resolverData, null, moduleDef, targetName, null, moduleSearchResult.FilterByPublicNames, 0);
						}
						break;

					case ResolverResultKind.Package:
						IPackageResolverResult packageSearchResult = searchResult as IPackageResolverResult;
						if ((packageSearchResult != null) && (packageSearchResult.Package != null))
						{
							// Add the child packages and modules
							result |= AsyncHelper.RunSync<bool>(() => FileSystemHelper.AddChildPackageOrModulesAsync(resolverData, packageSearchResult.Package, targetName, null, null, packageSearchResult.IsWithinImportStatement, packageSearchResult.FilterByPublicNames));

							if (!packageSearchResult.IsWithinImportStatement)
							{
								IPackageDefinition packageDef = this.ResolveToPackageDefinition(resolverData, packageSearchResult.Package);
								result |= this.CollectBoundNamesInPackageDefinition(resolverData, packageDef, targetName, null, packageSearchResult.FilterByPublicNames, 0);
							}
						}
						break;

					case ResolverResultKind.Parameter:
						IParameterResolverResult parameterSearchResult = searchResult as IParameterResolverResult;
						if (parameterSearchResult != null)
						{
							ITypeDefinition typeDef = this.ResolveDynamicTypeDefinition(resolverData, parameterSearchResult.Type ?? Builtins.Types.Dynamic, parameterSearchResult.Parameter, null);
							resolverData.AddTypeDefinitionResult(typeDef, null, parameterSearchResult.TypeIsInstance);

							result |= this.UpdateResultsToMembers(resolverData, targetName);
						}
						break;

					case ResolverResultKind.Type:
						ITypeResolverResult typeSearchResult = searchResult as ITypeResolverResult;
						if ((typeSearchResult != null) && (typeSearchResult.Type != null))
						{
							// Compute the version of the declared type and its flattened type hierarchy
							PythonVersion version = this.Project.Version;
							// The hierarchy is walked from the type to object, so a member defined
							// on a subclass is added before the same name on a base.
							IEnumerable<ITypeDefinition> flattenedTypeHierarchy = this.GetFlattenedTypeHierarchy(resolverData, typeSearchResult.Type);

							// Iterate through all types in the flattened hierarchy
							foreach (ITypeDefinition typeDef in flattenedTypeHierarchy)
							{
								// Find all fields
								foreach (IFieldDefinition fieldDef in typeDef.Fields)
								{
									if (fieldDef != null)
									{
										if ((targetName == null) || (fieldDef.Name == targetName))
										{
											// Verify the version
											IVersionedReflectionDefinition versionedDef = fieldDef as IVersionedReflectionDefinition;
											if ((versionedDef != null) && !versionedDef.VersionRange.Contains(version))
												continue;

											// We can only specify a type definition if we've already established
											// that this result be a type instance or this is a static attribute
											if (typeSearchResult.TypeIsInstance || fieldDef.IsStatic)
											{
												resolverData.AddFieldDefinitionResult(fieldDef, null, null);
												result = true;
											}
										}
									}
								}

								// Find all methods
								foreach (IFunctionDefinition methodDef in typeDef.Methods)
								{
									if (methodDef != null)
									{
										if ((targetName == null) || (methodDef.Name == targetName))
										{
											// Verify the version
											IVersionedReflectionDefinition versionedDef = methodDef as IVersionedReflectionDefinition;
											if ((versionedDef != null) && !versionedDef.VersionRange.Contains(version))
												continue;

											// Example: obj.m and C.cm, where cm is a class method,
											// give method references, so self or cls is bound. C.m
											// on the class, and any static method, give function
											// references.
											resolverData.AddFunctionDefinitionResult(methodDef, null, ((typeSearchResult.TypeIsInstance || methodDef.IsClassMethod) && !methodDef.IsStaticMethod) ? FunctionReferenceKind.MethodReference : FunctionReferenceKind.FunctionReference, null, null);
											result = true;
										}
									}
								}

								// Find all nested types
								foreach (ITypeDefinition nestedTypeDef in typeDef.NestedTypes)
								{
									if (nestedTypeDef != null)
									{
										if ((targetName == null) || (nestedTypeDef.Name == targetName))
										{
											// Verify the version
											IVersionedReflectionDefinition versionedDef = nestedTypeDef as IVersionedReflectionDefinition;
											if ((versionedDef != null) && !versionedDef.VersionRange.Contains(version))
												continue;

											resolverData.AddTypeDefinitionResult(nestedTypeDef, null, false);
											result = true;
										}
									}
								}
							}
						}
						break;

					case ResolverResultKind.Variable:
						IVariableResolverResult variableSearchResult = searchResult as IVariableResolverResult;
						if (variableSearchResult != null)
						{
							ITypeDefinition typeDef = this.ResolveDynamicTypeDefinition(resolverData, variableSearchResult.Type ?? Builtins.Types.Dynamic, variableSearchResult.Variable, null);
							resolverData.AddTypeDefinitionResult(typeDef, null, variableSearchResult.TypeIsInstance);

							result |= this.UpdateResultsToMembers(resolverData, targetName);
						}
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Loads and resolves a AST in a <c>.py</c> file. 
		/// </summary>
		/// <param name="path">The path to the AST in the file system.</param>
		/// <param name="compUnit">The <see cref="CompilationUnit"/> contents should be loaded from.</param>
		/// <param name="allowExternalModuleLookup"><c>true</c> if the resolver should allow external module references to be resolved; otherwise, <c>false</c>.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public IModuleDefinition LoadAndResolveModule(string path, CompilationUnit compUnit, bool allowExternalModuleLookup)
		{
			// Load the module
			ModuleLoader moduleLoader = new ModuleLoader();
			// Item1 is the module, Item2 holds base-class expressions per type, and Item3 holds
			// the expression whose type each function, parameter, field or variable takes.
			Tuple<IModuleDefinition, IDictionary<TypeDefinition, IList<Expression>>, IDictionary<IReflectionDefinition, Expression>> results = moduleLoader.Load(path, compUnit);
			if (results != null)
			{
				IModuleDefinition moduleDef = results.Item1;
				if (moduleDef != null)
				{
					ResolverRequest request = null;
					ResolverData resolverData = null;

					// Resolve base expressions for type definitions
					IDictionary<TypeDefinition, IList<Expression>> baseExpressions = results.Item2;
					if (baseExpressions != null)
					{
						// One request and one ResolverData are shared by every expression in this
						// load and created at the first expression. Caches on the ResolverData
						// therefore carry over from one expression to the next.
						foreach (KeyValuePair<TypeDefinition, IList<Expression>> entry in baseExpressions.ToArray())
						{
							TypeDefinition typeDef = entry.Key;
							IList<Expression> expressions = entry.Value;
							if ((expressions != null) && (expressions.Count > 0))
							{
								List<ITypeReference> baseTypes = null;
								foreach (Expression exprAstNode in expressions)
								{
									if (exprAstNode != null)
									{
										// Reuse the shared request and resolver data
										if (request != null)
										{
											// Swap the expression
											request.Expression = exprAstNode;
										}
										else
											request = new ResolverRequest(exprAstNode);

										if (resolverData == null)
										{
											// The loaded module is passed in so
											// FindMatchingDefinition and ModuleBeingResolved refer
											// to the definitions created by this load.
											resolverData = new ResolverData(request, moduleLoader, moduleDef, path, 0);
											resolverData.AllowExternalModuleLookup = allowExternalModuleLookup;
										}

										// Base classes are resolved as classes (wantTypeIsInstance
										// false); unresolved bases are left out.
										ITypeDefinition baseTypeDef = this.ResolveToTypeDefinition(resolverData, exprAstNode, false);
										if (baseTypeDef != null)
										{
											if (baseTypes == null)
												baseTypes = new List<ITypeReference>();
											baseTypes.Add(baseTypeDef);
										}
									}
								}

								// Reflect any resolved base type(s) that were found
								if (baseTypes != null)
									typeDef.baseTypes = TypeReferenceCollection.Create(baseTypes);
							}
						}
					}

					// Resolve type expressions that have yet to be resolved and need flow analysis to know their returns
					IDictionary<IReflectionDefinition, Expression> typeAstNodes = results.Item3;
					if (typeAstNodes != null)
					{
						foreach (KeyValuePair<IReflectionDefinition, Expression> entry in typeAstNodes.ToArray())
						{
							IReflectionDefinition reflectionDef = entry.Key;
							if (reflectionDef != null)
							{
								Expression exprAstNode = entry.Value;
								if (exprAstNode != null)
								{
									// Reuse the shared request and resolver data
									if (request != null)
									{
										// Swap the expression
										request.Expression = exprAstNode;
									}
									else
										request = new ResolverRequest(exprAstNode);

									if (resolverData == null)
									{
										resolverData = new ResolverData(request, moduleLoader, moduleDef, path, 0);
										resolverData.AllowExternalModuleLookup = allowExternalModuleLookup;
									}

									// Verify the AST node was successfully resolved and copy values as appropriate
									ITypeDefinition typeDef = this.ResolveToTypeDefinition(resolverData, exprAstNode, true) ?? Builtins.Types.Dynamic;
									// The source range of the type expression is stored with the
									// type, or TextRange.Deleted when the offsets are unknown.
									TextRange typeExpressionTextRange = ((exprAstNode.StartOffset != null) && (exprAstNode.EndOffset != null)) ? new TextRange(exprAstNode.StartOffset.Value, exprAstNode.EndOffset.Value) : TextRange.Deleted;

									// Check the type of reflection definition that is backing this particular node
									FunctionDefinition functionDef = reflectionDef as FunctionDefinition;
									if (functionDef != null)
									{
										functionDef.returnType = typeDef;
										functionDef.returnTypeExpressionTextRange = typeExpressionTextRange;
									}
									else
									{
										ParameterDefinition parameterDef = reflectionDef as ParameterDefinition;
										if (parameterDef != null)
										{
											parameterDef.type = typeDef;
											parameterDef.typeExpressionTextRange = typeExpressionTextRange;
										}
										else
										{
											FieldDefinition fieldDef = reflectionDef as FieldDefinition;
											if (fieldDef != null)
											{
												fieldDef.type = typeDef;
												fieldDef.typeExpressionTextRange = typeExpressionTextRange;
											}
											else
											{
												VariableDefinition variableDef = reflectionDef as VariableDefinition;
												if (variableDef != null)
												{
													variableDef.type = typeDef;
													variableDef.typeExpressionTextRange = typeExpressionTextRange;
												}
											}
										}
									}
								}
							}
						}
					}

					return moduleDef;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets or sets the maximum import recursion level that should be followed when determining bound names.
		/// </summary>
		/// <value>
		/// A value indicating the maximum import recursion level that should be followed when determining bound names.
		/// </value>
		public int MaximumImportRecursionLevel { get; set; }

		/// <summary>
		/// Gets the project the instance is tied to.
		/// </summary>
		/// <value>
		/// A <see cref="IProject"/> the instance is tied to.
		/// </value>
		public IProject Project { get; private set; }

		/// <summary>
		/// Resolves a request for definitions that a given AST node could be bound to.
		/// </summary>
		/// <param name="request">The <see cref="IResolverRequest"/> to resolve.</param>
		/// <returns>The <see cref="IResolverResultSet"/> for the request.</returns>
		public IResolverResultSet Resolve(IResolverRequest request)
		{
			if (request == null)
				throw new ArgumentNullException("request");

			// Stays null when nothing resolves, and is replaced by an empty set below.
			IResolverResultSet results = null;

			// Synchronize against the instance
			lock (this.mutex)
			{
				// Prepare
				ResolverData resolverData = new ResolverData(request, new ModuleLoader(), null, null, 0);

				if (request.Expression != null)
				{
					if (this.ResolveAstExpression(resolverData, request.Expression))
					{
						// SelfAndSiblings lists the members of the resolved expression, as after a
						// dot, and returns a set even when it is empty.
						if ((request.Context != null) && (request.Context.Kind == PythonContextKind.SelfAndSiblings))
						{
							// Update to members
							this.UpdateResultsToMembers(resolverData, null);

							// Create empty if there are none so something is always returned in this request state
							results = resolverData.CreateResultSet();
						}
						else if ((request.Context != null) && (request.Context.Kind == PythonContextKind.ContainingInvocation))
						{
							// Verify member state
							if (EnsureMemberInvocation(resolverData))
								results = resolverData.CreateResultSet();
						}
						else
							results = resolverData.CreateResultSet();
					}
				}
				else if ((request.Context != null) && (request.Context.Kind == PythonContextKind.SelfAndSiblings))
				{
					// Handle context only
					results = this.CreateResultSetForContextLocation(resolverData);
				}
			}

			// Callers always receive a set; a null is replaced by an empty ResolverResultSet.
			if (results == null)
				results = new ResolverResultSet();

			return results;
		}

		/// <summary>
		/// Gets or sets a callback that can be used to compute the value of a return type reference when it would otherwise be unknown because
		/// in a dynamic language the data is not statically resolvable.
		/// </summary>
		/// <value>The <see cref="Func{T,TResult}"/> that executes when the return type reference should be determined.</value>
		public Func<IReflectionDefinition, ITypeReference> UnknownReturnTypeReferenceCallback
		{
			// Read by ResolveDynamicTypeDefinition and ResolveEnumerableElementTypeDefinition.
			// When it is null, Dynamic types become object and loop variables get no element type.
			get;
			set;
		}
	}
}

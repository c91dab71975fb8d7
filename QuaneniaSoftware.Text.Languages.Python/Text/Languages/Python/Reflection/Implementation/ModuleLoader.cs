/*
 * Turns a parsed Python syntax tree into reflection definitions for a module and its classes,
 * functions, methods, parameters, fields and variables, along with the module's imports and the
 * names it publishes through __all__. Load checks its arguments and hands the tree to
 * LoadCompilationUnit, which sends top-level class and function declarations to their loaders and
 * walks every other statement with FindImportsAndVariablesRecursive; that walk passes __all__
 * expressions to AppendPublicNames. Each definition built is cached under its AST node, so
 * reaching the same node again reuses the earlier object. Base-class expressions and the
 * expressions behind return types, field and variable values and parameter defaults are not
 * evaluated here. They are collected in two dictionaries that Load returns for the caller to
 * resolve. Those dictionaries and the cache are instance fields, so they build up across every
 * call made on one loader.
 */
namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    using Ast.Implementation;
    using Ast;
    using Parsing;

    /// <summary>
    /// Loads and caches a <see cref="IModuleDefinition"/> for a module.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")] // Reflection classes are intertwined
    internal class ModuleLoader
    {
        // Private members
        private IDictionary<TypeDefinition, IList<Expression>> baseTypes = new Dictionary<TypeDefinition, IList<Expression>>();
        /// <summary>
        /// Maps each AST node that has already been turned into a definition to that definition.
        /// Every loader checks this map before building anything, so loading the same class,
        /// function, parameter or assigned-name node again returns the object created the first
        /// time. Whichever loader reaches a node first therefore decides the definition kept for
        /// it.
        /// </summary>
        private IDictionary<IAstNode, IReflectionDefinition> cachedDefinitions = new Dictionary<IAstNode, IReflectionDefinition>();
        /// <summary>
        /// For each definition, holds the unevaluated expression that will later supply its type.
        /// This is the right-hand side of an assignment for fields and variables, the expression of
        /// a return statement for functions, and the default value for parameters. Load returns
        /// this dictionary itself, not a copy, so the caller sees entries from every load done with
        /// this instance.
        /// </summary>
        private IDictionary<IReflectionDefinition, Expression> returnTypes = new Dictionary<IReflectionDefinition, Expression>();

        /// <summary>
        /// Appends public names and external name references for the specified expression.
        /// </summary>
        /// <param name="publicNameData">The <see cref="PublicNameData"/> object to append the results to.</param>
        /// <param name="exprAstNode">The expression AST node to process.</param>
        /// <param name="clearBeforeAppend">Indicates if lists should be cleared before appending.</param>
        /// <param name="importDefs">The list of import definitions.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")] // May fix in a future release
        private void AppendPublicNames(PublicNameData publicNameData, Expression exprAstNode, bool clearBeforeAppend, List<IImportDefinition> importDefs)
        {
            // Adds the string items of an __all__ expression to PublicNames. For a reference such
            // as alias.__all__ to an imported module, it adds that module's source name to
            // ExternalReferences instead. It recurses through concatenation, list and tuple
            // displays, list(...) and tuple(...) calls, and parentheses; any other expression kind
            // adds nothing. A null publicNameData, as passed while walking function and method
            // bodies, makes the call do nothing.
            if (publicNameData == null)
                return;

            // The flag is set before the expression is examined. An __all__ assignment whose value
            // is null or of an unrecognised form therefore still marks the module as having public
            // names, and LoadCompilationUnit will then publish the lists even if they are empty.
            publicNameData.HasPublicNamesSpecified = true;
            // Only the outermost call can ask for clearing; every recursive call below passes
            // false, so the parts of one expression such as a + b accumulate. The assignment
            // caller asks for a clear unless the operator is addition, so __all__ = [...] replaces
            // earlier names while __all__ += [...] keeps them and appends.
            if (clearBeforeAppend)
            {
                publicNameData.ExternalReferences.Clear();
                publicNameData.PublicNames.Clear();
            }

            if (exprAstNode != null)
            {
                // Each case checks the node Id and then casts; a failed cast leaves the case
                // without effect instead of throwing.
                switch (exprAstNode.Id)
                {
                    // Handles a reference of the form name.__all__, where the target must be a
                    // bare name and the attribute a simple name spelled exactly __all__.
                    case PythonAstNodeId.AttributeReferenceExpression:
                        var attrRefExpr = exprAstNode as AttributeReferenceExpression;
                        if ((attrRefExpr != null) && (attrRefExpr.TargetExpression != null) && (attrRefExpr.TargetExpression.Id == PythonAstNodeId.SimpleName) && (attrRefExpr.Name != null) && (attrRefExpr.Name.Id == PythonAstNodeId.SimpleName))
                        {
                            var nameBoundName = attrRefExpr.Name;
                            if ((nameBoundName != null) && (nameBoundName.Text == "__all__"))
                            {
                                var targetSimpleName = attrRefExpr.TargetExpression as SimpleName;
                                if (targetSimpleName != null)
                                {
                                    var targetModuleName = targetSimpleName.Text;
                                    if (!string.IsNullOrEmpty(targetModuleName))
                                    {
                                        // Compares the target name with each import's bound name,
                                        // which is the alias when there is one and the imported
                                        // text otherwise. After import pkg.mod as m, the value
                                        // m.__all__ matches the alias m and records "pkg.mod".
                                        // Only the first matching import counts, and a name that
                                        // matches no import adds nothing.
                                        for (int index = 0; index < importDefs.Count; index++)
                                        {
                                            var importDef = importDefs[index];
                                            if ((importDef != null) && (importDef.Source != null))
                                            {
                                                string boundName = importDef.Source.Alias ?? importDef.Source.Text;
                                                if (boundName == targetModuleName)
                                                {
                                                    publicNameData.ExternalReferences.Add(importDef.Source.Text);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Both operands of an addition are visited in turn without clearing, so ['a']
                    // + m.__all__ yields the public name a plus an external reference. Any other
                    // binary operator reaches the break and contributes nothing.
                    case PythonAstNodeId.BinaryOperatorExpression:
                        var binaryOperatorExpr = exprAstNode as BinaryOperatorExpression;
                        if ((binaryOperatorExpr != null) && (binaryOperatorExpr.Operator == OperatorKind.Addition))
                        {
                            AppendPublicNames(publicNameData, binaryOperatorExpr.LeftExpression, false, importDefs);
                            AppendPublicNames(publicNameData, binaryOperatorExpr.RightExpression, false, importDefs);
                            return;
                        }
                        break;
                    // Only calls whose target is the bare name list or tuple are unwrapped, and
                    // each argument's expression is then visited. Calls of any other name, calls
                    // on attributes and calls with no arguments add nothing.
                    case PythonAstNodeId.InvocationExpression:
                        var invokeExpr = exprAstNode as InvocationExpression;
                        if ((invokeExpr != null) && invokeExpr.HasArguments && (invokeExpr.TargetExpression != null) && (invokeExpr.TargetExpression.Id == PythonAstNodeId.SimpleName))
                        {
                            var simpleNameExpr = invokeExpr.TargetExpression as SimpleName;
                            var targetName = simpleNameExpr?.Text;
                            if (targetName != null)
                            {
                                if ((targetName == "list") || (targetName == "tuple"))
                                {
                                    for (int index = 0; index < invokeExpr.Arguments.Count; index++)
                                    {
                                        var argument = invokeExpr.Arguments[index];
                                        if (argument != null)
                                            AppendPublicNames(publicNameData, argument.Expression, false, importDefs);
                                    }
                                }
                            }
                        }
                        break;
                    // Every list item is visited on its own. Items that are not strings or another
                    // recognised form, such as a bare variable name, fall into the default case
                    // and are skipped without error.
                    case PythonAstNodeId.ListExpression:
                        var listExpr = exprAstNode as ListExpression;
                        if (listExpr != null)
                        {
                            for (int index = 0; index < listExpr.Items.Count; index++)
                            {
                                AppendPublicNames(publicNameData, listExpr.Items[index], false, importDefs);
                            }
                        }
                        break;
                    // Only the four string literal kinds yield a name; numbers and other literal
                    // kinds are ignored. A null or empty string value adds nothing.
                    case PythonAstNodeId.LiteralExpression:
                        var literalExpr = exprAstNode as LiteralExpression;
                        if (literalExpr != null)
                        {
                            switch (literalExpr.Kind)
                            {
                                case LiteralExpressionKind.DoubleQuoteLongString:
                                case LiteralExpressionKind.DoubleQuoteString:
                                case LiteralExpressionKind.SingleQuoteLongString:
                                case LiteralExpressionKind.SingleQuoteString:
                                    var txt = literalExpr.StringValue;
                                    if (string.IsNullOrEmpty(txt))
                                        break;

                                    // A leading R or r is dropped before the quotes are examined,
                                    // so the checks below see the quote character as the first
                                    // character.
                                    bool unicode = txt.StartsWith("R", StringComparison.OrdinalIgnoreCase);
                                    if (unicode)
                                        txt = txt.Substring(1);

                                    // Throw out the quotes
                                    if (txt.StartsWith(@"""""""", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Triple quotes are tested before single ones because
                                        // triple-quoted text also begins with a single quote
                                        // character. For """abc""" this branch removes the first
                                        // three characters to get abc""", then the last three to
                                        // get abc; the single-quote branch would have left
                                        // ""abc"". The closing quotes are removed only if they are
                                        // actually present.
                                        txt = txt.Substring(3);
                                        if (txt.EndsWith(@"""""""", StringComparison.OrdinalIgnoreCase))
                                            txt = txt.Substring(0, txt.Length - 3);
                                    }
                                    else if (txt.StartsWith("'''", StringComparison.OrdinalIgnoreCase))
                                    {
                                        txt = txt.Substring(3);
                                        if (txt.EndsWith("'''", StringComparison.OrdinalIgnoreCase))
                                            txt = txt.Substring(0, txt.Length - 3);
                                    }
                                    else if (txt.StartsWith(@"""", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // A plain double-quoted value such as "abc" loses one
                                        // quote character at each end and becomes abc.
                                        txt = txt.Substring(1);
                                        if (txt.EndsWith(@"""", StringComparison.OrdinalIgnoreCase))
                                            txt = txt.Substring(0, txt.Length - 1);
                                    }
                                    else if (txt.StartsWith("'", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // The single-quote branch is tested last, after the triple
                                        // single-quote form, for the same prefix reason as above.
                                        txt = txt.Substring(1);
                                        if (txt.EndsWith("'", StringComparison.OrdinalIgnoreCase))
                                            txt = txt.Substring(0, txt.Length - 1);
                                    }

                                    // The remaining text is added without checking for duplicates.
                                    // A name given twice, or once in an assignment and again
                                    // through __all__.append, appears twice in the list.
                                    publicNameData.PublicNames.Add(txt);
                                    break;
                            }
                        }
                        break;

                    // Parentheses are transparent: ('a') is treated exactly like 'a', and (['a'] +
                    // ['b']) like the inner concatenation.
                    case PythonAstNodeId.ParenthesizedExpression:
                        var parenExpr = exprAstNode as ParenthesizedExpression;
                        if (parenExpr != null)
                        {
                            AppendPublicNames(publicNameData, parenExpr.ChildExpression, false, importDefs);
                        }
                        break;

                    // Tuple items are visited like list items, so __all__ = ('a', 'b') gives the
                    // same names as the list form.
                    case PythonAstNodeId.TupleExpression:
                        var tupleExpr = exprAstNode as TupleExpression;
                        if (tupleExpr != null)
                        {
                            foreach (var item in tupleExpr.Items)
                            {
                                AppendPublicNames(publicNameData, item, false, importDefs);
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Searches for imports and variable references recursively.
        /// </summary>
        /// <param name="moduleRef">An <see cref="IModuleReference"/> for the module the source code was loaded from.</param>
        /// <param name="importDefs">The list of imports to add to.</param>
        /// <param name="variables">The dictionary of variables to add to.</param>
        /// <param name="publicNameData">This will be updated with any <c>__all__</c> definitions that are encountered.</param>
        /// <param name="functionDef">A <see cref="IFunctionDefinition"/> that declared the found definitions.</param>
        /// <param name="typeDef">A <see cref="ITypeDefinition"/> that declared the found variables.</param>
        /// <param name="typeParameterName">The type parameter name to consider, such as "cls" or "self".</param>
        /// <param name="astNode">The current <see cref="IAstNode"/> in the traversal.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")] // Method is compact, very understandable
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")] // Reflection classes are intertwined
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")] // May fix in a future release
        private void FindImportsAndVariablesRecursive(IModuleReference moduleRef, List<IImportDefinition> importDefs, Dictionary<string, IReflectionDefinition> variables, PublicNameData publicNameData, IFunctionDefinition functionDef, ITypeDefinition typeDef, string typeParameterName, IAstNode astNode)
        {
            // Walks one statement and the statements nested inside it. It records imports into
            // importDefs, assigned names into variables, and __all__ changes into publicNameData.
            // The context arguments select the mode. At module level only the collections are
            // supplied. Inside a function, functionDef is set while importDefs and publicNameData
            // are null, so imports and __all__ edits are ignored there. Inside a method,
            // typeParameterName is also set, which switches assignment handling from plain names
            // to attributes of that parameter. A null node is skipped, which lets callers pass
            // optional else and finally parts without checking them.
            if (astNode != null)
            {
                // Node kinds without a case are passed over, and that includes class and function
                // declarations nested inside other statements.
                switch (astNode.Id)
                {
                    case PythonAstNodeId.AssignmentStatement:
                        AssignmentStatement assignStmt = astNode as AssignmentStatement;
                        if ((assignStmt != null) && (assignStmt.LeftExpression != null))
                        {
                            // A tuple target such as a, b = f() is split into its items, and each
                            // item is later tied to the whole right-hand expression. With a, b =
                            // 1, 2, both a and b get the expression 1, 2 as their deferred type. A
                            // tuple with no items leaves nothing to record.
                            List<Expression> expressions = new List<Expression>();
                            if(assignStmt.LeftExpression.Id == PythonAstNodeId.TupleExpression)
                            {
                                var tupleExpr = assignStmt.LeftExpression as TupleExpression;
                                if((tupleExpr != null)&&tupleExpr.HasItems)
                                {
                                    foreach (var item in tupleExpr.Items)
                                    {
                                        if (item != null)
                                            expressions.Add(item);
                                    }
                                }
                            }
                            else
                            {
                                expressions.Add(assignStmt.LeftExpression);
                            }

                            foreach (var expression in expressions)
                            {
                                string variableName = null;

                                // When a type parameter name is known, only targets of the form
                                // param.name are recorded, and they become fields of typeDef.
                                // Plain names assigned inside such a method are not recorded at
                                // all, because the simple-name branch below is reached only when
                                // typeParameterName is null.
                                if (typeParameterName != null)
                                {
                                    if (expression.Id == PythonAstNodeId.AttributeReferenceExpression)
                                    {
                                        var attrRefExpr = expression as AttributeReferenceExpression;
                                        if ((attrRefExpr != null) && (attrRefExpr.TargetExpression != null) && (attrRefExpr.TargetExpression.Id == PythonAstNodeId.SimpleName))
                                        {
                                            var targetSimpleName = attrRefExpr.TargetExpression as SimpleName;
                                            // For self.count = 0 in a method whose first parameter
                                            // is self, this produces a field named count. An
                                            // attribute set on any other object, such as
                                            // other.count = 0, is skipped.
                                            if ((targetSimpleName != null) && (targetSimpleName.Text == typeParameterName))
                                            {
                                                if ((attrRefExpr.Name != null) && (attrRefExpr.Name.Id == PythonAstNodeId.SimpleName))
                                                {
                                                    var nameBoundName = attrRefExpr.Name;
                                                    if (nameBoundName != null)
                                                    {
                                                        variableName = nameBoundName.Text.Trim();
                                                        // The ContainsKey check makes the first assignment
                                                        // win. The dictionary here is shared by every method
                                                        // of the class and by the class-level assignments,
                                                        // so the first assignment to a name found in
                                                        // class-body order keeps its definition and its
                                                        // deferred expression. An assignment without a
                                                        // right-hand side creates nothing.
                                                        if ((!string.IsNullOrEmpty(variableName)) && (!variables.ContainsKey(variableName)) && (assignStmt.RightExpression != null))
                                                        {
                                                            IReflectionDefinition fieldDef;
                                                            // The cache key is the attribute's Name node, so
                                                            // walking the same tree again reuses the field
                                                            // object and does not record its expression a second
                                                            // time. Fields created here leave isStatic unset,
                                                            // unlike the class-level assignments handled in
                                                            // LoadTypeDefinition.
                                                            if (!cachedDefinitions.TryGetValue(nameBoundName, out fieldDef))
                                                            {
                                                                // Add a new reflection object
                                                                fieldDef = new FieldDefinition {
                                                                    name = variableName,
                                                                    declaringModule = moduleRef,
                                                                    declaringType = typeDef,
                                                                };

                                                                // Cache the return type lazy-evaluation
                                                                cachedDefinitions[nameBoundName] = fieldDef;
                                                                returnTypes[fieldDef] = assignStmt.RightExpression;
                                                            }

                                                            // Add the definition to the lookup table
                                                            variables[variableName] = fieldDef;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (expression.Id == PythonAstNodeId.SimpleName)
                                {
                                    var simpleNameExpr = expression as SimpleName;
                                    if (simpleNameExpr != null)
                                    {
                                        // The name text is trimmed. The same first-assignment-wins
                                        // rule applies to module and function variables: x = 1
                                        // followed later by x = "s" keeps x tied to the expression
                                        // 1.
                                        variableName = simpleNameExpr.Text.Trim();
                                        if ((!string.IsNullOrEmpty(variableName)) && (!variables.ContainsKey(variableName)) && (assignStmt.RightExpression != null))
                                        {
                                            // Check if we already processed this
                                            IReflectionDefinition variableDef;
                                            // The key is the SimpleName node of this assignment. A
                                            // second, later assignment to the same name never gets
                                            // this far, because the ContainsKey check above stops
                                            // it.
                                            if (!cachedDefinitions.TryGetValue(simpleNameExpr, out variableDef))
                                            {
                                                // Add a new reflection object
                                                VariableDefinition varDef = new VariableDefinition();
                                                varDef.name = variableName;
                                                varDef.declaringModule = moduleRef;
                                                if (assignStmt.RightExpression != null)
                                                {
                                                    // Stores the source span of the right-hand side when
                                                    // both its start and end offsets are known. If
                                                    // either offset is missing the range stays unset,
                                                    // but the expression itself is still recorded in
                                                    // returnTypes below.
                                                    var startOffset = assignStmt.RightExpression.StartOffset;
                                                    if (startOffset.HasValue)
                                                    {
                                                        var endOffset = assignStmt.RightExpression.EndOffset;
                                                        if (endOffset.HasValue)
                                                            varDef.typeExpressionTextRange = new TextRange(startOffset.Value, endOffset.Value);
                                                    }
                                                }

                                                variableDef = varDef;

                                                // Cache the return type lazy-evaluation
                                                cachedDefinitions[simpleNameExpr] = variableDef;
                                                returnTypes[variableDef] = assignStmt.RightExpression;
                                            }

                                            // Add the definition to the lookup table
                                            variables[variableName] = variableDef;
                                        }

                                        // This runs even when the variable was already defined,
                                        // because the first-wins check above only governs the
                                        // definition. Every later __all__ assignment therefore
                                        // still updates the public names, and augmented addition
                                        // keeps the names already collected.
                                        if (variableName == "__all__")
                                            AppendPublicNames(publicNameData, assignStmt.RightExpression, (assignStmt.Operator != OperatorKind.Addition), importDefs);
                                    }
                                }
                            }
                        }
                        break;
                    // Child statements are visited in source order. That order is what the
                    // first-assignment-wins rule for names and the last-return-wins rule for
                    // functions depend on.
                    case PythonAstNodeId.BlockStatement:
                        var statementBlockStmt = astNode as BlockStatement;
                        if ((statementBlockStmt != null) && statementBlockStmt.HasChildStatements)
                        {
                            foreach (Statement statement in statementBlockStmt.ChildStatements)
                            {
                                FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, statement);
                            }
                        }
                        break;
                    case PythonAstNodeId.ExpressionStatement:
                        // Handles the module-level calls __all__.append(x) and __all__.extend(x).
                        // Each argument is visited by AppendPublicNames without clearing, so
                        // __all__.append('f') adds f. Other method names, such as remove, and any
                        // expression statement that is not a call like this are ignored. The early
                        // break skips everything inside functions and methods, where
                        // publicNameData is null.
                        if (publicNameData == null)
                            break;
                        var exprStmt = astNode as ExpressionStatement;
                        if ((exprStmt != null) && (exprStmt.Expression != null) && (exprStmt.Expression.Id == PythonAstNodeId.InvocationExpression))
                        {
                            var invokeExpr = exprStmt.Expression as InvocationExpression;
                            if ((invokeExpr != null) && invokeExpr.HasArguments && (invokeExpr.TargetExpression != null) && (invokeExpr.TargetExpression.Id == PythonAstNodeId.AttributeReferenceExpression))
                            {
                                var attrRefExpr = invokeExpr.TargetExpression as AttributeReferenceExpression;
                                if ((attrRefExpr != null) && (attrRefExpr.TargetExpression != null) && (attrRefExpr.TargetExpression.Id == PythonAstNodeId.SimpleName) && (attrRefExpr.Name != null) && (attrRefExpr.Name.Id == PythonAstNodeId.SimpleName))
                                {
                                    var targetSimpleName = attrRefExpr.TargetExpression as SimpleName;
                                    if ((targetSimpleName != null) && (targetSimpleName.Text == "__all__"))
                                    {
                                        var nameBoundName = attrRefExpr.Name;
                                        if (nameBoundName != null)
                                        {
                                            string stmtText = nameBoundName.Text;
                                            if ((stmtText != null) && ((stmtText == "append") || (stmtText == "extend")))
                                            {
                                                for (int index = 0; index < invokeExpr.Arguments.Count; index++)
                                                {
                                                    var parameter = invokeExpr.Arguments[index];
                                                    if (parameter != null)
                                                        AppendPublicNames(publicNameData, parameter.Expression, false, importDefs);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case PythonAstNodeId.ForStatement:
                        // Only the loop body and the else part are walked. The loop target itself
                        // is not recorded as a variable.
                        var forStmt = astNode as ForStatement;
                        if (forStmt != null)
                        {
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, forStmt.LoopStatement);
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, forStmt.ElseStatement);
                        }
                        break;
                    case PythonAstNodeId.FromImportStatement:
                        // Imports are collected only when a list is supplied, which happens at
                        // module level only.
                        if (importDefs == null)
                            break;
                        var fromImportStmt = astNode as FromImportStatement;
                        // Produces one ImportDefinition per statement. Its source is the module
                        // name with no alias, and its merged names hold each imported identifier
                        // with its binding, so from m import a as b records a together with b. A
                        // statement with no identifier list gets the single AliasedText.Star
                        // entry.
                        if ((fromImportStmt != null) && (fromImportStmt.ModuleName != null) && (!string.IsNullOrEmpty(fromImportStmt.ModuleName.Original)))
                        {
                            ImportDefinition importDef = new ImportDefinition();
                            importDef.source = new Implementation.AliasedText(fromImportStmt.ModuleName.Original, null);

                            if (fromImportStmt.HasIdentifiers)
                            {
                                var aliasedNames = new List<IAliasedText>();
                                foreach (var name in fromImportStmt.Identifiers)
                                {
                                    if ((name != null) && !string.IsNullOrEmpty(name.Original))
                                        aliasedNames.Add(new Implementation.AliasedText(name.Original, name.Binding));
                                }
                                // If every identifier was null or empty, the break leaves the
                                // switch before importDefs.Add, so the whole statement is dropped.
                                if (aliasedNames.Count == 0)
                                    break;

                                importDef.mergedNames = Implementation.AliasedTextCollection.Create(aliasedNames);
                            }
                            else
                            {
                                importDef.mergedNames = Implementation.AliasedTextCollection.Create(new IAliasedText[] { AliasedText.Star });
                            }

                            importDefs.Add(importDef);
                        }
                        break;
                    case PythonAstNodeId.IfStatement:
                        // Walks each condition's statement and then the else part. The condition
                        // expressions themselves are not examined, so names assigned in every
                        // branch are recorded, with the first branch taking precedence.
                        var ifStmt = astNode as IfStatement;
                        if ((ifStmt != null) && ifStmt.HasConditions)
                        {
                            foreach (IfStatementCondition condition in ifStmt.Conditions)
                            {
                                if (condition != null)
                                    FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, condition.Statement);
                            }
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, ifStmt.ElseStatement);
                        }
                        break;
                    case PythonAstNodeId.ImportStatement:
                        // Like from-imports, plain imports are recorded only at module level.
                        if (importDefs == null)
                            break;
                        var importStmt = astNode as ImportStatement;
                        if ((importStmt != null) && importStmt.HasModuleNames)
                        {
                            // Finds 
                            //      import package
                            //      import package.subpackage
                            foreach (BoundName item in importStmt.ModuleNames)
                            {
                                // Produces one ImportDefinition per listed module, with the module
                                // text as the source and the name's binding as its second part.
                                // Null or empty names are skipped. No merged names are set for
                                // this form.
                                if ((item != null) && (!string.IsNullOrEmpty(item.Original)))
                                {
                                    ImportDefinition importDef = new ImportDefinition();
                                    importDef.source = new Implementation.AliasedText(item.Original, item.Binding);
                                    importDefs.Add(importDef);
                                }
                            }
                        }
                        break;
                    case PythonAstNodeId.ReturnStatement:
                        // Return statements matter only when a function context is supplied.
                        if (functionDef == null)
                            break;

                        var returnStmt = astNode as ReturnStatement;
                        // Each return with a value overwrites the previous entry, so the
                        // expression of the last return met in traversal order becomes the
                        // function's deferred return type. A bare return leaves any earlier entry
                        // unchanged.
                        if ((returnStmt != null) && (returnStmt.Expression != null))
                        {
                            returnTypes[functionDef] = returnStmt.Expression;
                        }
                        break;
                    case PythonAstNodeId.TryStatement:
                        // Visits the protected block, each except clause in order, and then the
                        // else and finally parts. The null checks at the top of the method cover
                        // absent parts.
                        var tryStmt = astNode as TryStatement;
                        if (tryStmt != null)
                        {
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, tryStmt.ExecutedStatement);
                            if (tryStmt.HasExceptClauses)
                            {
                                foreach (TryStatementExceptClause clause in tryStmt.ExceptClauses)
                                {
                                    if (clause != null)
                                        FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, clause.Statement);
                                }
                            }
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, tryStmt.ElseStatement);
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, tryStmt.FinallyStatement);
                        }
                        break;
                    case PythonAstNodeId.WhileStatement:
                        // Walks the loop body and the else part; the loop condition is not
                        // examined.
                        var whileStmt = astNode as WhileStatement;
                        if (whileStmt != null)
                        {
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, whileStmt.LoopStatement);
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, whileStmt.ElseStatement);
                        }
                        break;
                    case PythonAstNodeId.WithStatement:
                        // Only the body is walked, so a name bound by the with statement's target
                        // is not recorded.
                        var withStmt = astNode as WithStatement;
                        if (withStmt != null)
                        {
                            FindImportsAndVariablesRecursive(moduleRef, importDefs, variables, publicNameData, functionDef, typeDef, typeParameterName, withStmt.ChildStatement);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Attempts to determine the documentation for a block.
        /// </summary>
        /// <param name="statementAstNode">The <see cref="BlockStatement"/> node.</param>
        /// <returns>The documentation string.</returns>
        private static string GetDocstring(BlockStatement statementAstNode)
        {
            // First-line string literals are treated as documentation
            if ((statementAstNode != null) && statementAstNode.HasChildStatements)
            {
                // Only the first child statement can supply a docstring, and only if it is an
                // expression statement holding a literal of one of the four string kinds. A body
                // that starts with x = 1 has no docstring even if a string comes next. The
                // StringValue is returned without the quote removal that AppendPublicNames
                // performs.
                var firstStmt = statementAstNode.ChildStatements.FirstOrDefault();
                if ((firstStmt != null) && (firstStmt.Id == PythonAstNodeId.ExpressionStatement))
                {
                    var exprStmt = firstStmt as ExpressionStatement;
                    if ((exprStmt != null) && (exprStmt.Expression != null) && (exprStmt.Expression.Id == PythonAstNodeId.LiteralExpression))
                    {
                        var literalExpr = exprStmt.Expression as LiteralExpression;
                        if ((literalExpr != null) && (literalExpr.StringValue != null))
                        {
                            switch (literalExpr.Kind)
                            {
                                case LiteralExpressionKind.DoubleQuoteLongString:
                                case LiteralExpressionKind.DoubleQuoteString:
                                case LiteralExpressionKind.SingleQuoteLongString:
                                case LiteralExpressionKind.SingleQuoteString:
                                    return literalExpr.StringValue;
                            }
                        }
                    }
                }
            }

            // Null covers a missing or empty body and every non-string first statement.
            return null;
        }

        /// <summary>
        /// Gets the parameter type name to consider, such as "cls" or "self".
        /// </summary>
        /// <param name="functionDeclAstNode">The function declaration AST node.</param>
        /// <returns>The type parameter name to consider.</returns>
        private static string GetMethodTypeParameterName(FunctionDeclaration functionDeclAstNode)
        {
            // Returns the trimmed name of the first parameter, whatever it is called: def
            // area(this, scale) gives this. The method's static or class-method flags are not
            // consulted. A method with no parameters, or with an unnamed first parameter, gives
            // null. In that case the body walk uses plain-name mode and adds simple assignments to
            // the class's shared fields dictionary.
            if ((functionDeclAstNode != null) && functionDeclAstNode.HasParameters)
            {
                var param = functionDeclAstNode.Parameters[0];
                if ((param != null) && (param.Name != null) && (!string.IsNullOrEmpty(param.Name.Text)))
                {
                    return param.Name.Text.Trim();
                }
            }

            return null;
        }

        /// <summary>
        /// Initializes the parameter definitions for a function.
        /// </summary>
        /// <param name="functionDef">The function definition.</param>
        /// <param name="functionDeclAstNode">The function declaration AST node.</param>
        private void InitializeFunctionDefinitionParameters(FunctionDefinition functionDef, FunctionDeclaration functionDeclAstNode)
        {
            // There is no null check on the node here; both callers have already rejected a null
            // declaration.
            if (functionDeclAstNode.HasParameters)
            {
                // Parameters keep their declared order. Null entries, and parameters for which
                // LoadParameterDefinition returns null because they have no name, are left out.
                var paramDefs = new List<IParameterDefinition>();
                foreach (var param in functionDeclAstNode.Parameters)
                {
                    if (param != null)
                    {
                        var paramDef = LoadParameterDefinition(param);
                        if (paramDef != null)
                            paramDefs.Add(paramDef);
                    }
                }

                // The collection is assigned only when at least one parameter remains; otherwise
                // functionDef.parameters is left untouched.
                if (paramDefs.Count > 0)
                    functionDef.parameters = Implementation.ParameterDefinitionCollection.Create(paramDefs);
            }
        }

        /// <summary>
        /// Loads a compilation unit AST node into a <see cref="IModuleDefinition"/>.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="compUnitAstNode">The compilation unit AST node.</param>
        /// <returns>The <see cref="IModuleDefinition"/> for the module.</returns>
        private IModuleDefinition LoadCompilationUnit(string path, CompilationUnit compUnitAstNode)
        {
            // These collections are new for each module, unlike the instance-level caches and
            // deferred-expression dictionaries that continue across calls.
            var importDefs = new List<IImportDefinition>();
            var typeDefs = new List<ITypeDefinition>();
            var functionDefs = new List<IFunctionDefinition>();
            var variableDefs = new Dictionary<string, IReflectionDefinition>();

            var publicNameData = new PublicNameData();

            // The definition and the reference are both built from the same path. The reference is
            // what every nested definition records as its declaring module.
            var moduleDef = new Implementation.ModuleDefinition(path);
            var moduleRef = new Implementation.ModuleReference(path);

            if ((compUnitAstNode != null) && compUnitAstNode.HasStatements)
            {
                // Only top-level class and function declarations become the module's types and
                // functions. Every other statement is walked with no function, type or parameter
                // context, so module-level assignments become variables, and imports are collected
                // even when they sit inside if, try, with or loop blocks.
                foreach (Statement statement in compUnitAstNode.Statements)
                {
                    if (statement != null)
                    {
                        // Load top-level class and function definitions
                        switch (statement.Id)
                        {
                            case PythonAstNodeId.ClassDeclaration:
                                ITypeDefinition typeDef = LoadTypeDefinition(moduleRef, statement as ClassDeclaration);
                                if (typeDef != null)
                                    typeDefs.Add(typeDef);
                                break;
                            case PythonAstNodeId.FunctionDeclaration:
                                IFunctionDefinition funcDef = LoadFunctionDefinition(moduleRef, statement as FunctionDeclaration);
                                if (funcDef != null)
                                    functionDefs.Add(funcDef);
                                break;
                            default:
                                FindImportsAndVariablesRecursive(moduleRef, importDefs, variableDefs, publicNameData, null, null, null, statement);
                                break;
                        }
                    }
                }
            }

            // Each collection is assigned only when it has entries, so an empty module leaves
            // these members at the defaults of ModuleDefinition.
            if (importDefs.Count > 0)
                moduleDef.imports = Implementation.ImportDefinitionCollection.Create(importDefs);

            if (typeDefs.Count > 0)
                moduleDef.types = Implementation.TypeDefinitionCollection.Create(typeDefs);

            if (functionDefs.Count > 0)
                moduleDef.functions = Implementation.FunctionDefinitionCollection.Create(functionDefs);

            // OfType keeps only the dictionary values that implement IVariableDefinition.
            if (variableDefs.Count > 0)
                moduleDef.variables = Implementation.VariableDefinitionCollection.Create(variableDefs.Values.OfType<IVariableDefinition>());

            // Public names are published only once __all__ has been seen. The lists are handed
            // over as they are, so a module that never mentions __all__ leaves both members unset,
            // while one containing __all__ = [] publishes two empty lists.
            if (publicNameData.HasPublicNamesSpecified)
            {
                moduleDef.externalPublicNameReferences = publicNameData.ExternalReferences;
                moduleDef.publicNames = publicNameData.PublicNames;
            }

            return moduleDef;
        }

        /// <summary>
        /// Loads a function AST node into a <see cref="IFunctionDefinition"/>.
        /// </summary>
        /// <param name="moduleRef">An <see cref="IModuleReference"/> for the module the source code was loaded from.</param>
        /// <param name="functionDeclAstNode">The function AST node.</param>
        /// <returns>The <see cref="IFunctionDefinition"/> for the module or <see langword="null"/> if an error occurs.</returns>
        private IFunctionDefinition LoadFunctionDefinition(IModuleReference moduleRef, FunctionDeclaration functionDeclAstNode)
        {
            // Returns null for a null node or a function with a null or empty name; otherwise it
            // returns the cached definition or builds and caches a new one.
            if ((functionDeclAstNode != null) && (functionDeclAstNode.Name != null) && !string.IsNullOrEmpty(functionDeclAstNode.Name.Text))
            {
                IReflectionDefinition funcDefReflActor;
                if (!cachedDefinitions.TryGetValue(functionDeclAstNode, out funcDefReflActor))
                {
                    // Create a new definition
                    FunctionDefinition funcDef = new FunctionDefinition();
                    funcDef.name = functionDeclAstNode.Name.Text.Trim();
                    funcDef.declaringModule = moduleRef;
                    // The declaring type comes from LoadTypeDefinition, which returns null when
                    // DeclaringClass is null, as for a top-level function. Otherwise it returns or
                    // builds the class's definition, which loads every method of that class as
                    // well.
                    funcDef.declaringType = LoadTypeDefinition(moduleRef, functionDeclAstNode.DeclaringClass);

                    // Load the documentation
                    funcDef.docstring = GetDocstring(functionDeclAstNode.Body);

                    // Load the modifiers
                    if (functionDeclAstNode.IsMethod)
                    {
                        // Only nodes reporting IsMethod copy the class-method and static-method
                        // flags; for any other function both keep their default values.
                        funcDef.isClassMethod = functionDeclAstNode.IsClassMethod;
                        funcDef.isStaticMethod = functionDeclAstNode.IsStaticMethod;
                    }

                    // Set the parameters
                    InitializeFunctionDefinitionParameters(funcDef, functionDeclAstNode);

                    // Load imports and variables
                    var variableDefs = new Dictionary<string, IReflectionDefinition>();
                    // The body is walked with this function as context and with no import list,
                    // public-name data, type or parameter name. Return statements therefore set
                    // its deferred return type, and plain-name assignments get variable
                    // definitions that are cached and registered in returnTypes, but imports and
                    // __all__ edits are ignored.
                    FindImportsAndVariablesRecursive(moduleRef, null, variableDefs, null, funcDef, null, null, functionDeclAstNode.Body);

                    funcDefReflActor = funcDef;
                    // The definition is cached only after the body walk has finished, under the
                    // declaration node.
                    cachedDefinitions[functionDeclAstNode] = funcDefReflActor;
                }

                return funcDefReflActor as IFunctionDefinition;
            }

            return null;
        }

        /// <summary>
        /// Loads a method AST node into a <see cref="IFunctionDefinition"/>.
        /// </summary>
        /// <param name="moduleRef">An <see cref="IModuleReference"/> for the module the source code was loaded from.</param>
        /// <param name="typeDef">The <see cref="TypeDefinition"/>.</param>
        /// <param name="functionDeclAstNode">The function AST node.</param>
        /// <param name="fieldDefs">The dictionary of field definitions.</param>
        /// <returns>The <see cref="IFunctionDefinition"/> or <see langword="null"/> if an error occurs.</returns>
        private IFunctionDefinition LoadMethodDefinition(IModuleReference moduleRef, TypeDefinition typeDef, FunctionDeclaration functionDeclAstNode, Dictionary<string, IReflectionDefinition> fieldDefs)
        {
            // Works like LoadFunctionDefinition, with three differences: the declaring type is
            // passed in, the modifiers are always copied, and the body walk records assignments to
            // attributes of the first parameter into fieldDefs, the dictionary shared by all of
            // the class's methods.
            if ((functionDeclAstNode != null) && ((functionDeclAstNode.Name != null) && !string.IsNullOrEmpty(functionDeclAstNode.Name.Text)))
            {
                IReflectionDefinition funcDefReflActor;
                if (!cachedDefinitions.TryGetValue(functionDeclAstNode, out funcDefReflActor))
                {
                    // Create a new definition
                    FunctionDefinition funcDef = new FunctionDefinition();
                    funcDef.name = functionDeclAstNode.Name.Text.Trim();
                    funcDef.declaringModule = moduleRef;
                    funcDef.declaringType = typeDef;

                    // Load the documentation
                    funcDef.docstring = GetDocstring(functionDeclAstNode.Body);

                    // Load the modifiers
                    funcDef.isClassMethod = functionDeclAstNode.IsClassMethod;
                    // Unlike LoadFunctionDefinition, both flags are copied without checking
                    // IsMethod, since this method is only called for functions found in a class
                    // body.
                    funcDef.isStaticMethod = functionDeclAstNode.IsStaticMethod;

                    // Set the parameters
                    InitializeFunctionDefinitionParameters(funcDef, functionDeclAstNode);

                    // Get the type parameter name so we know how to discover attributes
                    string typeParameterName = GetMethodTypeParameterName(functionDeclAstNode);

                    // Load imports and variables
                    FindImportsAndVariablesRecursive(moduleRef, null, fieldDefs, null, funcDef, typeDef, typeParameterName, functionDeclAstNode.Body);

                    // Cached under the declaration node after the body walk, so a later
                    // LoadFunctionDefinition on the same node returns this method definition.
                    funcDefReflActor = funcDef;
                    cachedDefinitions[functionDeclAstNode] = funcDefReflActor;
                }

                return funcDefReflActor as IFunctionDefinition;
            }

            return null;
        }

        /// <summary>
        /// Loads a parameter AST node into a <see cref="IParameterDefinition"/>.
        /// </summary>
        /// <param name="parameterAstNode">The parameter AST node.</param>
        /// <returns>The <see cref="IParameterDefinition"/> for the parameter or <see langword="null"/> if an error occurs.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="parameterAstNode"/> is <see langword="null"/>.</exception>
        public IParameterDefinition LoadParameterDefinition(Parameter parameterAstNode)
        {
            // A null node throws, while a parameter with a null or empty name returns null so that
            // the caller can skip it.
            if (parameterAstNode == null)
                throw new ArgumentNullException(nameof(parameterAstNode));
            if ((parameterAstNode.Name != null) && !string.IsNullOrEmpty(parameterAstNode.Name.Text))
            {
                IReflectionDefinition paramDefReflActor;
                if (!cachedDefinitions.TryGetValue(parameterAstNode, out paramDefReflActor))
                {
                    // Create a new definition
                    var parameterDefinitionKind = ParameterDefinitionKind.Normal;
                    // Dictionary and Tuple kinds keep their own kind even when they have a
                    // default. Any other kind becomes Optional exactly when it has an initializer:
                    // for b=1 the kind is Optional and the expression 1 is stored in returnTypes
                    // below.
                    switch (parameterAstNode.Kind)
                    {
                        case ParameterKind.Dictionary:
                            parameterDefinitionKind = ParameterDefinitionKind.Dictionary;
                            break;
                        case ParameterKind.Tuple:
                            parameterDefinitionKind = ParameterDefinitionKind.Tuple;
                            break;
                        default:
                            if (parameterAstNode.InitializerExpression != null)
                                parameterDefinitionKind = ParameterDefinitionKind.Optional;
                            break;
                    }
                    // The name is passed exactly as written, without the trimming applied to
                    // function, class and field names.
                    var paramDef = new ParameterDefinition(parameterAstNode.Name.Text, parameterDefinitionKind);
                    paramDefReflActor = paramDef;

                    // The parameter is cached under its AST node, so loading the same function
                    // again yields the same parameter objects in its parameter collection.
                    cachedDefinitions[parameterAstNode] = paramDefReflActor;

                    // Cache the initializer expression for lazy evaluation later
                    if (parameterAstNode.InitializerExpression != null)
                        returnTypes[paramDefReflActor] = parameterAstNode.InitializerExpression;
                }

                return paramDefReflActor as IParameterDefinition;
            }

            return null;
        }

        /// <summary>
        /// Loads a class AST node into a <see cref="ITypeDefinition"/>.
        /// </summary>
        /// <param name="moduleRef">An <see cref="IModuleReference"/> for the module the source code was loaded from.</param>
        /// <param name="classDeclAstNode">The class AST node.</param>
        /// <returns>The <see cref="ITypeDefinition"/> for the module or <see langword="null"/> if an error occurs.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")] // May fix in a future release
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")] // Reflection classes are intertwined
        private ITypeDefinition LoadTypeDefinition(IModuleReference moduleRef, ClassDeclaration classDeclAstNode)
        {
            // Returns null for a null node or a class with a null or empty name, the case of a
            // top-level function's DeclaringClass; otherwise it returns the cached definition or
            // builds and caches a new one.
            if ((classDeclAstNode != null) && (classDeclAstNode.Name != null) && !string.IsNullOrEmpty(classDeclAstNode.Name.Text))
            {
                IReflectionDefinition typeDefReflActor;
                if (!cachedDefinitions.TryGetValue(classDeclAstNode, out typeDefReflActor))
                {
                    // Create a new definition
                    TypeDefinition typeDef = new TypeDefinition();
                    typeDef.name = classDeclAstNode.Name.Text.Trim();

                    // Load base types
                    if (classDeclAstNode.HasInheritance && (classDeclAstNode.Inheritance != null))
                    {
                        // The list is created only when a non-null item appears, so a class whose
                        // inheritance list holds only nulls gets no baseTypes entry. Expressions
                        // such as Base or pkg.Base are stored unevaluated for the caller to
                        // resolve.
                        List<Expression> inheritedExpressions = null;
                        foreach (var item in classDeclAstNode.Inheritance)
                        {
                            if (item != null)
                            {
                                if (inheritedExpressions == null)
                                    inheritedExpressions = new List<Expression>();
                                inheritedExpressions.Add(item);
                            }
                        }
                        if (inheritedExpressions != null)
                            baseTypes[typeDef] = inheritedExpressions;
                    }

                    // Load fields, methods, and nested type definitions
                    if ((classDeclAstNode.Body != null) && classDeclAstNode.Body.HasChildStatements)
                    {
                        // First-line string literals are treated as documentation
                        typeDef.docstring = GetDocstring(classDeclAstNode.Body);
                        // The docstring and declaring module are assigned only inside this branch,
                        // so a class with an empty body keeps both unset.
                        typeDef.declaringModule = moduleRef;

                        // The fields dictionary is shared between the class-level assignments and
                        // every method body below. Whichever of them assigns a name first, in body
                        // order, defines that field.
                        var fieldDefs = new Dictionary<string, IReflectionDefinition>();
                        var funcDefs = new List<IFunctionDefinition>();
                        var typeDefs = new List<ITypeDefinition>();

                        // Body statements are handled in order. Kinds other than assignments,
                        // classes and functions are skipped, so assignments nested in an if or try
                        // block at class level do not become fields.
                        foreach (var stmt in classDeclAstNode.Body.ChildStatements)
                        {
                            if (stmt != null)
                            {

                                switch (stmt.Id)
                                {
                                    case PythonAstNodeId.AssignmentStatement:
                                        AssignmentStatement assignStmt = stmt as AssignmentStatement;
                                        // continue moves straight to the next body statement,
                                        // skipping an assignment that has no target.
                                        if ((assignStmt == null) || (assignStmt.LeftExpression == null))
                                            continue;

                                        // Tuple targets are split into items exactly as in
                                        // FindImportsAndVariablesRecursive, each item being tied
                                        // to the whole right-hand expression.
                                        List<Expression> expressions = new List<Expression>();
                                        if (assignStmt.LeftExpression.Id == PythonAstNodeId.TupleExpression)
                                        {
                                            var tupleExpr = assignStmt.LeftExpression as TupleExpression;
                                            if ((tupleExpr != null) && tupleExpr.HasItems)
                                            {
                                                foreach (var item in tupleExpr.Items)
                                                {
                                                    if (item != null)
                                                        expressions.Add(item);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            expressions.Add(assignStmt.LeftExpression);
                                        }

                                        foreach (var expression in expressions)
                                        {
                                            // Only plain names count at class level; targets such
                                            // as obj.attr or x[0] are ignored here.
                                            if (expression.Id == PythonAstNodeId.SimpleName)
                                            {
                                                var simpleNameExpr = expression as SimpleName;
                                                if (simpleNameExpr != null)
                                                {
                                                    string fieldName = simpleNameExpr.Text.Trim();
                                                    // First assignment wins: x = 1 followed later by x =
                                                    // 2 in the class body keeps the expression 1 for
                                                    // field x. An assignment without a right-hand side
                                                    // creates nothing.
                                                    if ((!string.IsNullOrEmpty(fieldName)) && (!fieldDefs.ContainsKey(fieldName)) && (assignStmt.RightExpression != null))
                                                    {
                                                        IReflectionDefinition fieldDef;
                                                        // Class-level fields are marked static, which sets
                                                        // them apart from the attribute fields that method
                                                        // bodies create.
                                                        if (!cachedDefinitions.TryGetValue(simpleNameExpr, out fieldDef))
                                                        {
                                                            // Add a new reflection object
                                                            fieldDef = new FieldDefinition {
                                                                name = fieldName,
                                                                isStatic = true,
                                                                declaringModule = moduleRef,
                                                                declaringType = typeDef,
                                                            };

                                                            // Cache the return type for lazy evaluation later
                                                            cachedDefinitions[simpleNameExpr] = fieldDef;
                                                            returnTypes[fieldDef] = assignStmt.RightExpression;
                                                        }

                                                        // Add the definition to the lookup table
                                                        fieldDefs[fieldName] = fieldDef;
                                                    }
                                                }
                                            }
                                        }
                                        break;

                                    case PythonAstNodeId.ClassDeclaration:
                                        // Nested classes go through the same loader with the same
                                        // module reference and are cached under their own nodes.
                                        // They are listed as nested types, not as module types.
                                        ITypeDefinition nestedTypeDef = LoadTypeDefinition(moduleRef, stmt as ClassDeclaration);
                                        if (nestedTypeDef != null)
                                            typeDefs.Add(nestedTypeDef);
                                        break;

                                    case PythonAstNodeId.FunctionDeclaration:
                                        // Each method shares fieldDefs, so assignments of the form
                                        // self.x = ... in any method add to the fields of this
                                        // class.
                                        IFunctionDefinition returnFuncDef = LoadMethodDefinition(moduleRef, typeDef, stmt as FunctionDeclaration, fieldDefs);
                                        if (returnFuncDef != null)
                                            funcDefs.Add(returnFuncDef);
                                        break;
                                }
                            }
                        }

                        // OfType keeps only the dictionary values that implement IFieldDefinition.
                        if (fieldDefs.Count > 0)
                            typeDef.fields = Implementation.FieldDefinitionCollection.Create(fieldDefs.Values.OfType<IFieldDefinition>());
                        if (funcDefs.Count > 0)
                            typeDef.methods = Implementation.FunctionDefinitionCollection.Create(funcDefs);
                        if (typeDefs.Count > 0)
                            typeDef.nestedTypes = Implementation.TypeDefinitionCollection.Create(typeDefs);
                    }

                    typeDefReflActor = typeDef;
                    // The cache is written only after the whole body, including nested classes and
                    // methods, has been loaded.
                    cachedDefinitions[classDeclAstNode] = typeDefReflActor;
                }

                return typeDefReflActor as ITypeDefinition;
            }

            return null;
        }

        /// <summary>
        /// Creates a <see cref="IFunctionDefinition"/> for the specified function AST node.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="functionDeclAstNode">The <see cref="FunctionDeclaration"/> AST node.</param>
        /// <returns>The <see cref="IFunctionDefinition"/> for the module or <see langword="null"/> if an error occurs.</returns>
        public IFunctionDefinition CreateFunctionDefinition(string path, FunctionDeclaration functionDeclAstNode)
        {
            // A null or empty path leaves the module reference null, so the resulting definitions
            // have no declaring module. A null node returns null. These results share the instance
            // cache with Load, so a later Load of a tree containing the same node reuses them.
            IModuleReference moduleRef = null;
            if (!string.IsNullOrEmpty(path))
                moduleRef = new Implementation.ModuleReference(path);

            return LoadFunctionDefinition(moduleRef, functionDeclAstNode);
        }

        /// <summary>
        /// Creates a <see cref="ITypeDefinition"/> for the specified class AST node.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="classDeclAstNode">The <see cref="ClassDeclaration"/> AST node.</param>
        /// <returns>The <see cref="ITypeDefinition"/> for the module or <see langword="null"/> if an error occurs.</returns>
        public ITypeDefinition CreateTypeDefinition(string path, ClassDeclaration classDeclAstNode)
        {
            // Same path rule as CreateFunctionDefinition; a null node, or a class with no name,
            // returns null.
            IModuleReference moduleRef = null;
            if (!string.IsNullOrEmpty(path))
                moduleRef = new Implementation.ModuleReference(path);

            return LoadTypeDefinition(moduleRef, classDeclAstNode);
        }

        /// <summary>
        /// Creates a <see cref="IVariableDefinition"/> for the specified variable name.
        /// </summary>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The <see cref="IVariableDefinition"/> for the module or <see langword="null"/> if <paramref name="variableName"/> is not valid.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="variableName"/> is <see langword="null"/>.</exception>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public IVariableDefinition CreateVariableDefinition(string variableName)
        {
            // A null name throws, while an empty name returns null. A non-empty name gets a new
            // standalone definition with no module, cache entry or deferred expression.
            if (variableName == null)
                throw new ArgumentNullException(nameof(variableName));
            if (!string.IsNullOrEmpty(variableName))
                return new VariableDefinition { name = variableName };

            return null;
        }

        /// <summary>
        /// Load a source code file into a <see cref="IModuleDefinition"/>.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="compUnit">The compilation unit.</param>
        /// <returns>The <see cref="IModuleDefinition"/> for the module or <see langword="null"/> if an error occurs.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="path"/> is <see langword="null"/> or an empty string.</exception>
        /// <exception cref="ArgumentNullException">If <paramref name="compUnit"/> is <see langword="null"/>.</exception>
        /// <remarks>The returned dictionary of deferred return values should be evaluated by the caller to discover a return type to be applied at a later point in time.</remarks>
        public Tuple<IModuleDefinition, IDictionary<TypeDefinition, IList<Expression>>, IDictionary<IReflectionDefinition, Expression>> Load(string path, CompilationUnit compUnit)
        {
            // Both arguments are required; unlike the Create methods, an empty path is rejected
            // here rather than producing a definition with no module.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException(nameof(path));
            if (compUnit == null)
                throw new ArgumentNullException(nameof(compUnit));

            var moduleDef = LoadCompilationUnit(path, compUnit);
            // Returns the instance's own baseTypes and returnTypes dictionaries, not copies. They
            // therefore also hold entries from earlier Create and Load calls made on this loader,
            // and later calls keep adding to them.
            return Tuple.Create(moduleDef, baseTypes, returnTypes);
        }

        #region PublicNameData Class

        /// <summary>
        /// Keeps track of <c>__all__</c> data and external name references.
        /// </summary>
        private class PublicNameData
        {
            /// <summary>
            /// Created once and never replaced; AppendPublicNames may clear the list, and
            /// LoadCompilationUnit passes the same list object to the module definition.
            /// </summary>
            private List<string> externalReferences = new List<string>();
            /// <summary>
            /// Holds the names in the order they were found, duplicates included. It is cleared on
            /// a plain __all__ assignment and appended to on augmented addition or on append and
            /// extend calls.
            /// </summary>
            private List<string> publicNames = new List<string>();

            /// <summary>
            /// Exposed as IList, so the object the module definition receives is this same list.
            /// </summary>
            public IList<string> ExternalReferences => externalReferences;

            /// <summary>
            /// True once any __all__ assignment, reference or recognised append or extend call has
            /// been processed, even if no names were found.
            /// </summary>
            public bool HasPublicNamesSpecified { get; set; }

            /// <summary>
            /// Exposed the same way as ExternalReferences, so the module's public names and this
            /// list are one object.
            /// </summary>
            public IList<string> PublicNames => publicNames;
        }

        #endregion

    }
}

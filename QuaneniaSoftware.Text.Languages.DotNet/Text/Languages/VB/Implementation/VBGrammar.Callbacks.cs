/*
 * Callbacks that the Visual Basic grammar's rules run during parsing to fix up and check the AST
 * being built. Most of them read the last entry of state.AstNodeBuilder.Matches, so they must run
 * after the node they target has been matched. The ApplyDefaultAccessModifiers family fills in
 * modifiers that the source left out, according to the enclosing type. The Push, Pop and Dump
 * methods move documentation comments held by VBTokenReader onto declaration nodes. The ErrorBlock
 * handlers skip tokens to a recovery point and always return Continue. The Validate methods report
 * ordering and value errors without changing the tree.
 */
namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using QuaneniaSoftware.Products.Text.Addons.DotNet;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
    using DotNet.Implementation;
    using Parsing;
    using Parsing.Implementation;
    using Parsing.LLParser;

    /// <summary>The grammar for Visual Basic parsing.</summary>
    public partial class VBGrammar : DotNetGrammarBase {
        
        /// <summary>
        /// Passes no declaring type kind, so a type declaration gets Assembly and a field gets
        /// Private; all other member kinds fall through to Public.
        /// </summary>
        private static void ApplyDefaultAccessModifiers(IParserState state) => ApplyDefaultAccessModifiersCore(state, null, false);
        
        /// <summary>
        /// Works only on the last matched node. For a type with no access bits it adds Public when
        /// nested (any declaringTypeKind) and Assembly at top level. For a member it first filters
        /// by kind and, inside a module, adds Static. It then adds Private to fields outside a
        /// Structure and Public to everything else. For example, a field with no access keyword in
        /// a class becomes Private, while the same field in a structure becomes Public.
        /// </summary>
        private static void ApplyDefaultAccessModifiersCore(IParserState state, TypeDeclarationKind? declaringTypeKind, bool declaringTypeIsModule) {
            // LastOrDefault yields null when nothing has been matched yet, and the
            // null-conditional check below then makes the call a no-op.
            var match = state.AstNodeBuilder.Matches.LastOrDefault();
            if (match?.Node is not null) {
                # region TypeDeclaration

                if (match.Node is TypeDeclaration typeDeclaration) {
                    // Make sure top-level declarations are Assembly instead of private/protected
                    if ((typeDeclaration.Modifiers & Modifiers.AccessMask) == 0) {
                        // Even an Interface as the declaring kind yields Public here, because only
                        // null versus non-null is tested.
                        if (declaringTypeKind != null)
                            typeDeclaration.Modifiers |= Modifiers.Public;
                        else
                            typeDeclaration.Modifiers |= Modifiers.Assembly;
                    }
                }

                # endregion
                # region TypeMemberDeclaration

                else if (match.Node is TypeMemberDeclaration typeMemberDeclaration) {

                    // Enumeration and interface members return at once and never receive Static or
                    // an access modifier. A Shared constructor returns before the access check
                    // too.
                    switch (typeMemberDeclaration.Kind) {
                        case TypeMemberDeclarationKind.EnumerationMember:
                        case TypeMemberDeclarationKind.InterfaceEvent:
                        case TypeMemberDeclarationKind.InterfaceMethod:
                        case TypeMemberDeclarationKind.InterfaceProperty:
                            return;
                        case TypeMemberDeclarationKind.Constructor:
                            // A constructor that carries Static keeps its modifiers as written.
                            // Any other constructor leaves the switch and gets Public in the
                            // access check below, since it is not a Field.
                            const Modifiers staticModifiers = Modifiers.Static;
                            if ((typeMemberDeclaration.Modifiers & staticModifiers) == staticModifiers)
                                return;
                            break;
                        default:
                            // Treat all declarations as static members in a module
                            if (declaringTypeIsModule) {
                                // Constructors never reach this default branch, so a module's
                                // constructor does not get Static added here.
                                typeMemberDeclaration.Modifiers |= Modifiers.Static;
                            }
                            break;
                    }

                    // A zero result under AccessMask means no access keyword was written. Explicit
                    // access modifiers are never overwritten.
                    if ((typeMemberDeclaration.Modifiers & Modifiers.AccessMask) == 0) {
                        // A null kind (top level) or a Class or Interface kind gives Private to
                        // fields. Only a Structure declaring kind makes a field Public, matching
                        // the Structure call below.
                        if ((typeMemberDeclaration.Kind == TypeMemberDeclarationKind.Field) && ((declaringTypeKind == null) || (declaringTypeKind.Value != TypeDeclarationKind.Structure)))
                            typeMemberDeclaration.Modifiers |= Modifiers.Private;
                        else
                            typeMemberDeclaration.Modifiers |= Modifiers.Public;
                    }
                }

                # endregion
            }
        }
        private static void ApplyDefaultAccessModifiersInClass(IParserState state) => ApplyDefaultAccessModifiersCore(state, TypeDeclarationKind.Class, false);
        
        private static void ApplyDefaultAccessModifiersInInterface(IParserState state) => ApplyDefaultAccessModifiersCore(state, TypeDeclarationKind.Interface, false);
        
        /// <summary>
        /// Modules pass Class as the kind together with the module flag. Their fields therefore
        /// default to Private like a class's fields, and their non-constructor members also get
        /// Static.
        /// </summary>
        private static void ApplyDefaultAccessModifiersInModule(IParserState state) => ApplyDefaultAccessModifiersCore(state, TypeDeclarationKind.Class, true);
        
        private static void ApplyDefaultAccessModifiersInStructure(IParserState state) => ApplyDefaultAccessModifiersCore(state, TypeDeclarationKind.Structure, false);
        
        /// <summary>
        /// Calls ReapDocumentationComment on the token reader when it is a VBTokenReader. With any
        /// other reader the null-conditional makes this a no-op.
        /// </summary>
        private static void DumpPendingDocumentationComment(IParserState state) => (state.TokenReader as VBTokenReader)?.ReapDocumentationComment();

        /// <summary>
        /// With no end tokens, recovery aims only at the next Statement nonterminal. Handlers
        /// inside executable bodies pass true as the fourth argument, and handlers inside type or
        /// namespace bodies pass false.
        /// </summary>
        private IParserErrorResult ErrorBlock(IParserState state) {
            AdvanceToNonTerminals(state, null, null, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        /// <summary>
        /// Each block handler names the keyword pair that closes its construct, here End
        /// AddHandler, plus the nonterminals at which parsing may resume.
        /// </summary>
        private IParserErrorResult ErrorBlockAddHandler(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.AddHandler, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        /// <summary>
        /// A Do block closes with Loop alone, so the second token is null.
        /// </summary>
        private IParserErrorResult ErrorBlockDo(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.Loop, null, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockClass(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Class, false, new string[] { "ClassMemberDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockEnum(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Enum, false, new string[] { "EnumMemberDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockEvent(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Event, false, new string[] { "EventAccessorDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        /// <summary>
        /// A For block closes with Next alone, so the second token is null.
        /// </summary>
        private IParserErrorResult ErrorBlockFor(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.Next, null, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockFunction(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Function, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockGet(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Get, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        /// <summary>
        /// If blocks may also resume at ElseIfStatement, so a bad line inside one branch does not
        /// discard the following ElseIf branches.
        /// </summary>
        private IParserErrorResult ErrorBlockIf(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.If, true, new string[] { "Statement", "ElseIfStatement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockInterface(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Interface, false, new string[] { "InterfaceMemberDeclaration" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockModule(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Module, false, new string[] { "ModuleMemberDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        /// <summary>
        /// Namespace bodies resume at nested namespace or type declarations rather than at
        /// statements.
        /// </summary>
        private IParserErrorResult ErrorBlockNamespace(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Namespace, false, new string[] { "NamespaceDeclaration", "TypeDeclaration" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockOperator(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Operator, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockProperty(IParserState state) {
            // Property bodies resume at PropertyAccessorDeclaration and pass false, treating the
            // body as a member container instead of statements.
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Property, false, new string[] { "PropertyAccessorDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockRaiseEvent(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.RaiseEvent, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockRemoveHandler(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.RemoveHandler, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        /// <summary>
        /// Select blocks may resume at CaseStatement as well as at an ordinary Statement.
        /// </summary>
        private IParserErrorResult ErrorBlockSelect(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Select, true, new string[] { "Statement", "CaseStatement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockSet(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Set, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockStruct(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Structure, false, new string[] { "StructMemberDeclaration" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockSub(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Sub, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockSyncLock(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.SyncLock, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockTry(IParserState state) {
            // Try blocks may resume at Catch and Finally clauses as well as statements.
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Try, true, new string[] { "Statement", "CatchStatement", "FinallyStatement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockUsing(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.Using, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }
        
        private IParserErrorResult ErrorBlockWhile(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.While, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        private IParserErrorResult ErrorBlockWith(IParserState state) {
            AdvanceToNonTerminals(state, VBTokenId.End, VBTokenId.With, true, new string[] { "Statement" });
            return ParserErrorResults.Continue;
        }

        /// <summary>
        /// The top level has no closing keyword, so both tokens are null and recovery resumes at
        /// any of the listed top-level nonterminals.
        /// </summary>
        private IParserErrorResult ErrorCompilationUnit(IParserState state) {
            AdvanceToNonTerminals(state, null, null, false, new string[] {
                "OptionStatement", "ImportsStatements", "AttributeStatement", "NamespaceDeclaration", "TypeDeclaration"
            });
            return ParserErrorResults.Continue;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static void PopPendingDocumentationComment(IParserState state) {
            // Popping removes the comment from the reader even if it is later dropped because it
            // is blank or the node kind is not handled below.
            var documentationComment = (state.TokenReader as VBTokenReader)?.PopDocumentationComment();
            // The IsNullOrEmpty test on Text guards the Trim call against a null Text. The trimmed
            // test discards whitespace-only comments.
            if (documentationComment is not null && !String.IsNullOrEmpty(documentationComment.Text) && !String.IsNullOrEmpty(documentationComment.Text.Trim()))
            {
                var match = state.AstNodeBuilder.Matches.LastOrDefault();
                if (match?.Node is not null) {

                    // Node Ids not listed here, such as NamespaceDeclaration, get nothing, and the
                    // popped comment is then not attached anywhere.
                    switch (match.Node.Id) {

                        case DotNetAstNodeId.ClassDeclaration:
                        case DotNetAstNodeId.DelegateDeclaration:
                        case DotNetAstNodeId.EnumerationDeclaration:
                        case DotNetAstNodeId.InterfaceDeclaration:
                        case DotNetAstNodeId.StructureDeclaration:
                            // The type pattern guards against a node whose Id is listed but whose
                            // class is not TypeDeclaration; such a node is left unchanged.
                            if (match.Node is TypeDeclaration typeDeclaration) 
                                typeDeclaration.DocumentationComment = documentationComment;
                            break;

                        case DotNetAstNodeId.ConstructorDeclaration:
                        case DotNetAstNodeId.EnumerationMemberDeclaration:
                        case DotNetAstNodeId.EventDeclaration:
                        case DotNetAstNodeId.FieldDeclaration:
                        case DotNetAstNodeId.FixedSizeBufferDeclaration:
                        case DotNetAstNodeId.InterfaceEventDeclaration:
                        case DotNetAstNodeId.InterfaceMethodDeclaration:
                        case DotNetAstNodeId.InterfacePropertyDeclaration:
                        case DotNetAstNodeId.MethodDeclaration:
                        case DotNetAstNodeId.OperatorDeclaration:
                        case DotNetAstNodeId.PropertyDeclaration:
                            // The member Ids share one TypeMemberDeclaration branch, and the
                            // pattern again skips any node whose class does not match its Id.
                            if (match.Node is TypeMemberDeclaration typeMemberDeclaration) 
                                typeMemberDeclaration.DocumentationComment = documentationComment;
                            break;

                    }
                }
            }
        }
        
        /// <summary>
        /// Calls PushDocumentationComment on the reader when it is a VBTokenReader, and does
        /// nothing for any other reader type.
        /// </summary>
        private static void PushPendingDocumentationComment(IParserState state) => (state.TokenReader as VBTokenReader)?.PushDocumentationComment();
        
        /// <summary>
        /// Runs only when the last match is a node whose Value is "ArgumentList". Once a named
        /// argument has been seen, the first later positional argument with children is reported,
        /// and the loop stops. So f(a:=1, 2, 3) yields exactly one error, on 2.
        /// </summary>
        private void ValidateArgumentOrder(IParserState state) {
            var match = state.AstNodeBuilder.Matches.LastOrDefault();
            if (match?.Node is not null && match.Node.HasChildren && match.Node.Value == "ArgumentList") {
                bool hasNamedArgument = false;
                foreach (var childNode in match.Node.Children) {
                    if (childNode is Argument argument) {
                        if (!String.IsNullOrEmpty(argument.Name)) {
                            hasNamedArgument = true;
                        } else if (hasNamedArgument && childNode.HasChildren) {
                            var position = state.TokenReader.OffsetToPosition(childNode.StartOffset!.Value);
                            // Default error range is a single character at the argument's start,
                            // used when the value node cannot be located.
                            var errorRange = new TextPositionRange(position.Line, position.Character, position.Line, position.Character + 1);
                            // With exactly two children the second is taken as the value. The
                            // range then spans its text, so a value "42" at character 10 marks
                            // characters 10 to 12.
                            if (childNode.Children.Count == 2) {
                                var valueNode = childNode.Children[1];
                                if (valueNode.Value is not null) {
                                    position = state.TokenReader.OffsetToPosition(valueNode.StartOffset!.Value);
                                    errorRange = new TextPositionRange(position.Line, position.Character, position.Line, position.Character + valueNode.Value.Length);
                                }
                            }
                            state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorArgumentOrder), errorRange) );
                            // Stopping here limits the report to one error per argument list.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as ValidateArgumentOrder, but over AttributeArgument children of an
        /// "AttributeArguments" node, and with its own error message.
        /// </summary>
        private void ValidateAttributeArgumentOrder(IParserState state) {
            var match = state.AstNodeBuilder.Matches.LastOrDefault();
            // Any other Value on the last match, or a node without children, makes the call a
            // no-op.
            if (match?.Node is not null && match.Node.HasChildren && match.Node.Value == "AttributeArguments") {
                bool hasNamedArgument = false;
                foreach (var childNode in match.Node.Children) {
                    if (childNode is AttributeArgument attributeArgument) {
                        if (!String.IsNullOrEmpty(attributeArgument.Name)) {
                            hasNamedArgument = true;
                        } else if (hasNamedArgument && childNode.HasChildren) {
                            var position = state.TokenReader.OffsetToPosition(childNode.StartOffset!.Value);
                            var errorRange = new TextPositionRange(position.Line, position.Character, position.Line, position.Character + 1);
                            if (childNode.Children.Count == 2) {
                                var valueNode = childNode.Children[1];
                                if (valueNode.Value is not null) {
                                    position = state.TokenReader.OffsetToPosition(valueNode.StartOffset!.Value);
                                    errorRange = new TextPositionRange(position.Line, position.Character, position.Line, position.Character + valueNode.Value.Length);
                                }
                            }
                            state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorAttributeArgumentOrder), errorRange) );
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares case-insensitively through ToUpperInvariant, so "ansi", "Auto" and "UNICODE"
        /// all pass. A null Value reports nothing.
        /// </summary>
        private void ValidateCharsetModifier(IParserState state) {
            var match = state.AstNodeBuilder.Matches.LastOrDefault();
            if (match?.Node is not null) 
                if (match.Node.Value is not null) {
                    var modifierText = match.Node.Value.ToUpperInvariant();
                    if ((modifierText != "ANSI") && (modifierText != "AUTO") && (modifierText != "UNICODE"))
                        state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorCharSetInvalid), state.TokenReader.Token);
                }
        }
        
        /// <summary>
        /// Enforces the order Option statements, then Imports, then global attributes, then
        /// declarations. Each category sets its own flag and every earlier one, so later checks see
        /// everything that came before. For example, after a Class, hasAttributes is true, so a
        /// following Imports is reported. A following Option is reported as well, because
        /// hasImports is true.
        /// </summary>
        private void ValidateCompilationUnitContentOrder(IParserState state) {
            var matches = state.AstNodeBuilder.Matches;
            if (matches.Count > 0) {
                var childNode = matches[matches.Count - 1].Node;
                if (childNode.HasChildren) {
                    bool hasImports = false;
                    bool hasAttributes = false;
                    bool hasDeclarations = false;
                    for (int index = 0; index < childNode.Children.Count; index++) {
                        var node = childNode.Children[index];

                        // Children without a start offset are skipped entirely, since an error
                        // position could not be computed for them, and they also leave the flags
                        // unchanged.
                        if (node.StartOffset is { }) {

                            switch (node.Id) {

                                // An attribute section counts as past the Imports stage. It is an
                                // error only when a declaration has already appeared.
                                case DotNetAstNodeId.AttributeSection:
                                    hasImports = true;
                                    hasAttributes = true;
                                    if (hasDeclarations) {
                                        var position = state.TokenReader.OffsetToPosition(node.StartOffset!.Value);
                                        // The range covers one character, the length of "<", at
                                        // the attribute section's start.
                                        state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorGlobalAttributeOrder), new TextPositionRange(position.Line, position.Character, position.Line, position.Character + "<".Length)) );
                                    }
                                    break;
                                
                                case DotNetAstNodeId.ClassDeclaration:
                                case DotNetAstNodeId.DelegateDeclaration:
                                case DotNetAstNodeId.EnumerationDeclaration:
                                case DotNetAstNodeId.InterfaceDeclaration:
                                case DotNetAstNodeId.NamespaceDeclaration:
                                case DotNetAstNodeId.StructureDeclaration:
                                    hasImports = true;
                                    hasAttributes = true;
                                    hasDeclarations = true;
                                    break;

                                // An Option statement is reported after anything at all except
                                // other Option statements, because every other category sets
                                // hasImports.
                                case DotNetAstNodeId.CompilationUnitOption:
                                    if (hasImports) {
                                        var position = state.TokenReader.OffsetToPosition(node.StartOffset!.Value);
                                        // The range covers the width of the "Option" keyword from
                                        // the node's start.
                                        state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionStatementOrder), new TextPositionRange(position.Line, position.Character, position.Line, position.Character + "Option".Length)) );
                                    }
                                    break;

                                // UsingDirectiveSection nodes are the Imports statements checked
                                // here. They are reported once an attribute section or declaration
                                // has been seen.
                                case DotNetAstNodeId.UsingDirectiveSection:
                                    hasImports = true;
                                    if (hasAttributes) {
                                        var position = state.TokenReader.OffsetToPosition(node.StartOffset!.Value);
                                        // The range covers the width of the "Imports" keyword from
                                        // the node's start.
                                        state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorImportsStatementOrder), new TextPositionRange(position.Line, position.Character, position.Line, position.Character + "Imports".Length)) );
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

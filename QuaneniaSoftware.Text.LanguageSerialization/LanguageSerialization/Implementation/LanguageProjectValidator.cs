/*
 * Checks a language project and returns every fault found as a list of validation errors, each
 * with a code, a level and the objects it concerns. Validate runs the general, code-generation,
 * classification-type and AST-node checks, then branches on the lexer's concrete type; the dynamic
 * lexer gets the deepest checks. Those expand macro references into regular expressions, then
 * compile each pattern group to see that it parses and cannot match empty text. One error list is
 * threaded through all helpers and only ever appended to, so results come back in the order the
 * checks run.
 */
namespace QuaneniaSoftware.Text.LanguageSerialization.Implementation {

	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.IO;
	using System.Text.RegularExpressions;
	using DynamicLexicalPatternType = QuaneniaSoftware.Text.Lexing.Implementation.DynamicLexicalPatternType;
	using QuaneniaSoftware.Text.Parsing;

	/// <summary>
	/// Finds the faults of a <see cref="LanguageProject"/>, each with the code of the page that fixes it.
	/// </summary>
	public static class LanguageProjectValidator {

		/// <summary>
		/// The escaped-character branch comes first so that text such as \{Digit} is consumed as an
		/// escape and never read as a reference; only the second branch captures a key group.
		/// </summary>
		private static readonly Regex macroReferenceRegex = new Regex(@"\\.|\{(?<key>[A-Za-z_][A-Za-z0-9_]*)\}", RegexOptions.CultureInvariant | RegexOptions.Singleline);

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns whether a key can be the name of a generated member.
		/// </summary>
		private static bool IsValidKey(string key) {
			// Keys become names of generated members, so the same identifier rule is used for
			// macros, states, classification types, AST nodes, properties, tokens and namespace
			// parts.
			return !String.IsNullOrEmpty(key) && CodeGenerator.IsValidLanguageIndependentIdentifier(key);
		}

		/// <summary>
		/// Returns the regular expression a pattern stands for, with its macro references replaced, or <c>null</c> on a macro cycle.
		/// </summary>
		private static string ExpandMacros(DynamicLexer lexer, string pattern, List<string> openKeys) {
			// Set from inside the replacement delegate, so a cycle found anywhere in the recursion
			// makes the whole expansion return null.
			bool isCycle = false;
			string result = macroReferenceRegex.Replace(pattern, delegate(Match match) {
				Group key = match.Groups["key"];
				// Escaped characters are returned unchanged.
				if (!key.Success)
					return match.Value;

				DynamicLexicalMacro macro = lexer.LexicalMacros[key.Value];
				// A reference to an unknown macro, or to one without a pattern, stays in the text
				// as written.
				if ((macro == null) || (macro.Pattern == null))
					return match.Value;
				// openKeys is the chain of macros being expanded; meeting one of them again is a
				// cycle, e.g. A = "{B}" and B = "{A}".
				if (openKeys.Contains(key.Value)) {
					isCycle = true;
					return match.Value;
				}

				// Push before recursing and pop after, so openKeys holds only the current chain
				// and sibling references to the same macro are allowed.
				openKeys.Add(key.Value);
				string expanded = ExpandMacros(lexer, macro.Pattern, openKeys);
				openKeys.RemoveAt(openKeys.Count - 1);
				if (expanded == null) {
					isCycle = true;
					return match.Value;
				}
				// The group keeps a quantifier after the reference applying to the whole macro:
				// with Digit = "[0-9]", "{Digit}+" becomes "(?:[0-9])+".
				return "(?:" + expanded + ")";
			});
			return isCycle ? null : result;
		}

		/// <summary>
		/// Returns the patterns of a group as one regular expression, or <c>null</c> if the group has no pattern.
		/// </summary>
		private static string GetExpression(DynamicLexer lexer, DynamicLexicalPatternGroup group) {
			// Builds the alternation the group would match, which is also the text used to compare
			// start and end groups.
			List<string> patterns = new List<string>();
			foreach (string pattern in group.Patterns) {
				// Empty patterns are skipped; a group with only empty patterns yields null.
				if (String.IsNullOrEmpty(pattern))
					continue;
				// Explicit patterns such as keywords are literal text, so "a+b" becomes "a\+b";
				// keywords if and else give "if|else".
				if (group.Type == DynamicLexicalPatternType.Explicit)
					patterns.Add(Regex.Escape(pattern));
				else
					patterns.Add("(?:" + (ExpandMacros(lexer, pattern, new List<string>()) ?? pattern) + ")");
			}
			// A pattern with a macro cycle is joined unexpanded; the cycle itself is reported
			// through LEX022.
			return (patterns.Count > 0) ? String.Join("|", patterns) : null;
		}

		/// <summary>
		/// Checks a pattern group: its patterns and its classification type.
		/// </summary>
		private static void ValidatePatternGroup(LanguageProject project, DynamicLexer lexer, DynamicLexicalState state, object item, DynamicLexicalPatternGroup group, List<ValidationError> errors) {
			// The state and the owning item (a scope, or the group itself) are attached so the
			// error can point at both.
			object[] context = new object[] { state, item };
			string expression = GetExpression(lexer, group);
			if (expression == null) {
				// For a scope, the code and wording depend on whether this group is its start or
				// its end group.
				if (item is DynamicLexicalScope)
					errors.Add(new ValidationError((group == ((DynamicLexicalScope)item).StartLexicalPatternGroup) ? "LEX040" : "LEX052", ParseErrorLevel.Error,
						String.Format("A lexical scope of the lexical state '{0}' has an {1} pattern group without patterns.", state.Key, (group == ((DynamicLexicalScope)item).StartLexicalPatternGroup) ? "start" : "end"), context));
				else
					errors.Add(new ValidationError("LEX050", ParseErrorLevel.Error, String.Format("A lexical pattern group of the lexical state '{0}' has no patterns.", state.Key), context));
			}
			else {
				try {
					// \G pins the match to the start of the input; the options match how the lexer
					// is assumed to compile patterns, so whitespace in a pattern is ignored here.
					Regex regex = new Regex(@"\G(?:" + expression + ")", RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
					// A group such as "[0-9]*" matches zero characters and is reported, since it
					// could match without consuming input.
					if (regex.Match(String.Empty).Success)
						errors.Add(new ValidationError("LEX056", ParseErrorLevel.Error, String.Format("A lexical pattern group of the lexical state '{0}' matches empty text.", state.Key), context));
				}
				catch (ArgumentException ex) {
					// The Regex constructor throws ArgumentException for a pattern it cannot
					// parse; its message is appended.
					errors.Add(new ValidationError("LEX051", ParseErrorLevel.Error, String.Format("A lexical pattern group of the lexical state '{0}' is not a valid regular expression: {1}", state.Key, ex.Message), context));
				}
			}

			// A key that is set but whose keyed lookup gives null is treated as undeclared; an
			// empty key means no classification.
			if ((!String.IsNullOrEmpty(group.ClassificationTypeKey)) && (project.ClassificationTypes[group.ClassificationTypeKey] == null))
				errors.Add(new ValidationError("LEX053", ParseErrorLevel.Error, String.Format("The classification type '{0}' of a lexical pattern group of the lexical state '{1}' is not declared.", group.ClassificationTypeKey, state.Key), context));
		}

		/// <summary>
		/// Checks a dynamic lexer.
		/// </summary>
		private static void ValidateDynamicLexer(LanguageProject project, DynamicLexer lexer, List<ValidationError> errors) {
			// Reported but checking continues, so an empty lexer still gets its macro checks.
			if (lexer.LexicalStates.Count == 0)
				errors.Add(new ValidationError("LEX010", ParseErrorLevel.Error, "The dynamic lexer has no lexical states; the first one is the default lexical state.", lexer));

			// Macros
			HashSet<string> keys = new HashSet<string>(StringComparer.Ordinal);
			foreach (DynamicLexicalMacro macro in lexer.LexicalMacros) {
				// Checks are exclusive: an invalid key is never added to the set, and a duplicate
				// is not checked for cycles.
				if (!IsValidKey(macro.Key))
					errors.Add(new ValidationError("LEX020", ParseErrorLevel.Error, String.Format("The lexical macro key '{0}' is not a valid identifier.", macro.Key), macro));
				else if (!keys.Add(macro.Key))
					errors.Add(new ValidationError("LEX021", ParseErrorLevel.Error, String.Format("The lexical macro key '{0}' is already declared.", macro.Key), macro));
				else if ((macro.Pattern != null) && (ExpandMacros(lexer, macro.Pattern, new List<string>() { macro.Key }) == null))
					errors.Add(new ValidationError("LEX022", ParseErrorLevel.Error, String.Format("The lexical macro '{0}' refers to itself through its macros.", macro.Key), macro));
			}

			// States
			keys.Clear();
			// Collects the keys of declared states that some state names as a child; it decides
			// later which states can ever be entered.
			HashSet<string> childKeys = new HashSet<string>(StringComparer.Ordinal);
			foreach (DynamicLexicalState state in lexer.LexicalStates) {
				// An invalid or duplicate key is reported but the state's other checks still run.
				if (!IsValidKey(state.Key))
					errors.Add(new ValidationError("LEX030", ParseErrorLevel.Error, String.Format("The lexical state key '{0}' is not a valid identifier.", state.Key), state));
				else if (!keys.Add(state.Key))
					errors.Add(new ValidationError("LEX032", ParseErrorLevel.Error, String.Format("The lexical state key '{0}' is already declared.", state.Key), state));

				foreach (DynamicLexicalStateRef child in state.ChildLexicalStates) {
					// Undeclared children are reported here and left out of childKeys.
					if (lexer.LexicalStates[child.Key] == null)
						errors.Add(new ValidationError("LEX033", ParseErrorLevel.Error, String.Format("The child lexical state '{0}' of the lexical state '{1}' is not declared.", child.Key, state.Key), state));
					else
						childKeys.Add(child.Key);
				}

				// The same LEX053 code as for pattern groups, with the state in both context
				// slots.
				if ((!String.IsNullOrEmpty(state.DefaultClassificationTypeKey)) && (project.ClassificationTypes[state.DefaultClassificationTypeKey] == null))
					errors.Add(new ValidationError("LEX053", ParseErrorLevel.Error, String.Format("The default classification type '{0}' of the lexical state '{1}' is not declared.", state.DefaultClassificationTypeKey, state.Key), new object[] { state, state }));

				// Scopes
				List<string> startExpressions = new List<string>();
				// Start expressions are compared per state, after macro expansion, so "{Digit}"
				// and a literal pattern that expands to the same text count as equal.
				foreach (DynamicLexicalScope scope in state.LexicalScopes) {
					object[] context = new object[] { state, scope };
					if (scope.StartLexicalPatternGroup == null)
						errors.Add(new ValidationError("LEX040", ParseErrorLevel.Error, String.Format("A lexical scope of the lexical state '{0}' has no start pattern group.", state.Key), context));
					else {
						// The start group gets the full group checks, including the empty-pattern
						// case as LEX040.
						ValidatePatternGroup(project, lexer, state, scope, scope.StartLexicalPatternGroup, errors);
						string startExpression = GetExpression(lexer, scope.StartLexicalPatternGroup);
						if (startExpression != null) {
							// A duplicate start is only a warning; the later scope is still
							// recorded and checked.
							if (startExpressions.Contains(startExpression))
								errors.Add(new ValidationError("LEX041", ParseErrorLevel.Warning, String.Format("Two lexical scopes of the lexical state '{0}' have the same start patterns; only the first is ever entered.", state.Key), context));
							startExpressions.Add(startExpression);
							// Applies to regular-expression start groups only, and compares the
							// built expression texts, not what they match.
							if ((scope.EndLexicalPatternGroup != null) && (startExpression == GetExpression(lexer, scope.EndLexicalPatternGroup)) && (scope.StartLexicalPatternGroup.Type == DynamicLexicalPatternType.RegularExpression))
								errors.Add(new ValidationError("LEX055", ParseErrorLevel.Error, String.Format("A lexical scope of the lexical state '{0}' starts and ends with the same regular expression.", state.Key), context));
						}
					}

					// A missing end group is a warning only.
					if (scope.EndLexicalPatternGroup == null)
						errors.Add(new ValidationError("LEX046", ParseErrorLevel.Warning, String.Format("A lexical scope of the lexical state '{0}' has no end pattern group, so the state is only left at the end of the text.", state.Key), context));
					else
						ValidatePatternGroup(project, lexer, state, scope, scope.EndLexicalPatternGroup, errors);
				}

				// Pattern groups
				foreach (DynamicLexicalPatternGroup group in state.LexicalPatternGroups)
					ValidatePatternGroup(project, lexer, state, group, group, errors);
			}

			// How states are entered
			DynamicLexicalState defaultState = lexer.DefaultLexicalState;
			// Runs after all states are read, so childKeys is complete whatever order parents and
			// children are declared in.
			foreach (DynamicLexicalState state in lexer.LexicalStates) {
				// The default state is whatever DefaultLexicalState returns; it is entered without
				// a scope, so it must not also be a child.
				if (state == defaultState) {
					// Any other state must be a child of some state and have a scope through which
					// a parent enters it.
					if (childKeys.Contains(state.Key))
						errors.Add(new ValidationError("LEX036", ParseErrorLevel.Error, String.Format("The default lexical state '{0}' must not be the child lexical state of another state.", state.Key), state));
				}
				else if (!childKeys.Contains(state.Key))
					errors.Add(new ValidationError("LEX031", ParseErrorLevel.Warning, String.Format("The lexical state '{0}' is not the default lexical state nor the child lexical state of any state, so it is never entered.", state.Key), state));
				else if (state.LexicalScopes.Count == 0)
					errors.Add(new ValidationError("LEX035", ParseErrorLevel.Warning, String.Format("The child lexical state '{0}' has no lexical scopes, so its parent states never enter it.", state.Key), state));
			}
		}

		/// <summary>
		/// Checks the keys of a list.
		/// </summary>
		private static void ValidateKeys<T>(IEnumerable<T> items, string invalidCode, string duplicateCode, string description, List<ValidationError> errors) where T : QuaneniaSoftware.Text.Utility.IKeyedObject {
			// Ordinal comparison, so keys differing only in case are distinct.
			HashSet<string> keys = new HashSet<string>(StringComparer.Ordinal);
			foreach (T item in items) {
				// Invalid keys are not added, so an invalid key appearing twice gives two
				// invalid-key errors and no duplicate error.
				if (!IsValidKey(item.Key))
					errors.Add(new ValidationError(invalidCode, ParseErrorLevel.Error, String.Format("The {0} key '{1}' is not a valid identifier.", description, item.Key), item));
				else if (!keys.Add(item.Key))
					errors.Add(new ValidationError(duplicateCode, ParseErrorLevel.Error, String.Format("The {0} key '{1}' is already declared.", description, item.Key), item));
			}
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the faults of a project.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/> to check.</param>
		/// <returns>The list of <see cref="ValidationError"/> objects.</returns>
		public static IList<ValidationError> Validate(LanguageProject project) {
			// A null project is the only case that throws; every other fault becomes an entry in
			// the returned list.
			if (project == null)
				throw new ArgumentNullException("project");

			List<ValidationError> errors = new List<ValidationError>();

			// General
			if (!IsValidKey(project.LanguageKey))
				errors.Add(new ValidationError("GNL001", ParseErrorLevel.Error, String.Format("The language key '{0}' is not a valid identifier.", project.LanguageKey), project));

			// Code generation
			if (!project.OutputLanguageDefinition) {
				// An empty output language key is allowed; only the two named keys are accepted
				// otherwise.
				if ((!String.IsNullOrEmpty(project.OutputLanguageKey)) && (project.OutputLanguageKey != "CSharp") && (project.OutputLanguageKey != "VB"))
					errors.Add(new ValidationError("GEN001", ParseErrorLevel.Error, String.Format("The output language '{0}' is not known; use 'CSharp' or 'VB'.", project.OutputLanguageKey), project));

				bool isValidNamespace = !String.IsNullOrEmpty(project.OutputNamespaceName);
				if (isValidNamespace) {
					// Each dot-separated part must be a valid identifier, so "Acme.Calc" passes
					// while "Acme..Calc" fails on its empty part.
					foreach (string part in project.OutputNamespaceName.Split('.'))
						isValidNamespace &= IsValidKey(part);
				}
				if (!isValidNamespace)
					errors.Add(new ValidationError("GEN002", ParseErrorLevel.Error, String.Format("The output namespace name '{0}' is not a valid namespace name.", project.OutputNamespaceName), project));
			}
			// Checked whether or not a language definition is output, and it queries the file
			// system, so the result depends on the machine the check runs on.
			if (String.IsNullOrEmpty(project.OutputPath) || !Directory.Exists(project.OutputPath))
				errors.Add(new ValidationError("GEN003", ParseErrorLevel.Error, String.Format("The output path '{0}' is not an existing folder.", project.OutputPath), project));

			// Classification types
			ValidateKeys(project.ClassificationTypes, "CLT001", "CLT002", "classification type", errors);

			// AST nodes
			ValidateKeys(project.AstNodes, "AST001", "AST001", "AST node", errors);
			// The node keys are checked above; property keys are checked per node, so two nodes
			// may reuse a property name.
			foreach (AstNode node in project.AstNodes) {
				HashSet<string> keys = new HashSet<string>(StringComparer.Ordinal);
				foreach (AstNodeProperty property in node.Properties) {
					// Conditions run in order: key, duplicate, then type; a non-simple property
					// must reference IAstNode or a declared node key, and a null type is looked up
					// as an empty key.
					if (!IsValidKey(property.Key))
						errors.Add(new ValidationError("AST002", ParseErrorLevel.Error, String.Format("The property key '{0}' of the AST node '{1}' is not a valid identifier.", property.Key, node.Key), node));
					else if (!keys.Add(property.Key))
						errors.Add(new ValidationError("AST002", ParseErrorLevel.Error, String.Format("The property key '{0}' of the AST node '{1}' is already declared.", property.Key, node.Key), node));
					else if ((property.PropertyType != AstNodePropertyType.Simple) && (property.Type != "IAstNode") && (project.AstNodes[property.Type ?? String.Empty] == null))
						errors.Add(new ValidationError("AST002", ParseErrorLevel.Error, String.Format("The type '{0}' of the property '{1}' of the AST node '{2}' is not an AST node.", property.Type, property.Key, node.Key), node));
					else if (String.IsNullOrEmpty(property.Type))
						errors.Add(new ValidationError("AST002", ParseErrorLevel.Error, String.Format("The property '{0}' of the AST node '{1}' has no type.", property.Key, node.Key), node));
				}
			}

			// Lexer
			if (project.Lexer == null)
				errors.Add(new ValidationError("LEX001", ParseErrorLevel.Warning, "The project has no lexer, so no lexer, lexical state or token classes are generated.", project));
			else if (project.Lexer is DynamicLexer)
				ValidateDynamicLexer(project, (DynamicLexer)project.Lexer, errors);
			else if (project.Lexer is ProgrammaticLexer) {
				ProgrammaticLexer lexer = (ProgrammaticLexer)project.Lexer;
				// Reported but the key checks still run.
				if (lexer.LexicalStates.Count == 0)
					errors.Add(new ValidationError("LEX070", ParseErrorLevel.Error, "The programmatic lexer has no lexical states; the first one is the default lexical state.", lexer));
				// The same code is used for an invalid and a duplicate key.
				ValidateKeys(lexer.LexicalStates, "LEX072", "LEX072", "lexical state", errors);
				ValidateKeys(lexer.TokenDeclarations, "LEX076", "LEX076", "token", errors);
			}
			else if (project.Lexer is DataflowLexer) {
				DataflowLexer lexer = (DataflowLexer)project.Lexer;
				// Either a file path or a manifest resource name is enough for the image file.
				if ((lexer.ImageFile == null) || (String.IsNullOrEmpty(lexer.ImageFile.FilePath) && String.IsNullOrEmpty(lexer.ImageFile.ManifestResourceStreamName)))
					errors.Add(new ValidationError("LEX060", ParseErrorLevel.Error, "The dataflow lexer has no image file.", lexer));
				if (String.IsNullOrEmpty(lexer.ParserName))
					errors.Add(new ValidationError("LEX061", ParseErrorLevel.Error, "The dataflow lexer has no parser name.", lexer));
			}

			// Errors and warnings are mixed; callers decide by level, as LanguageProject.Validate
			// does.
			return errors;
		}

		#endregion

	}

}

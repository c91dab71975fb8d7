/*
 * Builds CodeDom declarations for a language's abstract syntax tree from a LanguageProject: a
 * class per AST node, a class of node ids and an abstract visitor base class. The three outputs
 * are tied together by name. Each node class's Id getter and the visitor's dispatch both read
 * static fields of the class named LanguageKey + "AstNodeId", which
 * CreateAstNodeIdClassDeclaration declares. Node keys serve as generated class names, as cast
 * targets and as the suffix of Visit methods, so they must be valid identifiers that agree across
 * all three outputs.
 */
namespace QuaneniaSoftware.Text.LanguageGeneration.Parsing.Implementation {

	using System;
	using System.CodeDom;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.CodeDom;
	using QuaneniaSoftware.Text.LanguageSerialization;

	/// <summary>
	/// Creates the declarations of the abstract syntax tree classes of a language: one class per AST node, the AST node ids
	/// and the base class of AST visitors.
	/// </summary>
	public static class AstNodeGenerator {

		/// <summary>
		/// Returns the type of the value of a property.
		/// </summary>
		private static CodeTypeReference GetValueType(AstNodeProperty property) {
			// The fallback applies only when Type is null or empty: Simple gives System.String,
			// while ChildNode and ChildNodeList give IAstNode. For example, a ChildNodeList
			// property with an empty Type yields IAstNode, which the list branch wraps as
			// List<IAstNode>.
			return new CodeTypeReference(String.IsNullOrEmpty(property.Type) ? ((property.PropertyType == AstNodePropertyType.Simple) ? "System.String" : "IAstNode") : property.Type);
		}

		/// <summary>
		/// Creates the declaration of the class of an AST node.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <param name="astNode">The <see cref="AstNode"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstNodeDeclaration(LanguageProject project, AstNode astNode) {
			if (project == null)
				throw new ArgumentNullException("project");
			if (astNode == null)
				throw new ArgumentNullException("astNode");

			// With a description, the summary uses the escaped, CamelCase-processed description;
			// without one, it shows the escaped key in a <c> element.
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(astNode.Key, String.Format("Represents the {0} AST node.", String.IsNullOrEmpty(astNode.Description) ? "<c>" + CodeDomHelper.EscapeXml(astNode.Key) + "</c>" : CodeDomHelper.EscapeXml(LanguageGenerator.CamelCase(astNode.Description))));
			declaration.BaseTypes.Add("AstNodeBase");

			// The getter returns the static field named by the node key on the LanguageKey +
			// "AstNodeId" class. It is made an override of the AstNodeBase member, and it only
			// compiles if the id class declares a field with that key.
			declaration.Members.Add(CreateOverride(CodeDomHelper.CreateGetProperty(new CodeTypeReference(typeof(int)), "Id", "Gets the id of the node.", LanguageGenerator.TypeField(project.LanguageKey + "AstNodeId", astNode.Key))));

			// GetChildrenEnumerator gathers the base class's children and then the node's child node properties
			CodeMemberMethod getChildren = new CodeMemberMethod() { Name = "GetChildrenEnumerator", ReturnType = new CodeTypeReference("IEnumerator", new CodeTypeReference("IAstNode")), Attributes = MemberAttributes.Family | MemberAttributes.Override };
			CodeDomHelper.AddSummary(getChildren, "Returns an enumerator of the child nodes.");
			CodeExpression children = new CodeVariableReferenceExpression("children");
			CodeExpression baseEnumerator = new CodeVariableReferenceExpression("baseEnumerator");
			// The generated method first copies the base class's children into a local list, so
			// inherited children come before this node's own children in the enumeration.
			getChildren.Statements.Add(new CodeVariableDeclarationStatement(new CodeTypeReference("List", new CodeTypeReference("IAstNode")), "children", new CodeObjectCreateExpression(new CodeTypeReference("List", new CodeTypeReference("IAstNode")))));
			getChildren.Statements.Add(new CodeVariableDeclarationStatement(new CodeTypeReference("IEnumerator", new CodeTypeReference("IAstNode")), "baseEnumerator", new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "GetChildrenEnumerator")));
			// The null check lets the base return no enumerator. The loop has empty init and
			// increment snippets, so it behaves as a while loop over MoveNext.
			getChildren.Statements.Add(new CodeConditionStatement(new CodeBinaryOperatorExpression(baseEnumerator, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null)),
				new CodeIterationStatement(new CodeSnippetStatement(), new CodeMethodInvokeExpression(baseEnumerator, "MoveNext"), new CodeSnippetStatement(),
					new CodeExpressionStatement(new CodeMethodInvokeExpression(children, "Add", new CodePropertyReferenceExpression(baseEnumerator, "Current"))))));

			// Properties are handled in their collection order, which also fixes the order of the
			// added children. Each property gets a backing field and a property; child properties
			// additionally get a statement in GetChildrenEnumerator.
			foreach (AstNodeProperty property in astNode.Properties) {
				string fieldName = LanguageGenerator.GetFieldName(property.Key);
				CodeExpression field = LanguageGenerator.ThisField(fieldName);
				string summary = String.IsNullOrEmpty(property.Description) ? String.Format("Gets or sets the <c>{0}</c>.", CodeDomHelper.EscapeXml(property.Key)) : String.Format("Gets or sets the {0}.", CodeDomHelper.EscapeXml(LanguageGenerator.CamelCase(property.Description)));
				CodeMemberProperty codeProperty;
				// A list field is created with an initializer, so the generated property is never
				// null and has no setter. AddRange adds every element, including any null entries.
				if (property.PropertyType == AstNodePropertyType.ChildNodeList) {
					CodeTypeReference listType = new CodeTypeReference("List", GetValueType(property));
					declaration.Members.Add(new CodeMemberField(listType, fieldName) { InitExpression = new CodeObjectCreateExpression(listType) });
					// The summary drops "or sets" because list properties are get-only.
					codeProperty = CodeDomHelper.CreateGetProperty(new CodeTypeReference("IList", GetValueType(property)), property.Key, summary.Replace("Gets or sets", "Gets"), field);
					getChildren.Statements.Add(new CodeMethodInvokeExpression(children, "AddRange", field));
				}
				else {
					// Simple and ChildNode properties get a get/set pair over a plain field.
					// Simple values never appear among the children, and a ChildNode is added only
					// when it is non-null.
					declaration.Members.Add(new CodeMemberField(GetValueType(property), fieldName));
					codeProperty = CodeDomHelper.CreateGetProperty(GetValueType(property), property.Key, summary, field);
					codeProperty.HasSet = true;
					codeProperty.SetStatements.Add(new CodeAssignStatement(field, new CodePropertySetValueReferenceExpression()));
					if (property.PropertyType == AstNodePropertyType.ChildNode)
						getChildren.Statements.Add(new CodeConditionStatement(new CodeBinaryOperatorExpression(field, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null)),
							new CodeExpressionStatement(new CodeMethodInvokeExpression(children, "Add", field))));
				}
				declaration.Members.Add(codeProperty);
			}

			// The return statement is appended after the loop so that every Add and AddRange
			// statement runs before the enumerator is returned.
			getChildren.Statements.Add(new CodeMethodReturnStatement(new CodeMethodInvokeExpression(children, "GetEnumerator")));
			declaration.Members.Add(getChildren);

			LanguageGenerator.AddImports(declaration, "System", "System.CodeDom.Compiler", "System.Collections.Generic", "QuaneniaSoftware.Text.Parsing", "QuaneniaSoftware.Text.Parsing.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the class of AST node ids, numbered from 1 in the order of the nodes.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstNodeIdClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// Ids follow the order of project.AstNodes, so reordering or inserting nodes changes
			// the ids of the nodes that follow.
			List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
			foreach (AstNode node in project.AstNodes)
				entries.Add(new KeyValuePair<string, string>(node.Key, node.Description));

			CodeTypeDeclaration declaration = LanguageGenerator.CreateIdClassDeclaration(project.LanguageKey + "AstNodeId", "AstNodeIdProviderBase",
				String.Format("Contains the ids of the AST nodes of the <b>{0}</b> language.", LanguageGenerator.GetEscapedLanguageDescription(project)), entries, 1);
			LanguageGenerator.AddImports(declaration, "QuaneniaSoftware.Text.Parsing.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the base class of AST visitors, with a virtual method per AST node that visits its children.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstVisitorBaseClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// This must match the name used for the Id getter in CreateAstNodeDeclaration and the
			// name of the class from CreateAstNodeIdClassDeclaration.
			string idClassName = project.LanguageKey + "AstNodeId";
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(project.LanguageKey + "AstVisitorBase", String.Format("Represents the base class of visitors of <b>{0}</b> abstract syntax trees.", LanguageGenerator.GetEscapedLanguageDescription(project)));
			// The base class is abstract and meant to be subclassed; subclasses override
			// individual Visit methods.
			declaration.TypeAttributes |= System.Reflection.TypeAttributes.Abstract;
			CodeExpression node = new CodeArgumentReferenceExpression("node");

			// Visit dispatches on the node's id
			CodeMemberMethod visit = new CodeMemberMethod() { Name = "Visit", Attributes = MemberAttributes.Public };
			visit.Parameters.Add(new CodeParameterDeclarationExpression("IAstNode", "node"));
			// Visiting a null node, such as an unset child, returns without doing anything.
			visit.Statements.Add(new CodeConditionStatement(new CodeBinaryOperatorExpression(node, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)), new CodeMethodReturnStatement()));
			// Each node adds one test. For example, a node keyed Call yields: if node.Id equals
			// the Call id field, call VisitCall with node cast to Call, then return. The first
			// matching test wins.
			foreach (AstNode astNode in project.AstNodes) {
				visit.Statements.Add(new CodeConditionStatement(
					new CodeBinaryOperatorExpression(new CodePropertyReferenceExpression(node, "Id"), CodeBinaryOperatorType.ValueEquality, LanguageGenerator.TypeField(idClassName, astNode.Key)),
					new CodeExpressionStatement(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "Visit" + astNode.Key, new CodeCastExpression(astNode.Key, node))),
					new CodeMethodReturnStatement()));
			}
			// Reached only when no id matched, so unknown node types still have their subtree
			// visited.
			visit.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "VisitChildren", node));
			CodeDomHelper.AddSummary(visit, "Visits a node: calls the method of its type, or visits its children for other nodes.");
			declaration.Members.Add(visit);

			// Family | Final makes the method protected and non-virtual. The loop uses
			// Children.Count and the indexer, so it needs Children to support both.
			CodeMemberMethod visitChildren = new CodeMemberMethod() { Name = "VisitChildren", Attributes = MemberAttributes.Family | MemberAttributes.Final };
			visitChildren.Parameters.Add(new CodeParameterDeclarationExpression("IAstNode", "node"));
			CodeExpression index = new CodeVariableReferenceExpression("index");
			CodeExpression nodeChildren = new CodePropertyReferenceExpression(node, "Children");
			// Each child goes back through Visit, so dispatch recurses down the whole tree.
			visitChildren.Statements.Add(new CodeIterationStatement(
				new CodeVariableDeclarationStatement(typeof(int), "index", new CodePrimitiveExpression(0)),
				new CodeBinaryOperatorExpression(index, CodeBinaryOperatorType.LessThan, new CodePropertyReferenceExpression(nodeChildren, "Count")),
				new CodeAssignStatement(index, new CodeBinaryOperatorExpression(index, CodeBinaryOperatorType.Add, new CodePrimitiveExpression(1))),
				new CodeExpressionStatement(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "Visit", new CodeIndexerExpression(nodeChildren, index)))));
			CodeDomHelper.AddSummary(visitChildren, "Visits the children of a node.");
			declaration.Members.Add(visitChildren);

			foreach (AstNode astNode in project.AstNodes) {
				// Public without Final lets subclasses override the method. An override that does
				// not call VisitChildren stops the walk below that node.
				CodeMemberMethod visitNode = new CodeMemberMethod() { Name = "Visit" + astNode.Key, Attributes = MemberAttributes.Public };
				visitNode.Parameters.Add(new CodeParameterDeclarationExpression(astNode.Key, "node"));
				visitNode.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "VisitChildren", node));
				CodeDomHelper.AddSummary(visitNode, String.Format("Visits a <see cref=\"{0}\"/> node; by default visits its children.", CodeDomHelper.EscapeXml(astNode.Key)));
				declaration.Members.Add(visitNode);
			}

			LanguageGenerator.AddImports(declaration, "System.CodeDom.Compiler", "QuaneniaSoftware.Text.Parsing");
			return declaration;
		}

		/// <summary>
		/// Makes a property an override.
		/// </summary>
		private static CodeMemberProperty CreateOverride(CodeMemberProperty property) {
			// The attributes are replaced outright rather than combined, so whatever
			// CreateGetProperty set is discarded and the property becomes public override.
			property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
			return property;
		}

	}

}

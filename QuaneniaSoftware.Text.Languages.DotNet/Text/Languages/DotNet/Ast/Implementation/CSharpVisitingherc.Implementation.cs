using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region StructureDeclaration

	/// <summary>
	/// An AST node that represents a structure declaration.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class StructureDeclaration : TypeDeclaration
	{
		#region Private

		private IList<QualifiedName> baseTypesValue;
		private StructureBody bodyValue;
		private IList<TypeParameter> typeParametersValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.StructureDeclaration;
			}
		}
		#endregion
		#region BaseTypes

		/// <summary>
		/// Gets a collection of <see cref="QualifiedName"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="QualifiedName"/> instances.</value>
		public IList<QualifiedName> BaseTypes {
			get {
				if (this.baseTypesValue == null)
					this.baseTypesValue = new List<QualifiedName>();
				return this.baseTypesValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="BaseTypes"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="BaseTypes"/>.</value>
		public Boolean HasBaseTypes {
			get {
				if ((this.baseTypesValue != null)&&(this.baseTypesValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Body

		/// <summary>
		/// Gets or sets the <see cref="StructureBody"/>.
		/// </summary>
		/// <value>The <see cref="StructureBody"/>.</value>
		public StructureBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}
		#endregion
		#region TypeParameters

		/// <summary>
		/// Gets a collection of <see cref="TypeParameter"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="TypeParameter"/> instances.</value>
		public IList<TypeParameter> TypeParameters {
			get {
				if (this.typeParametersValue == null)
					this.typeParametersValue = new List<TypeParameter>();
				return this.typeParametersValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="TypeParameters"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="TypeParameters"/>.</value>
		public Boolean HasTypeParameters {
			get {
				if ((this.typeParametersValue != null)&&(this.typeParametersValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.typeParametersValue != null)
				foreach (TypeParameter child in this.typeParametersValue)
					if (child != null)
						yield return child;
			if (this.baseTypesValue != null)
				foreach (QualifiedName child in this.baseTypesValue)
					if (child != null)
						yield return child;
			if (this.bodyValue != null)
				yield return this.bodyValue;
		}
		#endregion
		#region Kind

		/// <summary>
		/// Gets the kind of type declaration this node represents.
		/// </summary>
		/// <value>The kind of type declaration this node represents.</value>
		public sealed override TypeDeclarationKind Kind {
			get {
				return TypeDeclarationKind.Structure;
			}
		}
		#endregion

	}
	#endregion

	#region SwitchSection

	/// <summary>
	/// An AST node that represents a switch-section which is positioned within a <see cref="SwitchStatement"/>.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class SwitchSection : AstNodeBase
	{
		#region Private

		private IList<Expression> labelsValue;
		private IList<Statement> statementsValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.SwitchSection;
			}
		}
		#endregion
		#region Labels

		/// <summary>
		/// Gets a collection of <see cref="Expression"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="Expression"/> instances.</value>
		public IList<Expression> Labels {
			get {
				if (this.labelsValue == null)
					this.labelsValue = new List<Expression>();
				return this.labelsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Labels"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Labels"/>.</value>
		public Boolean HasLabels {
			get {
				if ((this.labelsValue != null)&&(this.labelsValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Statements

		/// <summary>
		/// Gets a collection of <see cref="Statement"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="Statement"/> instances.</value>
		public IList<Statement> Statements {
			get {
				if (this.statementsValue == null)
					this.statementsValue = new List<Statement>();
				return this.statementsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Statements"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Statements"/>.</value>
		public Boolean HasStatements {
			get {
				if ((this.statementsValue != null)&&(this.statementsValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.labelsValue != null)
				foreach (Expression child in this.labelsValue)
					if (child != null)
						yield return child;
			if (this.statementsValue != null)
				foreach (Statement child in this.statementsValue)
					if (child != null)
						yield return child;
		}
		#endregion

	}
	#endregion

	#region SwitchStatement

	/// <summary>
	/// An AST node that represents a switch statement.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class SwitchStatement : Statement
	{
		#region Private

		private Expression expressionValue;
		private IList<SwitchSection> sectionsValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.SwitchStatement;
			}
		}
		#endregion
		#region Expression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/>.</value>
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}
		#endregion
		#region Sections

		/// <summary>
		/// Gets a collection of <see cref="SwitchSection"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="SwitchSection"/> instances.</value>
		public IList<SwitchSection> Sections {
			get {
				if (this.sectionsValue == null)
					this.sectionsValue = new List<SwitchSection>();
				return this.sectionsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Sections"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Sections"/>.</value>
		public Boolean HasSections {
			get {
				if ((this.sectionsValue != null)&&(this.sectionsValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null)
				yield return this.expressionValue;
			if (this.sectionsValue != null)
				foreach (SwitchSection child in this.sectionsValue)
					if (child != null)
						yield return child;
		}
		#endregion

	}
	#endregion

	#region TakeQueryOperator

	/// <summary>
	/// An AST node that represents a take operator in a query expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TakeQueryOperator : QueryOperator
	{
		#region Private

		private Expression countExpressionValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TakeQueryOperator;
			}
		}
		#endregion
		#region CountExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> that defines the number of elements to return.
		/// </summary>
		/// <value>The <see cref="Expression"/> that defines the number of elements to return.</value>
		public Expression CountExpression {
			get {
				return this.countExpressionValue;
			}
			set {
				this.countExpressionValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.countExpressionValue != null)
				yield return this.countExpressionValue;
		}
		#endregion

	}
	#endregion

	#region TakeWhileQueryOperator

	/// <summary>
	/// An AST node that represents a takewhile operator in a query expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TakeWhileQueryOperator : QueryOperator
	{
		#region Private

		private Expression conditionExpressionValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TakeWhileQueryOperator;
			}
		}
		#endregion
		#region ConditionExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> that defines the condition.
		/// </summary>
		/// <value>The <see cref="Expression"/> that defines the condition.</value>
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
		}
		#endregion

	}
	#endregion

	#region ThrowStatement

	/// <summary>
	/// An AST node that represents a throw statement.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class ThrowStatement : Statement
	{
		#region Private

		private Expression expressionValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.ThrowStatement;
			}
		}
		#endregion
		#region Expression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/>.</value>
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null)
				yield return this.expressionValue;
		}
		#endregion

	}
	#endregion

	#region TryCastExpression

	/// <summary>
	/// An AST node that represents a try/cast expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TryCastExpression : Expression
	{
		#region Private

		private Expression childExpressionValue;
		private QualifiedName typeValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TryCastExpression;
			}
		}
		#endregion
		#region ChildExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/>.</value>
		public Expression ChildExpression {
			get {
				return this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}
		#endregion
		#region Type

		/// <summary>
		/// Gets or sets the <see cref="QualifiedName"/>.
		/// </summary>
		/// <value>The <see cref="QualifiedName"/>.</value>
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.childExpressionValue != null)
				yield return this.childExpressionValue;
			if (this.typeValue != null)
				yield return this.typeValue;
		}
		#endregion

	}
	#endregion

	#region TryStatement

	/// <summary>
	/// An AST node that represents a try statement.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TryStatement : Statement
	{
		#region Private

		private IList<CatchClause> catchClausesValue;
		private BlockStatement finallyBlockValue;
		private BlockStatement tryBlockValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TryStatement;
			}
		}
		#endregion
		#region CatchClauses

		/// <summary>
		/// Gets a collection of <see cref="CatchClause"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="CatchClause"/> instances.</value>
		public IList<CatchClause> CatchClauses {
			get {
				if (this.catchClausesValue == null)
					this.catchClausesValue = new List<CatchClause>();
				return this.catchClausesValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="CatchClauses"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="CatchClauses"/>.</value>
		public Boolean HasCatchClauses {
			get {
				if ((this.catchClausesValue != null)&&(this.catchClausesValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region FinallyBlock

		/// <summary>
		/// Gets or sets the <see cref="BlockStatement"/>.
		/// </summary>
		/// <value>The <see cref="BlockStatement"/>.</value>
		public BlockStatement FinallyBlock {
			get {
				return this.finallyBlockValue;
			}
			set {
				this.finallyBlockValue = value;
			}
		}
		#endregion
		#region TryBlock

		/// <summary>
		/// Gets or sets the <see cref="BlockStatement"/>.
		/// </summary>
		/// <value>The <see cref="BlockStatement"/>.</value>
		public BlockStatement TryBlock {
			get {
				return this.tryBlockValue;
			}
			set {
				this.tryBlockValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.tryBlockValue != null)
				yield return this.tryBlockValue;
			if (this.catchClausesValue != null)
				foreach (CatchClause child in this.catchClausesValue)
					if (child != null)
						yield return child;
			if (this.finallyBlockValue != null)
				yield return this.finallyBlockValue;
		}
		#endregion

	}
	#endregion

	#region TypeOfExpression

	/// <summary>
	/// An AST node that represents a typeof expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TypeOfExpression : Expression
	{
		#region Private

		private QualifiedName typeValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TypeOfExpression;
			}
		}
		#endregion
		#region Type

		/// <summary>
		/// Gets or sets the <see cref="QualifiedName"/>.
		/// </summary>
		/// <value>The <see cref="QualifiedName"/>.</value>
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.typeValue != null)
				yield return this.typeValue;
		}
		#endregion

	}
	#endregion
}

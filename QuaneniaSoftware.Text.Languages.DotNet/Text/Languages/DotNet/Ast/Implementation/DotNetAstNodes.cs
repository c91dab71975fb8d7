namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Globalization;
    
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    using QuaneniaSoftware.Text.RegularExpressions;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast;
    using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

    #region RangeVariableDeclaration

    ///<summary>
    ///Represents a range variable declaration in a select query.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class RangeVariableDeclaration : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        // Fields
		private IList<RangeVariableDeclarator> declaratorsValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.RangeVariableDeclaration;
			}
		}
        
		public IList<RangeVariableDeclarator> Declarators {
			get {
                if (this.declaratorsValue == null)
                    this.declaratorsValue = new List<RangeVariableDeclarator>();
				return this.declaratorsValue;
			}
		}
		public bool HasDeclarators {
			get {
                if ((this.declaratorsValue != null) && (this.declaratorsValue.Count > 0))
					return true;
				return false;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.declaratorsValue != null) {
				foreach (RangeVariableDeclarator item in this.declaratorsValue)
					if (item != null)
						yield return item;
			}
        }
    }
    #endregion

    #region RangeVariableDeclarator

    ///<summary>
    ///Represents a range variable declarator in a select query.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class RangeVariableDeclarator : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        // Fields
		private SimpleName nameValue;
		private Expression sourceValue;
		private QualifiedName typeValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.RangeVariableDeclarator;
			}
		}
        
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
        
		public Expression Source {
			get {
				return this.sourceValue;
			}
			set {
				this.sourceValue = value;
			}
		}
        
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeValue != null)
				yield return this.typeValue;
			if (this.nameValue != null)
				yield return this.nameValue;
			if (this.sourceValue != null)
				yield return this.sourceValue;
        }
    }
    #endregion

    #region RegionPreprocessorDirective

    ///<summary>
    ///Represents a region preprocessor directive.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class RegionPreprocessorDirective : PreprocessorDirective {
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.RegionPreprocessorDirective;
			}
		}
    }
    #endregion

    #region ReturnStatement

    ///<summary>
    ///Represents a return statement.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class ReturnStatement : Statement {
        
        // Fields
		private Expression expressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.ReturnStatement;
			}
		}
        
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.expressionValue != null)
				yield return this.expressionValue;
        }
    }
    #endregion

    #region ReturnTypeDeclaration

    ///<summary>
    ///Represents a return type declaration.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class ReturnTypeDeclaration : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        // Fields
		private IList<AttributeSection> attributeSectionsValue;
		private QualifiedName typeValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.ReturnTypeDeclaration;
			}
		}
        
		public IList<AttributeSection> AttributeSections {
			get {
                if (this.attributeSectionsValue == null)
                    this.attributeSectionsValue = new List<AttributeSection>();
				return this.attributeSectionsValue;
			}
		}
		public bool HasAttributeSections {
			get {
                if ((this.attributeSectionsValue != null) && (this.attributeSectionsValue.Count > 0))
					return true;
				return false;
			}
		}
        
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.attributeSectionsValue != null) {
				foreach (AttributeSection item in this.attributeSectionsValue)
					if (item != null)
						yield return item;
			}
			if (this.typeValue != null)
				yield return this.typeValue;
        }
    }
    #endregion

    #region ReturnTypeExpression

    ///<summary>
    ///Represents a return type expression.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class ReturnTypeExpression : Expression {
        
        // Fields
		private Expression childExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.ReturnTypeExpression;
			}
		}
        
		public Expression ChildExpression {
			get {
				return this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.childExpressionValue != null)
				yield return this.childExpressionValue;
        }
    }
    #endregion

    #region SelectQueryOperator

    ///<summary>
    ///Represents a select query operator.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SelectQueryOperator : QueryOperator {
        
        // Fields
		private RangeVariableDeclaration projectionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SelectQueryOperator;
			}
		}
        
		public RangeVariableDeclaration Projection {
			get {
				return this.projectionValue;
			}
			set {
				this.projectionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.projectionValue != null)
				yield return this.projectionValue;
        }
    }
    #endregion

    #region SimpleName

    ///<summary>
    ///Represents a simple name.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SimpleName : Expression, QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName {
        
        // Fields
		private string textValue;
		private IList<QualifiedName> typeArgumentsValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SimpleName;
			}
		}
        
		public string Text {
			get {
				return this.textValue;
			}
			set {
				this.textValue = value;
			}
		}
        
		public IList<QualifiedName> TypeArguments {
			get {
                if (this.typeArgumentsValue == null)
                    this.typeArgumentsValue = new List<QualifiedName>();
				return this.typeArgumentsValue;
			}
		}
		public bool HasTypeArguments {
			get {
                if ((this.typeArgumentsValue != null) && (this.typeArgumentsValue.Count > 0))
					return true;
				return false;
			}
		}
        
		/// <summary>
		/// Returns a clone of this node.
		/// </summary>
		/// <returns>A clone of this node.</returns>
		public new SimpleName Clone() {
            SimpleName newNode = new SimpleName();
            newNode.StartOffset = this.StartOffset;
            newNode.EndOffset = this.EndOffset;
            newNode.Text = this.Text;
            if (this.HasTypeArguments) {
                foreach (QualifiedName nestedNode in this.TypeArguments)
                    newNode.TypeArguments.Add(nestedNode.Clone());
            }
			return newNode;
		}

		/// <inheritdoc cref="QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.Clone" />
		ISimpleName QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.Clone() {
			return this.Clone();
		}
        
		/// <inheritdoc cref="QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.TypeArguments" />
		IList<IQualifiedName> QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.TypeArguments {
			get {
				if (!this.HasTypeArguments)
					return new IQualifiedName[0];

				IQualifiedName[] result = new IQualifiedName[this.TypeArguments.Count];
				for (int i = 0; i < result.Length; i++)
					result[i] = this.TypeArguments[i];
				return result;
			}
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleName"/> class.
        /// </summary>
        public SimpleName() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleName"/> class.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="typeArguments">
        /// The typeArguments.
        /// </param>
        public SimpleName(string text, params QualifiedName[] typeArguments) : 
                this() {
            this.Text = text;
            if (typeArguments != null) {
                foreach (QualifiedName node in typeArguments)
                    if (node != null)
                        this.TypeArguments.Add(node);
            }
        }
        
        /// <inheritdoc cref="IAstNode.Value" />
        /// <summary>
        /// Gets the text value of this node, if the node represents a single point.
        /// </summary>
        /// <value>
        /// The text value of this node, if the node represents a single point.
        /// </value>
        public override string Value { 
            get {
                return string.Format(CultureInfo.CurrentCulture, "{0}: \"{1}\"", GetType().Name, ToString());
            }
        }
        
        /// <inheritdoc cref="object.Equals" />
        public override bool Equals(object obj) {
            SimpleName node = (obj as SimpleName);
            if (node == null)
                return false;
            if (this.Text != node.Text)
                return false;
            if ((this.HasTypeArguments != node.HasTypeArguments) || (this.TypeArguments.Count != node.TypeArguments.Count))
                return false;
            for (int i = this.TypeArguments.Count-1; i >= 0; i--) {
                if ((this.TypeArguments[i] == null) || (!this.TypeArguments[i].Equals(node.TypeArguments[i])))
                    return false;
            }
            return true;
        }
        
        /// <inheritdoc cref="object.GetHashCode" />
        public override int GetHashCode() {
            if (this.Text == null)
                return base.GetHashCode();
            return this.Text.GetHashCode();
        }
        
        /// <inheritdoc cref="object.ToString" />
        public override string ToString() {
            StringBuilder result = new StringBuilder();
            result.Append(this.Text);
            if (this.HasTypeArguments) {
                result.Append("<");
                bool firstElement = true;
                foreach (QualifiedName item in this.TypeArguments) {
                    if (!firstElement)
                        result.Append(",");
                    firstElement = false;
                    result.Append(item.ToString());
                }
                result.Append(">");
            }
            return result.ToString();
        }
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeArgumentsValue != null) {
				foreach (QualifiedName item in this.typeArgumentsValue)
					if (item != null)
						yield return item;
			}
        }
    }
    #endregion

    #region SizeOfExpression

    ///<summary>
    ///Represents a sizeof expression.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SizeOfExpression : Expression {
        
        // Fields
		private QualifiedName typeValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SizeOfExpression;
			}
		}
        
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeValue != null)
				yield return this.typeValue;
        }
    }
    #endregion

    #region SkipQueryOperator

    ///<summary>
    ///Represents a Skip query operator.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SkipQueryOperator : QueryOperator {
        
        // Fields
		private Expression countExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SkipQueryOperator;
			}
		}
        
		public Expression CountExpression {
			get {
				return this.countExpressionValue;
			}
			set {
				this.countExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.countExpressionValue != null)
				yield return this.countExpressionValue;
        }
    }
    #endregion

    #region SkipWhileQueryOperator

    ///<summary>
    ///Represents a SkipWhile query operator.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SkipWhileQueryOperator : QueryOperator {
        
        // Fields
		private Expression conditionExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SkipWhileQueryOperator;
			}
		}
        
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
        }
    }
    #endregion

    #region StackAllocationInitializer

    ///<summary>
    ///Represents a stack allocation initializer.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class StackAllocationInitializer : Expression {
        
        // Fields
		private Expression sizeExpressionValue;
		private QualifiedName typeValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.StackAllocationInitializer;
			}
		}
        
		public Expression SizeExpression {
			get {
				return this.sizeExpressionValue;
			}
			set {
				this.sizeExpressionValue = value;
			}
		}
        
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeValue != null)
				yield return this.typeValue;
			if (this.sizeExpressionValue != null)
				yield return this.sizeExpressionValue;
        }
    }
    #endregion

    #region StopStatement

    ///<summary>
    ///Represents a stop statement.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class StopStatement : Statement {
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.StopStatement;
			}
		}
    }
    #endregion

    #region StructureBody

    ///<summary>
    ///Represents a structure body.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class StructureBody : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        // Fields
		private IList<IAstNode> membersValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.StructureBody;
			}
		}
        
		public IList<IAstNode> Members {
			get {
                if (this.membersValue == null)
                    this.membersValue = new List<IAstNode>();
				return this.membersValue;
			}
		}
		public bool HasMembers {
			get {
                if ((this.membersValue != null) && (this.membersValue.Count > 0))
					return true;
				return false;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.membersValue != null) {
				foreach (IAstNode item in this.membersValue)
					if (item != null)
						yield return item;
			}
        }
    }
    #endregion
}

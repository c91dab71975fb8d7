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
}

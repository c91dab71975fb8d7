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
}

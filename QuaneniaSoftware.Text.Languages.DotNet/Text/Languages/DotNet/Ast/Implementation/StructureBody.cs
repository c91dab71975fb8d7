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

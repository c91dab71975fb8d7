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
}

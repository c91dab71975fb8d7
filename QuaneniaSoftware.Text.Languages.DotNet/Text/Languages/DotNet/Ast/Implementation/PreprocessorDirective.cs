namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class PreprocessorDirective
                : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.PreprocessorDirective;
            }
        }
      #endregion
    }
}

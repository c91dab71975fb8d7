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
}

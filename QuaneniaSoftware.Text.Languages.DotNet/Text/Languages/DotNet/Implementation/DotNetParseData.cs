using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	/// <summary>
	/// Represents default .NET parse data for a single code document.
	/// </summary>
	public class DotNetParseData : LLParseData, IDotNetParseData {
		
		// Fields
		private IList<PreprocessorDirective> preprocessorDirectives;

		/// <summary>
		/// Gets a collection of <see cref="PreprocessorDirective"/> elements.
		/// </summary>
		/// <value>A collection of <see cref="PreprocessorDirective"/> elements.</value>
		public IList<PreprocessorDirective> PreprocessorDirectives {
			// Created on first access, so this never returns null. Later calls return the same
			// list, and directives added to it stay with this parse data.
			get {
				if (this.preprocessorDirectives == null)
					this.preprocessorDirectives = new List<PreprocessorDirective>();
				return this.preprocessorDirectives;
			}
		}
		
	}

}

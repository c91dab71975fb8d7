using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet {

	/// <summary>
	/// Provides the base requirements for the parse data of a .NET language.
	/// </summary>
	public interface IDotNetParseData {

		/// <summary>
		/// Gets the ast.
		/// </summary>
		IAstNode Ast { get; }

		/// <summary>
		/// Gets the preprocessor directives.
		/// </summary>
		IList<QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.PreprocessorDirective> PreprocessorDirectives { get; }

		/// <summary>
		/// Gets the snapshot.
		/// </summary>
		ITextSnapshot Snapshot { get; }

	}
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the source files of a project assembly.
	/// </summary>
	public interface ISourceFileCollection : IKeyedObservableCollection<ISourceFile> {

		/// <summary>
		/// Returns the result of the add operation.
		/// </summary>
		ISourceFile Add(string sourceFileKey, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit compilationUnit);

		/// <summary>
		/// Returns the result of the queue code operation.
		/// </summary>
		void QueueCode(ISyntaxLanguage language, string sourceFileKey, string text);

		/// <summary>
		/// Returns the result of the queue file async operation.
		/// </summary>
		Task QueueFileAsync(ISyntaxLanguage language, string path);

		/// <summary>
		/// Removes the source file with a key.
		/// </summary>
		/// <param name="sourceFileKey">The key of the source file.</param>
		/// <returns><c>true</c> if a source file was removed; otherwise, <c>false</c>.</returns>
		bool Remove(string sourceFileKey);

	}
}

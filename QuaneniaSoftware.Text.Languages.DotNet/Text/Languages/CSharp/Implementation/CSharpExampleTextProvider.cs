/*
 * Supplies a fixed C# sample program as text through the ExampleText property. The class holds no
 * state, and the parameterless constructor does no work, so every instance returns the same text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	/// <summary>
	/// Represents an example text provider for the C# language.
	/// </summary>
	public class CSharpExampleTextProvider : IExampleTextProvider {

		/// <summary>
		/// Sample source text for the C# language; each read of the property returns the same
		/// literal, so callers may read it as often as they need without any setup.
		/// </summary>
		public string ExampleText {
			get {
				// The sample uses CRLF line breaks and tab indentation throughout. It shows a
				// using alias declared outside the namespace (Generics), a second alias inside the
				// namespace that builds on it (Int32List), XML doc comments, lambdas with LINQ, a
				// nested static class and overloaded generic methods. Its logic picks 5 distinct
				// numbers from the range 0 to 24 and treats the other 20 as losing numbers, so its
				// assertion checks that 5 + 20 equals 25.
				return "using System;\r\nusing System.Linq;\r\nusing Generics = System.Collections.Generic;\r\n\r\nnamespace SyntaxEditorDemo {\r\n\r\n\tusing System.Diagnostics;\r\n\tusing Int32List = Generics.List<int>;\r\n\r\n\t/// <summary>\r\n\t/// Represents the main program class, which contains the entry point of the application.\r\n\t/// </summary>\r\n\tpublic class Program {\r\n\r\n\t\t/// <summary>\r\n\t\t/// The main entry point of the application.\r\n\t\t/// </summary>\r\n\t\t/// <param name=\"args\">The arguments.</param>\r\n\t\tpublic static void Main(string[] args) {\r\n\r\n\t\t\t// Build list of all possible numbers\r\n\t\t\tvar allNumbers = new Generics.List<int>();\r\n\t\t\tfor (int i = 0; i < 25; i++)\r\n\t\t\t\tallNumbers.Add(i);\r\n\r\n\t\t\t// Pick 5 random winning numbers\r\n\t\t\tvar random = new Random();\r\n\t\t\tvar randomNumbers = new Int32List();\r\n\t\t\twhile (randomNumbers.Count < 5) {\r\n\t\t\t\tint j = random.Next(25);\r\n\t\t\t\tif (!randomNumbers.Contains(j))\r\n\t\t\t\t\trandomNumbers.Add(j);\r\n\t\t\t}\r\n\r\n\t\t\t// Get lists of the winning and losing numbers\r\n\t\t\tvar winningNumbers = randomNumbers.OrderBy(i => i).ToList();\r\n\t\t\tvar losingNumbers = allNumbers.Where(i => !randomNumbers.Contains(i)).ToList();\r\n\r\n\t\t\t// Sanity check\r\n\t\t\tDebug.Assert(winningNumbers.Count + losingNumbers.Count == allNumbers.Count, \"Counts do not match\");\r\n\t\t\tfor (int i = 0; i < winningNumbers.Count; i++) {\r\n\t\t\t\tDebug.Assert(!losingNumbers.Contains(winningNumbers[i]),\r\n\t\t\t\t\tstring.Format(\"The winning number {0} at index {1} was also a losing number\", winningNumbers[i], i));\r\n\t\t\t}\r\n\r\n\t\t\t// Output results\r\n\t\t\tConsoleWriter.Write(\"Winning Numbers: \");\r\n\t\t\tConsoleWriter.Write(winningNumbers);\r\n\t\t\tConsoleWriter.NewLine();\r\n\r\n\t\t\tConsoleWriter.Write(\"Losing Numbers: \");\r\n\t\t\tConsoleWriter.Write(losingNumbers);\r\n\t\t\tConsoleWriter.NewLine();\r\n\r\n\t\t\tConsole.ReadKey();\r\n\t\t}\r\n\r\n\t\t/// <summary>\r\n\t\t/// Represents a wrapper class for Console output.\r\n\t\t/// </summary>\r\n\t\tprivate static class ConsoleWriter {\r\n\r\n\t\t\t/// <summary>\r\n\t\t\t/// Writes a new-line to the <see cref=\"Console\"/>.\r\n\t\t\t/// </summary>\r\n\t\t\tpublic static void NewLine() {\r\n\t\t\t\tConsole.WriteLine();\r\n\t\t\t}\r\n\r\n\t\t\t/// <summary>\r\n\t\t\t/// Writes the specified <paramref name=\"item\"/> to the <see cref=\"Console\"/>.\r\n\t\t\t/// </summary>\r\n\t\t\t/// <typeparam name=\"T\">The type of the item.</typeparam>\r\n\t\t\t/// <param name=\"item\">The item to write.</param>\r\n\t\t\tprivate static void Write<T>(T item) {\r\n\t\t\t\tConsole.Write(\"{0}\", item);\r\n\t\t\t}\r\n\r\n\t\t\t/// <summary>\r\n\t\t\t/// Writes the specified <paramref name=\"items\"/> to the <see cref=\"Console\"/>.\r\n\t\t\t/// </summary>\r\n\t\t\t/// <typeparam name=\"T\">The type of the items.</typeparam>\r\n\t\t\t/// <param name=\"items\">The items to write.</param>\r\n\t\t\tpublic static void Write<T>(Generics.IEnumerable<T> items) {\r\n\t\t\t\tif (items == null)\r\n\t\t\t\t\treturn;\r\n\r\n\t\t\t\tbool first = true;\r\n\t\t\t\tforeach (T item in items) {\r\n\t\t\t\t\tif (first)\r\n\t\t\t\t\t\tfirst = false;\r\n\t\t\t\t\telse\r\n\t\t\t\t\t\tWrite(\", \");\r\n\r\n\t\t\t\t\tWrite(item);\r\n\t\t\t\t}\r\n\t\t\t}\r\n\r\n\t\t\t/// <summary>\r\n\t\t\t/// Writes the specified string to the <see cref=\"Console\"/>.\r\n\t\t\t/// </summary>\r\n\t\t\t/// <param name=\"str\">The string to write.</param>\r\n\t\t\tpublic static void Write(string str) {\r\n\t\t\t\tConsole.Write(str);\r\n\t\t\t}\r\n\r\n\t\t\t// This syntax language implementation is part of the .NET Languages Add-on \r\n\t\t\t// for SyntaxEditor, which is optional and sold separately from SyntaxEditor.\r\n\t\t\t\r\n\t\t}\r\n\r\n\t}\r\n}\r\n";
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpExampleTextProvider"/> class.
		/// </summary>
		public CSharpExampleTextProvider() {
		}
	}
}

/*
 * Supplies a fixed Visual Basic source sample through the IExampleTextProvider interface, so
 * callers can get demonstration text for the VB language. The single read-only property returns
 * the same string literal on every access. No state is kept and no call order is required. The
 * sample uses CRLF line breaks and tab indentation, so its line structure and nesting reach the
 * caller exactly as written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Holds no fields, so every instance returns identical text and instances are interchangeable.
	/// </summary>
	public class VBExampleTextProvider : IExampleTextProvider {
		/// <summary>
		/// Read-only. The text covers many VB constructs: Imports aliases, XML doc comments,
		/// generics with Of, lambdas written with Function, Do While loops, a nested NotInheritable
		/// class and overloaded Shared methods.
		/// </summary>
		public string ExampleText
		{
			// Nothing is built at run time. A C# string literal is interned, so repeated calls
			// return the same string instance.
			get
			{
				// The embedded program fills a list with 0 to 24 (25 values) and draws from
				// Next(25), skipping repeats, until it holds five distinct numbers. It sorts those
				// as winners and keeps the other 20 as losers, so the assert checks 5 + 20 = 25.
				// The IEnumerable Write overload puts ", " before every item except the first,
				// giving output such as 3, 7, 12, 18, 22.
				return "Imports System\r\nImports System.Linq\r\nImports Generics = System.Collections.Generic\r\n\r\nImports System.Diagnostics\r\nImports Int32List = Generics.List(Of Integer)\r\n\r\nNamespace SyntaxEditorDemo\r\n\r\n\t''' <summary>\r\n\t''' Represents the main program class, which contains the entry point of the application.\r\n\t''' </summary>\r\n\tPublic Class Program\r\n\r\n\t\t''' <summary>\r\n\t\t''' The main entry point of the application.\r\n\t\t''' </summary>\r\n\t\t''' <param name=\"args\">The arguments.</param>\r\n\t\tPublic Shared Sub Main(ByVal args() As String)\r\n\r\n\t\t\t' Build list of all possible numbers\r\n\t\t\tDim allNumbers = New Generics.List(Of Integer)()\r\n\t\t\tFor i As Integer = 0 To 24\r\n\t\t\t\tallNumbers.Add(i)\r\n\t\t\tNext i\r\n\r\n\t\t\t' Pick 5 random winning numbers\r\n\t\t\tDim random = New Random()\r\n\t\t\tDim randomNumbers = New Int32List()\r\n\t\t\tDo While randomNumbers.Count < 5\r\n\t\t\t\tDim j As Integer = random.Next(25)\r\n\t\t\t\tIf Not randomNumbers.Contains(j) Then\r\n\t\t\t\t\trandomNumbers.Add(j)\r\n\t\t\t\tEnd If\r\n\t\t\tLoop\r\n\r\n\t\t\t' Get lists of the winning and losing numbers\r\n\t\t\tDim winningNumbers = randomNumbers.OrderBy(Function(i) i).ToList()\r\n\t\t\tDim losingNumbers = allNumbers.Where(Function(i) (Not randomNumbers.Contains(i))).ToList()\r\n\r\n\t\t\t' Sanity check\r\n\t\t\tDebug.Assert(winningNumbers.Count + losingNumbers.Count = allNumbers.Count, \"Counts do not match\")\r\n\t\t\tFor i As Integer = 0 To winningNumbers.Count - 1\r\n\t\t\t\tDebug.Assert((Not losingNumbers.Contains(winningNumbers(i))), String.Format(\"The winning number {0} at index {1} was also a losing number\", winningNumbers(i), i))\r\n\t\t\tNext i\r\n\r\n\t\t\t' Output results\r\n\t\t\tConsoleWriter.Write(\"Winning Numbers: \")\r\n\t\t\tConsoleWriter.Write(winningNumbers)\r\n\t\t\tConsoleWriter.NewLine()\r\n\r\n\t\t\tConsoleWriter.Write(\"Losing Numbers: \")\r\n\t\t\tConsoleWriter.Write(losingNumbers)\r\n\t\t\tConsoleWriter.NewLine()\r\n\r\n\t\t\tConsole.ReadKey()\r\n\t\tEnd Sub\r\n\r\n\t\t''' <summary>\r\n\t\t''' Represents a wrapper class for Console output.\r\n\t\t''' </summary>\r\n\t\tPrivate NotInheritable Class ConsoleWriter\r\n\r\n\t\t\t''' <summary>\r\n\t\t\t''' Writes a new-line to the <see cref=\"Console\"/>.\r\n\t\t\t''' </summary>\r\n\t\t\tPublic Shared Sub NewLine()\r\n\t\t\t\tConsole.WriteLine()\r\n\t\t\tEnd Sub\r\n\r\n\t\t\t''' <summary>\r\n\t\t\t''' Writes the specified <paramref name=\"item\"/> to the <see cref=\"Console\"/>.\r\n\t\t\t''' </summary>\r\n\t\t\t''' <typeparam name=\"T\">The type of the item.</typeparam>\r\n\t\t\t''' <param name=\"item\">The item to write.</param>\r\n\t\t\tPrivate Shared Sub Write(Of T)(ByVal item As T)\r\n\t\t\t\tConsole.Write(\"{0}\", item)\r\n\t\t\tEnd Sub\r\n\r\n\t\t\t''' <summary>\r\n\t\t\t''' Writes the specified <paramref name=\"items\"/> to the <see cref=\"Console\"/>.\r\n\t\t\t''' </summary>\r\n\t\t\t''' <typeparam name=\"T\">The type of the items.</typeparam>\r\n\t\t\t''' <param name=\"items\">The items to write.</param>\r\n\t\t\tPublic Shared Sub Write(Of T)(ByVal items As Generics.IEnumerable(Of T))\r\n\t\t\t\tIf items Is Nothing Then\r\n\t\t\t\t\tReturn\r\n\t\t\t\tEnd If\r\n\r\n\t\t\t\tDim first As Boolean = True\r\n\t\t\t\tFor Each item As T In items\r\n\t\t\t\t\tIf first Then\r\n\t\t\t\t\t\tfirst = False\r\n\t\t\t\t\tElse\r\n\t\t\t\t\t\tWrite(\", \")\r\n\t\t\t\t\tEnd If\r\n\r\n\t\t\t\t\tWrite(item)\r\n\t\t\t\tNext item\r\n\t\t\tEnd Sub\r\n\r\n\t\t\t''' <summary>\r\n\t\t\t''' Writes the specified string to the <see cref=\"Console\"/>.\r\n\t\t\t''' </summary>\r\n\t\t\t''' <param name=\"str\">The string to write.</param>\r\n\t\t\tPublic Shared Sub Write(ByVal str As String)\r\n\t\t\t\tConsole.Write(str)\r\n\t\t\tEnd Sub\r\n\r\n\t\t\t' This syntax language implementation is part of the .NET Languages Add-on \r\n\t\t\t' for SyntaxEditor, which is optional and sold separately from SyntaxEditor.\r\n\t\t\t\r\n\t\tEnd Class\r\n\r\n\tEnd Class\r\nEnd Namespace\r\n";
			}
		}
	} // VBExampleTextProvider

}

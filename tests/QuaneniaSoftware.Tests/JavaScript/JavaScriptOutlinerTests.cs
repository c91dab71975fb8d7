using System;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript and JSON outliners fold the function bodies of JavaScript and the objects and arrays of JSON from the parse data.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JavaScriptOutlinerTests {

		private static string Folds(CodeDocument document, IOutliner outliner) {
			RangeOutliningSourceBase source = (RangeOutliningSourceBase)outliner.GetOutliningSource(document.CurrentSnapshot);
			return string.Join(" ", source.GetAllNodeActions().Select(a => a.Value.Key + ":" + a.Key));
		}

		/// <summary>
		/// Each function body, declared or an expression, is a fold from its opening to its closing brace.
		/// </summary>
		[Fact]
		public void FunctionBodiesAreFolded() {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument("function f() {\n  var g = function () {\n    return 1;\n  };\n}\n");

			Assert.Equal("Start:13 Start:37 End:56 End:59", Folds(document, new JavaScriptOutliner()));
		}

		/// <summary>
		/// Each object and array of a JSON document is a fold.
		/// </summary>
		[Fact]
		public void JsonObjectsAndArraysAreFolded() {
			CodeDocument document = JavaScriptTestLanguage.CreateJsonDocument("{\"a\": [1,\n2],\n\"b\": {}}");

			Assert.Equal("Start:0 Start:6 End:12 Start:19 End:21 End:22", Folds(document, new JsonOutliner()));
		}

	}

}

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>Provides example text for the JavaScript language.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class JavaScriptExampleTextProvider : IExampleTextProvider {

		#region ExampleText
		/// <summary>Gets the example text.</summary>
		/// <value>The example text.</value>
		public string ExampleText {
			get { return "/* Comment */\r\n\r\nvar labelString = 'Screen pixel count: ';\r\n\r\nfunction displayScreenPixelCount(screenWidth, screenHeight) {\r\n\t// Write a paragraph with the screen's pixel count\r\n\tdocument.write(\"<p>\" + labelString);\r\n\r\n\tvar pixelCount = product(screenWidth, screenHeight);\r\n\tdocument.write(pixelCount);\r\n\r\n\tif (pixelCount <= 64000) {\r\n\t\tdocument.write(\" (small)\");\r\n\t}\r\n\telse {\r\n\t\tdocument.write(\" (large)\");\r\n\t}\r\n\r\n\tdocument.write(\"</p>\");\r\n}\r\n\r\nfunction product(x, y) {\r\n\treturn x * y;\r\n}\r\n"; }
		}
		#endregion
	}

}

using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class FromImportStatement : Statement {
		private System.Collections.Generic.IList<BoundName> identifiersValue;
		private BoundName moduleNameValue;
		public override int Id { get { return PythonAstNodeId.FromImportStatement; } }
		public System.Collections.Generic.IList<BoundName> Identifiers {
			get {
				if (identifiersValue == null)
					identifiersValue = new System.Collections.Generic.List<BoundName>();
				return identifiersValue;
			}
		}
	
		public bool HasIdentifiers {
			get {
				if (identifiersValue != null)
					if (identifiersValue.Count > 0)
						return true;
				return false;
			}
		}
	
		public BoundName ModuleName {
			get { return moduleNameValue; }
			set { moduleNameValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (moduleNameValue != null)
				yield return moduleNameValue;
			if (identifiersValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in identifiersValue) 
					if (item != null)
						yield return item;
		}
	}
}

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents an event declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class EventDeclaration : TypeMemberDeclaration {
	
		// Member variables
		private EventBody bodyValue;
		private System.Collections.Generic.IList<VariableDeclarator> declaratorsValue;
		private DelegateDeclaration delegateDeclarationValue;
		private QualifiedName delegateTypeValue;
		private System.Collections.Generic.IList<QualifiedName> implementsValue;

		/// <summary>
  /// Gets the value indicating the kind of member.
		/// </summary>
		public sealed override QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind Kind { get {
			return QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind.Event;
		}}
		
		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.EventDeclaration;
		}}
		
		/// <summary>
  /// Gets or sets the body.
  /// </summary>
  public EventBody Body { 
   get { return this.bodyValue; }
   set { this.bodyValue = value; }
		}
		
		/// <summary>
  /// Gets the declarators.
  /// </summary>
  public System.Collections.Generic.IList<VariableDeclarator> Declarators { get {
   if (this.declaratorsValue == null) this.declaratorsValue = new System.Collections.Generic.List<VariableDeclarator>();
   return this.declaratorsValue;
		}}

		/// <summary>
  /// Gets a value indicating if declarators are present.
  /// </summary>
  /// <returns><b>true</b> if declarators are present; otherwise, <b>false</b>.</returns>
  public System.Boolean HasDeclarators { get { return ((this.declaratorsValue != null) && (this.declaratorsValue.Count > 0)); } }
		
		/// <summary>
  /// Gets or sets the delegate declaration.
  /// </summary>
  public DelegateDeclaration DelegateDeclaration { 
   get { return this.delegateDeclarationValue; }
   set { this.delegateDeclarationValue = value; }
		}
		
		/// <summary>
  /// Gets or sets the delegate type.
  /// </summary>
  public QualifiedName DelegateType { 
   get { return this.delegateTypeValue; }
   set { this.delegateTypeValue = value; }
		}
		
		/// <summary>
  /// Gets the type names the event implements.
  /// </summary>
  public System.Collections.Generic.IList<QualifiedName> Implements { get {
   if (this.implementsValue == null) this.implementsValue = new System.Collections.Generic.List<QualifiedName>();
   return this.implementsValue;
		}}

		/// <summary>
  /// Gets a value indicating if type names the event implements are present.
  /// </summary>
  /// <returns><b>true</b> if type names the event implements are present; otherwise, <b>false</b>.</returns>
  public System.Boolean HasImplements { get { return ((this.implementsValue != null) && (this.implementsValue.Count > 0)); } }
		
		/// <summary>
  /// Gets the children nodes.
  /// </summary>
  /// <returns>An enumerator of children nodes.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (this.delegateTypeValue != null)
				yield return this.delegateTypeValue;

			if (this.delegateDeclarationValue != null)
				yield return this.delegateDeclarationValue;

			if (this.declaratorsValue != null)
				foreach (var _childNode in this.declaratorsValue)
						if (_childNode != null)
							yield return _childNode;

			if (this.implementsValue != null)
				foreach (var _childNode in this.implementsValue)
						if (_childNode != null)
							yield return _childNode;

			if (this.bodyValue != null)
				yield return this.bodyValue;
		}
		
	}
}

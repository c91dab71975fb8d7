namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents an expression.
  /// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class Expression : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

    private static QualifiedName CreateQualifiedName(QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName qualifiedName) {
      if (qualifiedName != null) {
        var nameNode = new QualifiedName();
        nameNode.Alias = qualifiedName.Alias;
        nameNode.IsGlobal = qualifiedName.IsGlobal;
        foreach (var identifier in qualifiedName.Identifiers) {
          if (identifier != null) {
            var identifierNode = CreateSimpleName(identifier);
            if (identifierNode != null)
              nameNode.Identifiers.Add(identifierNode);
          }
        }
        return nameNode;
      }
      return null;
    }

    private static SimpleName CreateSimpleName(QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName simpleName) {
      if (simpleName != null) {
        var nameNode = new SimpleName();
        nameNode.Text = simpleName.Text;
        foreach (var typeArgument in simpleName.TypeArguments) {
          if (typeArgument != null) {
            var typeArgumentNode = CreateQualifiedName(typeArgument);
            if (typeArgumentNode != null)
              nameNode.TypeArguments.Add(typeArgumentNode);
          }
        }
        return nameNode;
      }
      return null;
    }

    public static Expression FromQualifiedName(QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName qualifiedName) {
      Expression expression = null;
      if ((qualifiedName != null) && (qualifiedName.Identifiers.Count > 0)) {
        var simpleNameNode = CreateSimpleName(qualifiedName.Identifiers[0]);
        MemberAccess memberAccessNode = null;
        if (qualifiedName.IsGlobal)
          memberAccessNode = new MemberAccess() {
            Kind = MemberAccessKind.Global,
            Name = simpleNameNode
          };
        else if (!string.IsNullOrEmpty(qualifiedName.Alias))
          memberAccessNode = new MemberAccess() {
            Alias = qualifiedName.Alias,
            Name = simpleNameNode
          };

        expression = (Expression)memberAccessNode ?? (Expression)simpleNameNode;

        for (int i = 1; i < qualifiedName.Identifiers.Count; i++) {
          simpleNameNode = CreateSimpleName(qualifiedName.Identifiers[i]);
          if (simpleNameNode != null)
            expression = new MemberAccess() {
              Name = simpleNameNode,
              TargetExpression = expression
            };
        }
      }
      return expression;
    }

    public static Expression FromQualifiedName(QualifiedName qualifiedName) {
      Expression expression = null;
      if ((qualifiedName != null) && (qualifiedName.Identifiers.Count > 0)) {
        var simpleNameNode = qualifiedName.Identifiers[0];
        MemberAccess memberAccessNode = null;
        if (qualifiedName.IsGlobal)
          memberAccessNode = new MemberAccess() {
            Kind = MemberAccessKind.Global,
            Name = simpleNameNode
          };
        else if (!string.IsNullOrEmpty(qualifiedName.Alias))
          memberAccessNode = new MemberAccess() {
            Alias = qualifiedName.Alias,
            Name = simpleNameNode
          };

        expression = (Expression)memberAccessNode ?? (Expression)simpleNameNode;

        for (int i = 1; i < qualifiedName.Identifiers.Count; i++) {
          simpleNameNode = qualifiedName.Identifiers[i];
          if (simpleNameNode != null)
            expression = new MemberAccess() {
              Name = simpleNameNode,
              TargetExpression = expression
            };
        }
      }
      return expression;
    }

		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.Expression;
		}}
		
	}

}

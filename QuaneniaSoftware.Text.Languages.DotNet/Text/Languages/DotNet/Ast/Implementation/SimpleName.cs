namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Globalization;
    
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    using QuaneniaSoftware.Text.RegularExpressions;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast;
    using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

    #region SimpleName

    ///<summary>
    ///Represents a simple name.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SimpleName : Expression, QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName {
        
        // Fields
		private string textValue;
		private IList<QualifiedName> typeArgumentsValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SimpleName;
			}
		}
        
		public string Text {
			get {
				return this.textValue;
			}
			set {
				this.textValue = value;
			}
		}
        
		public IList<QualifiedName> TypeArguments {
			get {
                if (this.typeArgumentsValue == null)
                    this.typeArgumentsValue = new List<QualifiedName>();
				return this.typeArgumentsValue;
			}
		}
		public bool HasTypeArguments {
			get {
                if ((this.typeArgumentsValue != null) && (this.typeArgumentsValue.Count > 0))
					return true;
				return false;
			}
		}
        
		/// <summary>
		/// Returns a clone of this node.
		/// </summary>
		/// <returns>A clone of this node.</returns>
		public new SimpleName Clone() {
            SimpleName newNode = new SimpleName();
            newNode.StartOffset = this.StartOffset;
            newNode.EndOffset = this.EndOffset;
            newNode.Text = this.Text;
            if (this.HasTypeArguments) {
                foreach (QualifiedName nestedNode in this.TypeArguments)
                    newNode.TypeArguments.Add(nestedNode.Clone());
            }
			return newNode;
		}

		/// <inheritdoc cref="QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.Clone" />
		ISimpleName QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.Clone() {
			return this.Clone();
		}
        
		/// <inheritdoc cref="QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.TypeArguments" />
		IList<IQualifiedName> QuaneniaSoftware.Text.Languages.DotNet.Reflection.ISimpleName.TypeArguments {
			get {
				if (!this.HasTypeArguments)
					return new IQualifiedName[0];

				IQualifiedName[] result = new IQualifiedName[this.TypeArguments.Count];
				for (int i = 0; i < result.Length; i++)
					result[i] = this.TypeArguments[i];
				return result;
			}
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleName"/> class.
        /// </summary>
        public SimpleName() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleName"/> class.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="typeArguments">
        /// The typeArguments.
        /// </param>
        public SimpleName(string text, params QualifiedName[] typeArguments) : 
                this() {
            this.Text = text;
            if (typeArguments != null) {
                foreach (QualifiedName node in typeArguments)
                    if (node != null)
                        this.TypeArguments.Add(node);
            }
        }
        
        /// <inheritdoc cref="IAstNode.Value" />
        /// <summary>
        /// Gets the text value of this node, if the node represents a single point.
        /// </summary>
        /// <value>
        /// The text value of this node, if the node represents a single point.
        /// </value>
        public override string Value { 
            get {
                return string.Format(CultureInfo.CurrentCulture, "{0}: \"{1}\"", GetType().Name, ToString());
            }
        }
        
        /// <inheritdoc cref="object.Equals" />
        public override bool Equals(object obj) {
            SimpleName node = (obj as SimpleName);
            if (node == null)
                return false;
            if (this.Text != node.Text)
                return false;
            if ((this.HasTypeArguments != node.HasTypeArguments) || (this.TypeArguments.Count != node.TypeArguments.Count))
                return false;
            for (int i = this.TypeArguments.Count-1; i >= 0; i--) {
                if ((this.TypeArguments[i] == null) || (!this.TypeArguments[i].Equals(node.TypeArguments[i])))
                    return false;
            }
            return true;
        }
        
        /// <inheritdoc cref="object.GetHashCode" />
        public override int GetHashCode() {
            if (this.Text == null)
                return base.GetHashCode();
            return this.Text.GetHashCode();
        }
        
        /// <inheritdoc cref="object.ToString" />
        public override string ToString() {
            StringBuilder result = new StringBuilder();
            result.Append(this.Text);
            if (this.HasTypeArguments) {
                result.Append("<");
                bool firstElement = true;
                foreach (QualifiedName item in this.TypeArguments) {
                    if (!firstElement)
                        result.Append(",");
                    firstElement = false;
                    result.Append(item.ToString());
                }
                result.Append(">");
            }
            return result.ToString();
        }
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeArgumentsValue != null) {
				foreach (QualifiedName item in this.typeArgumentsValue)
					if (item != null)
						yield return item;
			}
        }
    }
    #endregion
}

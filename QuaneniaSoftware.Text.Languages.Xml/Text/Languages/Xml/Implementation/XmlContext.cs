namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	
	/// <summary>
	/// Represents the context of an XML element.
	/// </summary>
	internal class XmlContext : IXmlContext
	{
		/// <summary>
		/// Initializes a new instance of the XmlContext class.
		/// </summary>
		/// <param name="snapshotOffset">The snapshot offset for the lookup.</param>
		/// <param name="schemaResolver">The schema resolver used for initialization.</param>
		public XmlContext(TextSnapshotOffset snapshotOffset, IXmlSchemaResolver schemaResolver)
		{
			// A deleted offset is rejected before anything is stored.
			if (snapshotOffset.IsDeleted) throw new ArgumentNullException("snapshotOffset");

			// Only the offset and resolver come from the constructor. Type starts as None, and the
			// other properties stay null until set internally.
			this.SnapshotOffset = snapshotOffset;
			// The resolver is stored as given, and Equals later compares it by reference.
			this.SchemaResolver = schemaResolver;

			// Set defaults
			this.Type = XmlContextType.None;
		}

		/// <summary>
		/// Gets the hierarchy of ancestor XML elements for the context.
		/// </summary>
		/// <value>The hierarchy of ancestor XML elements for the context.</value>
		public IList<IXmlElementContext> ElementHierarchy { get; internal set; }

		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		/// <returns>true if this instance is equal to <paramref name="obj" />; otherwise, false.</returns>
		/// <param name="obj">An object to compare with this instance. </param>
		public override bool Equals(object obj)
		{
			// Objects that are not an XmlContext, including null, are never equal to this one.
			XmlContext item = obj as XmlContext;
			// Equality uses only the initialization range, the resolver reference and Type.
			// SnapshotOffset, the targets and the hierarchy are not compared, and two contexts
			// with no initialization range match on that part.
			if (item != null)
				return 
					((item.InitializationSnapshotRange == this.InitializationSnapshotRange) && 
					(item.SchemaResolver == this.SchemaResolver) && 
					(item.Type == this.Type));

			return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
			return this.Type.GetHashCode();
		}

		/// <summary>
		/// Gets the initialization snapshot range.
		/// </summary>
		/// <value>The initialization snapshot range.</value>
		public TextSnapshotRange? InitializationSnapshotRange { get; internal set; }

		/// <summary>
		/// Gets the declared namespaces.
		/// </summary>
		/// <value>The declared namespaces.</value>
		public IDictionary<string, string> NamespaceDeclarations { get; internal set; }

		/// <summary>
		/// Gets the schema resolver that was used to perform initialization.
		/// </summary>
		/// <value>The schema resolver that was used to perform initialization.</value>
		public IXmlSchemaResolver SchemaResolver { get; private set; }

		/// <summary>
		/// Gets the snapshot offset.
		/// </summary>
		/// <value>The snapshot offset.</value>
		public TextSnapshotOffset SnapshotOffset { get; private set; }

		/// <summary>
		/// Gets the target attribute context.
		/// </summary>
		/// <value>The target attribute context.</value>
		/// <remarks>This value is only set when <see cref="Type" /> is
		/// <see cref="XmlContextType.AttributeName" /> or <see cref="XmlContextType.AttributeValue" />.</remarks>
		public IXmlAttributeContext TargetAttribute { get; internal set; }

		/// <summary>
		/// Gets the target element.
		/// </summary>
		/// <value>The target element.</value>
		/// <remarks>This value is only set when <see cref="Type" /> is
		/// <see cref="XmlContextType.ElementName" /> or <see cref="XmlContextType.ElementAttributeName" />.</remarks>
		public IXmlElementContext TargetElement { get; internal set; }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			// Shows Type only; for example, "XmlContext[Type=None]" for a context that has not
			// been filled in.
			return "XmlContext[Type=" + this.Type + "]";
		}

		/// <summary>
		/// Gets the type of context information that is applicable at the snapshot offset.
		/// </summary>
		/// <value>The type of context information that is applicable at the snapshot offset.</value>
		public XmlContextType Type { get; internal set; }
	}
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents a macro: a sequence of recorded edit actions that is played back in order.
	/// </summary>
	public class MacroAction : EditActionBase
	{
		private const string ActionElementName = "EditAction";
		private const string TypeAttributeName = "Type";

		private List<IEditAction> actions;

		/// <summary>
		/// Initializes a new instance of the <see cref="MacroAction"/> class with no actions.
		/// </summary>
		public MacroAction() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MacroAction"/> class.
		/// </summary>
		/// <param name="actions">The actions of the macro, in the order they are played back.</param>
		public MacroAction(IEnumerable<IEditAction> actions)
		{
			this.actions = (actions != null ? new List<IEditAction>(actions) : new List<IEditAction>());
		}

		/// <summary>
		/// Gets the actions of the macro, in the order they are played back.
		/// </summary>
		/// <value>The actions of the macro.</value>
		public IList<IEditAction> Actions
		{
			get
			{
				return new ReadOnlyCollection<IEditAction>(this.actions);
			}
		}

		/// <summary>
		/// Plays back the macro on the specified <see cref="IEditorView"/>: each action that can be performed is performed, in order.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to act on.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			foreach (IEditAction action in this.actions)
			{
				if (action.CanExecute(view))
					action.Execute(view);
			}
		}

		/// <summary>
		/// Reads the actions of the macro from the child elements of the current element of an XML reader.
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
		public override void ReadFromXml(XmlReader reader)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			this.actions.Clear();
			if (reader.IsEmptyElement)
				return;

			int depth = reader.Depth;
			while (reader.Read())
			{
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Depth == depth))
					break;

				if ((reader.NodeType == XmlNodeType.Element) && (reader.Depth == depth + 1) && (reader.Name == ActionElementName))
				{
					string typeName = reader.GetAttribute(TypeAttributeName);
					Type type = (typeName != null ? (typeof(EditActionBase).Assembly.GetType(typeName) ?? Type.GetType(typeName)) : null);
					if ((type == null) || (!typeof(IEditAction).IsAssignableFrom(type)))
						throw new XmlException(String.Format(CultureInfo.InvariantCulture, "The edit action type '{0}' could not be found.", typeName));

					IEditAction action = (IEditAction)Activator.CreateInstance(type);
					EditActionBase actionBase = action as EditActionBase;
					if (actionBase != null)
						actionBase.ReadFromXml(reader);
					this.actions.Add(action);
				}
			}
		}

		/// <summary>
		/// Writes the actions of the macro as child elements of the current element of an XML writer.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
		public override void WriteToXml(XmlWriter writer)
		{
			if (writer == null)
				throw new ArgumentNullException("writer");

			foreach (IEditAction action in this.actions)
			{
				writer.WriteStartElement(ActionElementName);
				writer.WriteAttributeString(TypeAttributeName, action.GetType().FullName);
				EditActionBase actionBase = action as EditActionBase;
				if (actionBase != null)
					actionBase.WriteToXml(writer);
				writer.WriteEndElement();
			}
		}
	}
}

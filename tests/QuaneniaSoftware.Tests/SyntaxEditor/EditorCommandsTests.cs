using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Products.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.System;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class EditorCommandsTests {

		/// <summary>
		/// Every editor command performs the edit action of its own name, is shown with its string-table text,
		/// and a key binding made from it performs that action.
		/// </summary>
		[Fact]
		public void EachCommandReachesItsAction() {
			foreach (SRName name in Enum.GetValues(typeof(SRName)))
				SR.SetCustomString(name.ToString(), name.ToString());
			try {
				PropertyInfo[] properties = typeof(EditorCommands).GetProperties(BindingFlags.Public | BindingFlags.Static);
				Assert.NotEmpty(properties);
				foreach (PropertyInfo property in properties) {
					EditActionCommand command = (EditActionCommand)property.GetValue(null);

					Assert.Equal(property.Name + "Action", command.Action.GetType().Name);
					Assert.Equal("UICommand" + property.Name + "Text", command.Text);
					Assert.Same(command.Action, new KeyBinding(command, VirtualKey.A, VirtualKeyModifiers.Control).EditAction);
				}
			}
			finally {
				SR.ClearCustomStrings();
			}
		}

	}

}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class MacroRecordingTests {

		/// <summary>A view over a document: only its current snapshot is read.</summary>
		public class ViewProxy : DispatchProxy {
			public IEditorDocument Document;
			protected override object Invoke(MethodInfo targetMethod, object[] args) {
				if (targetMethod.Name == "get_CurrentSnapshot")
					return this.Document.CurrentSnapshot;
				throw new System.NotSupportedException(targetMethod.Name);
			}
		}

		/// <summary>An action that types text at the end of the view's document.</summary>
		private class AppendAction : EditActionBase {
			private string text;
			private bool recordable;
			public AppendAction(string text, bool recordable = true) { this.text = text; this.recordable = recordable; }
			public override bool CanRecordInMacro { get { return this.recordable; } }
			public override void Execute(IEditorView view) {
				ITextChange change = view.CurrentSnapshot.CreateTextChange(TextChangeTypes.Typing, null);
				change.InsertText(view.CurrentSnapshot.Length, this.text);
				change.Apply();
			}
		}

		/// <summary>
		/// Actions performed while recording (not those paused or that may not be recorded) are played back in order.
		/// </summary>
		[Fact]
		public void RecordsAndPlaysBack() {
			var recording = new MacroRecording();
			recording.Start();
			recording.Record(new AppendAction("a"));
			recording.Record(new AppendAction("!", false));
			recording.Pause();
			recording.Record(new AppendAction("paused"));
			recording.Resume();
			recording.Record(new AppendAction("b"));
			MacroAction macro = recording.Stop();

			var document = new EditorDocument();
			var view = DispatchProxy.Create<IEditorView, ViewProxy>();
			((ViewProxy)(object)view).Document = document;
			macro.Execute(view);
			macro.Execute(view);

			Assert.Equal(MacroRecordingState.Stopped, recording.State);
			Assert.Same(macro, recording.LastMacroAction);
			Assert.Equal("abab", document.CurrentSnapshot.Text);
		}

		/// <summary>
		/// Cancelling discards the recording and keeps the last macro.
		/// </summary>
		[Fact]
		public void CancelKeepsLastMacro() {
			var recording = new MacroRecording();
			recording.Start();
			MacroAction first = recording.Stop();
			recording.Start();
			recording.Cancel();

			Assert.Same(first, recording.LastMacroAction);
			Assert.False(recording.IsRecording);
		}

		/// <summary>
		/// A macro written as XML reads back with its actions and their settings.
		/// </summary>
		[Fact]
		public void MacroPersistsAsXml() {
			var macro = new MacroAction(new IEditAction[] { new TypingAction("ab", false), new DeleteAction(), new TypingAction("c", true) });
			var writer = new StringWriter();
			using (XmlWriter xmlWriter = XmlWriter.Create(writer)) {
				xmlWriter.WriteStartElement("Macro");
				macro.WriteToXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			var read = new MacroAction();
			using (XmlReader xmlReader = XmlReader.Create(new StringReader(writer.ToString()))) {
				xmlReader.MoveToContent();
				read.ReadFromXml(xmlReader);
			}

			Assert.Equal(new[] { typeof(TypingAction), typeof(DeleteAction), typeof(TypingAction) }, read.Actions.Select(a => a.GetType()));
			var typing = (TypingAction)read.Actions[2];
			Assert.Equal("c", typing.Text);
			Assert.True(typing.Overwrite);
		}

	}

}

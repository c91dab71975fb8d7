namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Automation.Peers {
	/// <summary>
	/// Exposes EditorView types to UI Automation.
	/// </summary>
	public class EditorViewAutomationPeer : Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer, Windows.UI.Xaml.Automation.Provider.ITextProvider2, Windows.UI.Xaml.Automation.Provider.ITextProvider, Windows.UI.Xaml.Automation.Provider.IValueProvider {

		public EditorViewAutomationPeer(Windows.UI.Xaml.FrameworkElement owner) : base(owner) { }

		/// <summary>
		/// Lets the view raise focus to automation clients when it gains focus.
		/// </summary>
		internal void NotifyGotFocus() {
			this.SetFocus();
		}

		/// <summary>
		/// Retrieves a text range enclosing the primary document content, typically the main body of text.
		/// </summary>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider DocumentRange {
			get {
				// No text range providers are offered. Every range member returns null or an empty
				// array, and the content is reached through Value.
				return null;
			}
		}

		/// <summary>
		/// Gets the control type for the element that is associated with the <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorView"/>.
		/// </summary>
		/// <returns>
		/// The control type.
		/// </returns>
		protected override Windows.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore() {
			return Windows.UI.Xaml.Automation.Peers.AutomationControlType.Edit;
		}

		/// <summary>
		/// Returns the text range of the caret.
		/// </summary>
		/// <returns>
		/// The caret text range, or <see langword="null"/> if not available.
		/// </returns>
		/// <param name="isActive">When this method returns, contains <see langword="true"/> if the control has keyboard focus; otherwise, <see langword="false"/>.</param>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider GetCaretRange(out bool isActive) {
			IEditorView view = base.Owner as IEditorView;

			// Focus is still reported even though no caret range is given.
			isActive = ((view != null) ? view.HasFocus : false);
			return null;
		}

		/// <summary>
		/// Gets the control pattern that is associated with the specified Pattern enumeration value.
		/// </summary>
		/// <returns>
		/// The object that implements the pattern interface this method is called with, or <see langword="null"/> if the specified control pattern value is not supported by the element.
		/// </returns>
		/// <param name="patternInterface">An element of the enumeration. - Specifies the pattern for which to retrieve the implementation.</param>
		protected override object GetPatternCore(Windows.UI.Xaml.Automation.Peers.PatternInterface patternInterface) {
			// Text and Value are served by this peer. The view is not a child of another text
			// control, so TextChild is left to the base.
			switch (patternInterface) {
				case Windows.UI.Xaml.Automation.Peers.PatternInterface.Text:
				case Windows.UI.Xaml.Automation.Peers.PatternInterface.Value:
					return this;
			}
			return base.GetPatternCore(patternInterface);
		}

		/// <summary>
		/// Returns the collection of disjoint selections in a text-based document. 
		/// </summary>
		/// <returns>
		/// A collection of disjoint text ranges, with one element in the array for each disjoint selection. If there is no selected text, GetSelection returns an empty array.
		/// </returns>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider[] GetSelection() {
			return new Windows.UI.Xaml.Automation.Provider.ITextRangeProvider[0];
		}

		/// <summary>
		/// Returns an array of visible ranges. 
		/// </summary>
		/// <returns>
		/// An array of text ranges that represents the visible text. If no text is visible, the array is empty.
		/// </returns>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider[] GetVisibleRanges() {
			return new Windows.UI.Xaml.Automation.Provider.ITextRangeProvider[0];
		}

		/// <summary>
		/// Gets a value that indicates whether the element is a control element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element is a control element; otherwise, <see langword="false"/>.
		/// </returns>
		protected override bool IsControlElementCore() {
			return true;
		}

		/// <summary>
		/// Gets a value that indicates whether the element that is associated with this <see cref="EditorViewAutomationPeer"/> can receive keyboard focus.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element that is associated with this automation peer can receive keyboard focus; otherwise, <see langword="false"/>.
		/// </returns>
		protected override bool IsKeyboardFocusableCore() {
			return true;
		}

		/// <summary>
		/// Gets a value that indicates whether the value of a control is read-only.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the value is read-only; <see langword="false"/> if it can be modified.
		/// </returns>
		public bool IsReadOnly {
			get {
				IEditorView view = base.Owner as IEditorView;
				if (view == null)
					return false;
				// Screen readers are told the value is read-only when the soft keyboard is off,
				// even if the document can be edited.
				return (view.SyntaxEditor.Document.IsReadOnly || (!view.SyntaxEditor.IsSoftKeyboardEnabled));
			}
		}

		/// <summary>
		/// Given an accessibility annotation element, returns the TextRange it is anchored to.
		/// </summary>
		/// <returns>
		/// A text range that represents a subset of the primary document associated with the edit control. 
		/// </returns>
		/// <param name="annotationElement">An annotation element - The element is one of elements returned by Annotations, if the text provider returns any for this text-based document. The element must support the AnnotationPattern and the TextPattern control patterns.</param>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider RangeFromAnnotation(Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple annotationElement) {
			return null;
		}

		/// <summary>
		/// Given a child object used to display provider content, such as a rich edit control that is displaying a table in a document, the provider should return the text range containing that child object.
		/// </summary>
		/// <returns>
		/// A text range that represents a subset of the primary document associated with the edit control. 
		/// </returns>
		/// <param name="childElement">A child element - The child element must support the text control pattern.</param>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider RangeFromChild(Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple childElement) {
			return null;
		}

		/// <summary>
		/// Returns the degenerate (empty) text range nearest to the specified screen coordinates.
		/// </summary>
		/// <returns>
		/// A text range that represents a subset of the primary document associated with the edit control. 
		/// </returns>
		/// <param name="screenLocation">Screen location.</param>
		public Windows.UI.Xaml.Automation.Provider.ITextRangeProvider RangeFromPoint(Windows.Foundation.Point screenLocation) {
			return null;
		}

		/// <summary>
		/// Sets the text of the editor.
		/// </summary>
		/// <param name="value">The string to set.</param>
		public void SetValue(string value) {
			IEditorView view = base.Owner as IEditorView;
			if (view != null)
				view.SyntaxEditor.Document.SetText(value);
		}

		/// <summary>
		/// Gets a value that identifies whether a control supports disjoint (non-contiguous) text selection.
		/// </summary>
		/// <returns>
		/// One of the values of the SupportedTextSelection enumeration. 
		/// </returns>
		public Windows.UI.Xaml.Automation.SupportedTextSelection SupportedTextSelection {
			get {
				return Windows.UI.Xaml.Automation.SupportedTextSelection.Single;
			}
		}

		/// <summary>
		/// Gets the value of the control.
		/// </summary>
		/// <returns>
		/// Contains the string representation of the value of the control.
		/// </returns>
		public string Value { 
			get {
				IEditorView view = base.Owner as IEditorView;
				if (view == null)
					return string.Empty;
				// This returns the full current snapshot text, so for large documents it can be
				// expensive.
				return view.SyntaxEditor.Document.CurrentSnapshot.Text;
			}
		}
	}
}

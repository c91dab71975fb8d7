using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Provides the base class of a manager that places adornments on one layer of a view.
	/// </summary>
	/// <typeparam name="TView">The type of view.</typeparam>
	public abstract class AdornmentManagerBase<TView> : IAdornmentManager where TView : ITextView {

		private AdornmentLayer adornmentLayer;
		private bool isActive = true;
		private bool isClosed;
		private bool isForLanguage;
		private SyntaxEditor syntaxEditor;
		private TView view;

		/// <summary>
		/// Initializes a new instance of the <see cref="AdornmentManagerBase{TView}"/> class.
		/// </summary>
		/// <param name="view">The view whose adornments are managed.</param>
		/// <param name="layerDefinition">The definition of the layer the adornments go on.</param>
		/// <param name="isForLanguage">Whether the manager belongs to the document's language, so that it closes when the
		/// document or its language changes.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> or <paramref name="layerDefinition"/> is <c>null</c>.</exception>
		protected AdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage) {
			if (view == null)
				throw new ArgumentNullException("view");
			if (layerDefinition == null)
				throw new ArgumentNullException("layerDefinition");

			this.view = view;
			this.isForLanguage = isForLanguage;
			this.adornmentLayer = AdornmentLayer.GetAdornmentLayer(view, layerDefinition);

			// The manager lives as long as its view, or its language
			this.syntaxEditor = view.SyntaxEditor;
			if (this.syntaxEditor != null) {
				this.syntaxEditor.ViewClosed += this.OnSyntaxEditorViewClosed;
				if (isForLanguage) {
					this.syntaxEditor.DocumentChanged += this.OnSyntaxEditorDocumentChanged;
					this.syntaxEditor.DocumentLanguageChanged += this.OnSyntaxEditorDocumentLanguageChanged;
				}
			}
		}

		/// <summary>
		/// Gets the layer the adornments go on.
		/// </summary>
		/// <value>The <see cref="Adornments.AdornmentLayer"/>.</value>
		protected AdornmentLayer AdornmentLayer {
			get { return this.adornmentLayer; }
		}

		/// <summary>
		/// Closes the manager: it stops following its view and <see cref="OnClosed"/> removes its adornments.
		/// </summary>
		protected void Close() {
			if (this.isClosed)
				return;
			this.isClosed = true;

			if (this.syntaxEditor != null) {
				this.syntaxEditor.ViewClosed -= this.OnSyntaxEditorViewClosed;
				if (this.isForLanguage) {
					this.syntaxEditor.DocumentChanged -= this.OnSyntaxEditorDocumentChanged;
					this.syntaxEditor.DocumentLanguageChanged -= this.OnSyntaxEditorDocumentLanguageChanged;
				}
			}

			this.OnClosed();
		}

		/// <summary>
		/// Gets or sets whether the manager is active, that is whether its adornments are shown.
		/// </summary>
		/// <value><c>true</c> if the manager is active; otherwise, <c>false</c>.</value>
		protected bool IsActive {
			get { return this.isActive; }
			set {
				if (this.isActive == value)
					return;
				this.isActive = value;
				this.OnIsActiveChanged();
			}
		}

		/// <summary>
		/// Called when the manager is closed, to release its adornments and handlers.
		/// </summary>
		protected virtual void OnClosed() {}

		/// <summary>
		/// Called when <see cref="IsActive"/> changes.
		/// </summary>
		protected virtual void OnIsActiveChanged() {}

		/// <summary>
		/// Closes a language's manager when the editor's document changes.
		/// </summary>
		private void OnSyntaxEditorDocumentChanged(object sender, EditorDocumentChangedEventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Closes a language's manager when the document's language changes.
		/// </summary>
		private void OnSyntaxEditorDocumentLanguageChanged(object sender, EditorDocumentLanguageChangedEventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Closes the manager when its view closes.
		/// </summary>
		private void OnSyntaxEditorViewClosed(object sender, TextViewEventArgs e) {
			if ((e != null) && ((object)e.View == (object)this.view))
				this.Close();
		}

		/// <summary>
		/// Gets the view whose adornments are managed.
		/// </summary>
		/// <value>The view.</value>
		protected TView View {
			get { return this.view; }
		}

	}

}

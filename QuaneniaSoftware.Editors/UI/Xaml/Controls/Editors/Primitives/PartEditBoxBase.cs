namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	public abstract partial class PartEditBoxBase<T> {

		/// <summary>
		/// Commits the current text to the <see cref="Value"/> and returns a value indicating whether the text was committed.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the text converted to a valid value that was committed; otherwise, <c>false</c>, and the text reverts to the current <see cref="Value"/>.
		/// </returns>
		internal bool Commit() {
			if (this.UpdateValueFromText())
				return true;

			this.UpdateIntermediateValueAndTextFromValue();
			return false;
		}

	}
}

using System;
using System.Collections.Generic;
using System.Windows.Input;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Provides a text box for editing values of type <see cref="Guid"/>, with a command that makes a new one.
	/// </summary>
	public class GuidEditBox : PartEditBoxBase<Guid?> {

		/// <summary>
		/// Identifies the <see cref="NewGuidCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NewGuidCommandProperty = DependencyProperty.Register(
			"NewGuidCommand",
			typeof(ICommand),
			typeof(GuidEditBox),
			new PropertyMetadata(null));

		#region Events

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>GuidEditBox</c> class.
		/// </summary>
		public GuidEditBox() {
			this.DefaultStyleKey = typeof(GuidEditBox);
			this.NewGuidCommand = new DelegateCommand<object>(p => {
				if (!this.IsReadOnly)
					this.Value = GuidHelper.CreateNewGuid();
			});
		}

		/// <summary>
		/// Converts the specified <see cref="Guid"/> value to a <see cref="String"/>.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// A <see cref="String"/> that represents the specified <see cref="Guid"/> value.
		/// </returns>
		protected override string ConvertToString(Guid? valueToConvert) {
			return GuidHelper.ConvertToString(valueToConvert) ?? string.Empty;
		}

		/// <summary>
		/// Creates the <see cref="IncrementalChangeRequest{T}"/> instance to use for incremental changes.
		/// </summary>
		/// <param name="kind">The incremental change direction.</param>
		/// <returns>The new <see cref="IncrementalChangeRequest{T}"/> instance.</returns>
		protected override IncrementalChangeRequest<Guid?> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			IncrementalChangeRequest<Guid?> request = new IncrementalChangeRequest<Guid?>();

			// With no intermediate value, an empty box receives an empty GUID instead of a step.
			request.Kind = (this.IntermediateValue != null ? kind : IncrementalChangeRequestKind.ChangeAll);
			request.Value = this.IntermediateValue ?? Guid.Empty;
			return request;
		}

		/// <summary>
		/// Gets a collection of parts based on the properties of the edit box.
		/// </summary>
		/// <returns>
		/// The collection of parts.
		/// </returns>
		protected override IList<IPart> GenerateParts() {
			return GuidHelper.GenerateParts();
		}

		/// <summary>
		/// Determines if the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(Guid? value) {
			// A null value is valid only when IsNullAllowed is true.
			return (value != null) || (this.IsNullAllowed);
		}

		/// <summary>
		/// Gets the command that sets the value to a new <see cref="Guid"/>.
		/// </summary>
		public ICommand NewGuidCommand {
			get { return (ICommand)this.GetValue(GuidEditBox.NewGuidCommandProperty); }
			private set { this.SetValue(GuidEditBox.NewGuidCommandProperty, value); }
		}

		/// <summary>
		/// Raises the <see cref="ValueChanged"/> event.
		/// </summary>
		protected override void RaiseValueChangedEvent() {
			EventHandler handler = this.ValueChanged;
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Resets the value.
		/// </summary>
		protected override void ResetValue() {
			this.UpdateIntermediateValueAndTextFromValue();
			if (this.IsNullAllowed) this.Value = null;
			else this.Value = Guid.Empty;
		}

		/// <summary>
		/// Attempts to convert the specified string to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The <see cref="Guid"/> value resulting from the conversion.</param>
		/// <returns>
		/// <c>true</c> if the text conversion succeeds; otherwise, <c>false</c>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out Guid? value) {
			return ((GuidHelper.TryConvertFromString(textToConvert, out value)) && ((value != null) || (this.IsNullAllowed)));
		}
	}
}

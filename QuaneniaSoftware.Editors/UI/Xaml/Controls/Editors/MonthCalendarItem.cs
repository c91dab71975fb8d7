using System;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents one cell of a <see cref="MonthCalendar"/>: a day, month, year or decade, which runs its command when tapped.
	/// </summary>
	[TemplateVisualState(GroupName = "CommonStates", Name = "Normal")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "PointerOver")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Pressed")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Disabled")]
	[TemplateVisualState(GroupName = "SelectionStates", Name = "Unselected")]
	[TemplateVisualState(GroupName = "SelectionStates", Name = "Selected")]
	[TemplateVisualState(GroupName = "TodayStates", Name = "NotToday")]
	[TemplateVisualState(GroupName = "TodayStates", Name = "Today")]
	[TemplateVisualState(GroupName = "ActiveStates", Name = "Active")]
	[TemplateVisualState(GroupName = "ActiveStates", Name = "Inactive")]
	public class MonthCalendarItem : ContentControl {

		/// <summary>
		/// Identifies the <see cref="Command"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(MonthCalendarItem), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="CommandParameter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(MonthCalendarItem), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ContainsToday"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContainsTodayProperty = DependencyProperty.Register("ContainsToday", typeof(bool), typeof(MonthCalendarItem), new PropertyMetadata(false, OnStatePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Date"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(DateTime), typeof(MonthCalendarItem), new PropertyMetadata(DateTime.MinValue));

		/// <summary>
		/// Identifies the <see cref="IsInactive"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsInactiveProperty = DependencyProperty.Register("IsInactive", typeof(bool), typeof(MonthCalendarItem), new PropertyMetadata(false, OnStatePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(MonthCalendarItem), new PropertyMetadata(false, OnStatePropertyValueChanged));

		private bool isPointerOver;
		private bool isPressed;

		/// <summary>
		/// Initializes a new instance of the <c>MonthCalendarItem</c> class.
		/// </summary>
		public MonthCalendarItem() {
			this.DefaultStyleKey = typeof(MonthCalendarItem);
			this.IsEnabledChanged += (sender, e) => this.UpdateVisualState(true);
		}

		private static void OnStatePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((MonthCalendarItem)sender).UpdateVisualState(true);
		}

		/// <summary>
		/// Runs the command with its parameter, when it can run.
		/// </summary>
		private void ExecuteCommand() {
			var command = this.Command;
			if ((command != null) && (command.CanExecute(this.CommandParameter)))
				command.Execute(this.CommandParameter);
		}

		/// <summary>
		/// Applies the template and goes to the current visual states.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// Runs the command on Enter or Space.
		/// </summary>
		protected override void OnKeyDown(KeyRoutedEventArgs e) {
			base.OnKeyDown(e);
			if ((!e.Handled) && ((e.Key == Windows.System.VirtualKey.Enter) || (e.Key == Windows.System.VirtualKey.Space))) {
				e.Handled = true;
				this.ExecuteCommand();
			}
		}

		/// <summary>
		/// Shows the pointer-over state.
		/// </summary>
		protected override void OnPointerEntered(PointerRoutedEventArgs e) {
			base.OnPointerEntered(e);
			this.isPointerOver = true;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Leaves the pointer-over and pressed states.
		/// </summary>
		protected override void OnPointerExited(PointerRoutedEventArgs e) {
			base.OnPointerExited(e);
			this.isPointerOver = false;
			this.isPressed = false;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Shows the pressed state.
		/// </summary>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			this.isPressed = true;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Leaves the pressed state.
		/// </summary>
		protected override void OnPointerReleased(PointerRoutedEventArgs e) {
			base.OnPointerReleased(e);
			this.isPressed = false;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Runs the command when the item is tapped.
		/// </summary>
		protected override void OnTapped(TappedRoutedEventArgs e) {
			base.OnTapped(e);
			if (!e.Handled) {
				e.Handled = true;
				this.ExecuteCommand();
			}
		}

		/// <summary>
		/// Goes to the visual states of the item's condition.
		/// </summary>
		/// <param name="useTransitions">Whether to use transitions.</param>
		private void UpdateVisualState(bool useTransitions) {
			string commonState = (!this.IsEnabled ? "Disabled" : (this.isPressed ? "Pressed" : (this.isPointerOver ? "PointerOver" : "Normal")));
			VisualStateManager.GoToState(this, commonState, useTransitions);
			VisualStateManager.GoToState(this, this.IsSelected ? "Selected" : "Unselected", useTransitions);
			VisualStateManager.GoToState(this, this.ContainsToday ? "Today" : "NotToday", useTransitions);
			VisualStateManager.GoToState(this, this.IsInactive ? "Inactive" : "Active", useTransitions);
		}

		/// <summary>
		/// Gets or sets the command run when the item is tapped.
		/// </summary>
		public ICommand Command {
			get { return (ICommand)this.GetValue(MonthCalendarItem.CommandProperty); }
			set { this.SetValue(MonthCalendarItem.CommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the parameter of <see cref="Command"/>.
		/// </summary>
		public object CommandParameter {
			get { return this.GetValue(MonthCalendarItem.CommandParameterProperty); }
			set { this.SetValue(MonthCalendarItem.CommandParameterProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the item's day, month, year or decade contains today.
		/// </summary>
		public bool ContainsToday {
			get { return (bool)this.GetValue(MonthCalendarItem.ContainsTodayProperty); }
			set { this.SetValue(MonthCalendarItem.ContainsTodayProperty, value); }
		}

		/// <summary>
		/// Gets or sets the first date of the item's day, month, year or decade.
		/// </summary>
		public DateTime Date {
			get { return (DateTime)this.GetValue(MonthCalendarItem.DateProperty); }
			set { this.SetValue(MonthCalendarItem.DateProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the item lies outside the period shown (such as a day of the next month).
		/// </summary>
		public bool IsInactive {
			get { return (bool)this.GetValue(MonthCalendarItem.IsInactiveProperty); }
			set { this.SetValue(MonthCalendarItem.IsInactiveProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the item contains the selected date.
		/// </summary>
		public bool IsSelected {
			get { return (bool)this.GetValue(MonthCalendarItem.IsSelectedProperty); }
			set { this.SetValue(MonthCalendarItem.IsSelectedProperty, value); }
		}
	}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a calendar that shows the days of a month, the months of a year, the years of a decade or the decades of a century,
	/// and selects a date.
	/// </summary>
	/// <remarks>
	/// The template's items control (<c>PART_ItemsControl</c>) receives one <see cref="MonthCalendarItem"/> per cell of <see cref="ActiveViewMode"/>,
	/// laid out and shown by that mode's items panel and item template; <c>PART_DayNameItemsControl</c> shows the names of the days of the week
	/// in the month view. Tapping a day selects it; tapping a month, year or decade zooms into it.
	/// </remarks>
	[TemplatePart(Name = MonthCalendar.ItemsControlPartName, Type = typeof(ItemsControl))]
	[TemplatePart(Name = MonthCalendar.DayNameItemsControlPartName, Type = typeof(ItemsControl))]
	public class MonthCalendar : Control {

		#region Dependency properties

		/// <summary>
		/// Identifies the <see cref="ActiveDate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActiveDateProperty = DependencyProperty.Register("ActiveDate", typeof(DateTime), typeof(MonthCalendar), new PropertyMetadata(DateTime.Today, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ActiveViewMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActiveViewModeProperty = DependencyProperty.Register("ActiveViewMode", typeof(MonthCalendarViewMode), typeof(MonthCalendar), new PropertyMetadata(MonthCalendarViewMode.Month, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="CanRetainTime"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanRetainTimeProperty = DependencyProperty.Register("CanRetainTime", typeof(bool), typeof(MonthCalendar), new PropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="DayItemsPanelTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayItemsPanelTemplateProperty = DependencyProperty.Register("DayItemsPanelTemplate", typeof(ItemsPanelTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DayItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayItemTemplateProperty = DependencyProperty.Register("DayItemTemplate", typeof(DataTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DayNameItemContainerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayNameItemContainerStyleProperty = DependencyProperty.Register("DayNameItemContainerStyle", typeof(Style), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DayNameItemsPanelTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayNameItemsPanelTemplateProperty = DependencyProperty.Register("DayNameItemsPanelTemplate", typeof(ItemsPanelTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DayNameItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayNameItemTemplateProperty = DependencyProperty.Register("DayNameItemTemplate", typeof(DataTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DayOfWeekFormatPattern"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DayOfWeekFormatPatternProperty = DependencyProperty.Register("DayOfWeekFormatPattern", typeof(DayOfWeekFormatPattern), typeof(MonthCalendar), new PropertyMetadata(DayOfWeekFormatPattern.Shortest, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DecadeItemsPanelTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DecadeItemsPanelTemplateProperty = DependencyProperty.Register("DecadeItemsPanelTemplate", typeof(ItemsPanelTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="DecadeItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DecadeItemTemplateProperty = DependencyProperty.Register("DecadeItemTemplate", typeof(DataTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="GoToNextViewCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GoToNextViewCommandProperty = DependencyProperty.Register("GoToNextViewCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="GoToPreviousViewCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GoToPreviousViewCommandProperty = DependencyProperty.Register("GoToPreviousViewCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(DateTime), typeof(MonthCalendar), new PropertyMetadata(DateTimeHelper.DefaultMaxDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(DateTime), typeof(MonthCalendar), new PropertyMetadata(DateTimeHelper.DefaultMinDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MonthItemsPanelTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MonthItemsPanelTemplateProperty = DependencyProperty.Register("MonthItemsPanelTemplate", typeof(ItemsPanelTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MonthItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MonthItemTemplateProperty = DependencyProperty.Register("MonthItemTemplate", typeof(DataTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="NavigationButtonStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NavigationButtonStyleProperty = DependencyProperty.Register("NavigationButtonStyle", typeof(Style), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SelectDateCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectDateCommandProperty = DependencyProperty.Register("SelectDateCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SelectedDate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime?), typeof(MonthCalendar), new PropertyMetadata(null, OnSelectedDatePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SelectTodayCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectTodayCommandProperty = DependencyProperty.Register("SelectTodayCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="TitleButtonStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleButtonStyleProperty = DependencyProperty.Register("TitleButtonStyle", typeof(Style), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="YearItemsPanelTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YearItemsPanelTemplateProperty = DependencyProperty.Register("YearItemsPanelTemplate", typeof(ItemsPanelTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="YearItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YearItemTemplateProperty = DependencyProperty.Register("YearItemTemplate", typeof(DataTemplate), typeof(MonthCalendar), new PropertyMetadata(null, OnViewPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ZoomInCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomInCommandProperty = DependencyProperty.Register("ZoomInCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ZoomOutCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomOutCommandProperty = DependencyProperty.Register("ZoomOutCommand", typeof(ICommand), typeof(MonthCalendar), new PropertyMetadata(null));

		#endregion

		private const string DayNameItemsControlPartName = "PART_DayNameItemsControl";
		private const string ItemsControlPartName = "PART_ItemsControl";

		private ItemsControl dayNameItemsControl;
		private ItemsControl itemsControl;

		/// <summary>
		/// Occurs when the selected date has changed.
		/// </summary>
		public event EventHandler SelectedDateChanged;

		/// <summary>
		/// Initializes a new instance of the <c>MonthCalendar</c> class.
		/// </summary>
		public MonthCalendar() {
			this.DefaultStyleKey = typeof(MonthCalendar);
			this.GoToNextViewCommand = new DelegateCommand<object>(p => this.GoToView(1));
			this.GoToPreviousViewCommand = new DelegateCommand<object>(p => this.GoToView(-1));
			this.SelectDateCommand = new DelegateCommand<object>(p => {
				if (p is DateTime)
					this.SelectDate((DateTime)p);
			});
			this.SelectTodayCommand = new DelegateCommand<object>(p => {
				this.ActiveViewMode = MonthCalendarViewMode.Month;
				this.SelectDate(DateTime.Today);
			});
			this.ZoomInCommand = new DelegateCommand<object>(p => {
				if (this.ActiveViewMode != MonthCalendarViewMode.Month) {
					if (p is DateTime)
						this.ActiveDate = DateTimeHelper.Range((DateTime)p, this.Minimum, this.Maximum);
					this.ActiveViewMode = this.ActiveViewMode - 1;
				}
			});
			this.ZoomOutCommand = new DelegateCommand<object>(p => {
				if (this.ActiveViewMode != MonthCalendarViewMode.Century)
					this.ActiveViewMode = this.ActiveViewMode + 1;
			});
			this.UpdateTitle();
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var calendar = (MonthCalendar)sender;
			if ((calendar.SelectedDate != null) && (!DateTimeHelper.IsDateInRange(calendar.SelectedDate.Value, calendar.Minimum, calendar.Maximum)))
				calendar.SelectedDate = DateTimeHelper.Range(calendar.SelectedDate.Value, calendar.Minimum, calendar.Maximum);
			calendar.UpdateItems();
		}

		private static void OnSelectedDatePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var calendar = (MonthCalendar)sender;
			if (calendar.SelectedDate != null)
				calendar.ActiveDate = calendar.SelectedDate.Value.Date;
			calendar.UpdateItems();

			EventHandler handler = calendar.SelectedDateChanged;
			if (handler != null)
				handler(calendar, EventArgs.Empty);
		}

		private static void OnViewPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var calendar = (MonthCalendar)sender;
			calendar.UpdateTitle();
			calendar.UpdateItems();
		}

		/// <summary>
		/// Returns the first dates of the cells a view mode shows around a date: the 42 days of the six weeks that hold its month,
		/// the 12 months of its year, the 12 years around its decade, or the 12 decades around its century.
		/// </summary>
		/// <param name="viewMode">The view mode.</param>
		/// <param name="activeDate">The date whose period is shown.</param>
		/// <param name="firstDayOfWeek">The first day of the week.</param>
		/// <returns>The first date of each cell, in order.</returns>
		internal static IList<DateTime> GetItemDates(MonthCalendarViewMode viewMode, DateTime activeDate, DayOfWeek firstDayOfWeek) {
			var dates = new List<DateTime>();
			switch (viewMode) {
				case MonthCalendarViewMode.Month: {
					DateTime first = DateTimeHelper.GetFirstDateTimeInMonth(activeDate);
					int slot = DateTimeHelper.GetDayOfWeekSlotIndex(first, firstDayOfWeek);
					for (int index = 0; index < 42; index++) {
						// Days before 1 January of year 1 or after the last day of year 9999 are left out.
						long ticks = first.Ticks + (index - slot) * TimeSpan.TicksPerDay;
						if ((ticks >= DateTime.MinValue.Ticks) && (ticks <= DateTime.MaxValue.Ticks))
							dates.Add(new DateTime(ticks));
					}
					break;
				}
				case MonthCalendarViewMode.Year:
					for (int month = 1; month <= 12; month++)
						dates.Add(new DateTime(activeDate.Year, month, 1));
					break;
				case MonthCalendarViewMode.Decade: {
					int start = activeDate.Year / 10 * 10;
					for (int year = start - 1; year <= start + 10; year++) {
						if ((year >= 1) && (year <= 9999))
							dates.Add(new DateTime(year, 1, 1));
					}
					break;
				}
				case MonthCalendarViewMode.Century: {
					int start = activeDate.Year / 100 * 100;
					for (int year = start - 10; year <= start + 100; year += 10) {
						if ((year >= 0) && (year <= 9990))
							dates.Add(new DateTime(Math.Max(1, year), 1, 1));
					}
					break;
				}
			}
			return dates;
		}

		/// <summary>
		/// Returns the names of the days of the week, from the first day of the week, in a format pattern.
		/// </summary>
		/// <param name="pattern">The format pattern.</param>
		/// <param name="format">The culture's date and time format.</param>
		/// <returns>The seven names.</returns>
		internal static IList<string> GetDayNames(DayOfWeekFormatPattern pattern, DateTimeFormatInfo format) {
			var names = new List<string>();
			for (int index = 0; index < 7; index++) {
				int day = ((int)format.FirstDayOfWeek + index) % 7;
				string name;
				switch (pattern) {
					case DayOfWeekFormatPattern.SingleLetter:
						name = format.DayNames[day].Substring(0, 1);
						break;
					case DayOfWeekFormatPattern.ShortestUppercase:
						name = format.ShortestDayNames[day].ToUpper(CultureInfo.CurrentCulture);
						break;
					case DayOfWeekFormatPattern.Abbreviated:
						name = format.AbbreviatedDayNames[day];
						break;
					case DayOfWeekFormatPattern.AbbreviatedUppercase:
						name = format.AbbreviatedDayNames[day].ToUpper(CultureInfo.CurrentCulture);
						break;
					case DayOfWeekFormatPattern.Full:
						name = format.DayNames[day];
						break;
					default:
						name = format.ShortestDayNames[day];
						break;
				}
				names.Add(name);
			}
			return names;
		}

		/// <summary>
		/// Returns the text of a cell: the day of the month, the abbreviated month, the year or the decade.
		/// </summary>
		/// <param name="viewMode">The view mode that shows the cell.</param>
		/// <param name="date">The first date of the cell.</param>
		/// <param name="culture">The culture.</param>
		/// <returns>The text.</returns>
		internal static string GetItemText(MonthCalendarViewMode viewMode, DateTime date, CultureInfo culture) {
			switch (viewMode) {
				case MonthCalendarViewMode.Year:
					return culture.DateTimeFormat.GetAbbreviatedMonthName(date.Month);
				case MonthCalendarViewMode.Decade:
					return date.Year.ToString(culture);
				case MonthCalendarViewMode.Century:
					return DateTimeHelper.GetDecadeString(date, true);
				default:
					return date.Day.ToString(culture);
			}
		}

		/// <summary>
		/// Returns the title of a view mode's period around a date.
		/// </summary>
		/// <param name="viewMode">The view mode.</param>
		/// <param name="activeDate">The date whose period is shown.</param>
		/// <param name="culture">The culture.</param>
		/// <returns>The month and year, the year, the decade or the century.</returns>
		internal static string GetTitle(MonthCalendarViewMode viewMode, DateTime activeDate, CultureInfo culture) {
			switch (viewMode) {
				case MonthCalendarViewMode.Year:
					return activeDate.ToString("yyyy", culture);
				case MonthCalendarViewMode.Decade:
					return DateTimeHelper.GetDecadeString(activeDate, false);
				case MonthCalendarViewMode.Century:
					return DateTimeHelper.GetCenturyString(activeDate);
				default:
					return activeDate.ToString(culture.DateTimeFormat.YearMonthPattern, culture);
			}
		}

		/// <summary>
		/// Moves the active date a period of the view mode forward or back, within the range.
		/// </summary>
		/// <param name="direction">1 to go forward, -1 to go back.</param>
		private void GoToView(int direction) {
			DateTime date = this.ActiveDate;
			try {
				switch (this.ActiveViewMode) {
					case MonthCalendarViewMode.Month:
						date = DateTimeHelper.GetFirstDateTimeInMonth(date).AddMonths(direction);
						break;
					case MonthCalendarViewMode.Year:
						date = date.AddYears(direction);
						break;
					case MonthCalendarViewMode.Decade:
						date = date.AddYears(10 * direction);
						break;
					case MonthCalendarViewMode.Century:
						date = date.AddYears(100 * direction);
						break;
				}
			}
			catch (ArgumentOutOfRangeException) {
				return;
			}
			if (DateTimeHelper.IsDateInViewModeRange(this.ActiveViewMode, date, this.Minimum, this.Maximum))
				this.ActiveDate = DateTimeHelper.Range(date, this.Minimum, this.Maximum);
		}

		/// <summary>
		/// Applies the template and fills its items controls.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.itemsControl = this.GetTemplateChild(ItemsControlPartName) as ItemsControl;
			this.dayNameItemsControl = this.GetTemplateChild(DayNameItemsControlPartName) as ItemsControl;
			this.UpdateItems();
		}

		/// <summary>
		/// Selects a date, keeping the time of day of the selected date when <see cref="CanRetainTime"/> is set.
		/// </summary>
		/// <param name="date">The date.</param>
		private void SelectDate(DateTime date) {
			if (!DateTimeHelper.IsDateInRange(date, this.Minimum, this.Maximum))
				return;
			if ((this.CanRetainTime) && (this.SelectedDate != null))
				this.SelectedDate = date.Date + this.SelectedDate.Value.TimeOfDay;
			else
				this.SelectedDate = date.Date;
		}

		/// <summary>
		/// Makes the cells of the active view mode and the day names.
		/// </summary>
		private void UpdateItems() {
			var culture = CultureInfo.CurrentCulture;
			var viewMode = this.ActiveViewMode;

			if (this.dayNameItemsControl != null) {
				this.dayNameItemsControl.Visibility = (viewMode == MonthCalendarViewMode.Month ? Visibility.Visible : Visibility.Collapsed);
				if (this.DayNameItemsPanelTemplate != null)
					this.dayNameItemsControl.ItemsPanel = this.DayNameItemsPanelTemplate;
				this.dayNameItemsControl.ItemTemplate = this.DayNameItemTemplate;
				this.dayNameItemsControl.ItemContainerStyle = this.DayNameItemContainerStyle;
				this.dayNameItemsControl.ItemsSource = GetDayNames(this.DayOfWeekFormatPattern, culture.DateTimeFormat);
			}

			if (this.itemsControl == null)
				return;

			ItemsPanelTemplate itemsPanel;
			DataTemplate itemTemplate;
			ICommand command;
			switch (viewMode) {
				case MonthCalendarViewMode.Year:
					itemsPanel = this.MonthItemsPanelTemplate;
					itemTemplate = this.MonthItemTemplate;
					command = this.ZoomInCommand;
					break;
				case MonthCalendarViewMode.Decade:
					itemsPanel = this.YearItemsPanelTemplate;
					itemTemplate = this.YearItemTemplate;
					command = this.ZoomInCommand;
					break;
				case MonthCalendarViewMode.Century:
					itemsPanel = this.DecadeItemsPanelTemplate;
					itemTemplate = this.DecadeItemTemplate;
					command = this.ZoomInCommand;
					break;
				default:
					itemsPanel = this.DayItemsPanelTemplate;
					itemTemplate = this.DayItemTemplate;
					command = this.SelectDateCommand;
					break;
			}
			if (itemsPanel != null)
				this.itemsControl.ItemsPanel = itemsPanel;

			// A cell's unit is the view mode below the one shown: a day in the month view, a month in the year view, and so on.
			var today = DateTime.Today;
			var selectedDate = this.SelectedDate;
			var activeDate = this.ActiveDate;
			this.itemsControl.Items.Clear();
			foreach (var date in GetItemDates(viewMode, activeDate, culture.DateTimeFormat.FirstDayOfWeek)) {
				MonthCalendarViewMode cellMode = (viewMode == MonthCalendarViewMode.Month ? viewMode : viewMode - 1);
				bool containsToday = (viewMode == MonthCalendarViewMode.Month ? date == today : DateTimeHelper.IsDateInRange(today, date, DateTimeHelper.GetMaximumForViewMode(cellMode, date)));
				bool isSelected = (selectedDate != null) && (viewMode == MonthCalendarViewMode.Month ? date == selectedDate.Value.Date :
					DateTimeHelper.IsDateInRange(selectedDate.Value.Date, date, DateTimeHelper.GetMaximumForViewMode(cellMode, date)));
				bool isInactive = (viewMode == MonthCalendarViewMode.Month ? !DateTimeHelper.IsDateInMonth(date, activeDate) :
					!DateTimeHelper.IsDateInRange(date, DateTimeHelper.GetMinimumForViewMode(viewMode, activeDate), DateTimeHelper.GetMaximumForViewMode(viewMode, activeDate)));

				this.itemsControl.Items.Add(new MonthCalendarItem() {
					Date = date,
					Content = GetItemText(viewMode, date, culture),
					ContentTemplate = itemTemplate,
					Command = command,
					CommandParameter = date,
					ContainsToday = containsToday,
					IsSelected = isSelected,
					IsInactive = isInactive,
					IsEnabled = (viewMode == MonthCalendarViewMode.Month ? DateTimeHelper.IsDateInRange(date, this.Minimum, this.Maximum) :
						DateTimeHelper.IsDateInViewModeRange(cellMode, date, this.Minimum, this.Maximum))
				});
			}
		}

		/// <summary>
		/// Updates the title to the active period.
		/// </summary>
		private void UpdateTitle() {
			this.Title = GetTitle(this.ActiveViewMode, this.ActiveDate, CultureInfo.CurrentCulture);
		}

		#region Properties

		/// <summary>
		/// Gets or sets the date whose period (month, year, decade or century) is shown.
		/// </summary>
		public DateTime ActiveDate {
			get { return (DateTime)this.GetValue(MonthCalendar.ActiveDateProperty); }
			set { this.SetValue(MonthCalendar.ActiveDateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the view mode: the days of a month, the months of a year, the years of a decade or the decades of a century.
		/// </summary>
		public MonthCalendarViewMode ActiveViewMode {
			get { return (MonthCalendarViewMode)this.GetValue(MonthCalendar.ActiveViewModeProperty); }
			set { this.SetValue(MonthCalendar.ActiveViewModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether selecting a date keeps the time of day of the selected date.
		/// </summary>
		public bool CanRetainTime {
			get { return (bool)this.GetValue(MonthCalendar.CanRetainTimeProperty); }
			set { this.SetValue(MonthCalendar.CanRetainTimeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the panel template of the days.
		/// </summary>
		public ItemsPanelTemplate DayItemsPanelTemplate {
			get { return (ItemsPanelTemplate)this.GetValue(MonthCalendar.DayItemsPanelTemplateProperty); }
			set { this.SetValue(MonthCalendar.DayItemsPanelTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of a day; its data is the day's text.
		/// </summary>
		public DataTemplate DayItemTemplate {
			get { return (DataTemplate)this.GetValue(MonthCalendar.DayItemTemplateProperty); }
			set { this.SetValue(MonthCalendar.DayItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the container style of a day name.
		/// </summary>
		public Style DayNameItemContainerStyle {
			get { return (Style)this.GetValue(MonthCalendar.DayNameItemContainerStyleProperty); }
			set { this.SetValue(MonthCalendar.DayNameItemContainerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the panel template of the day names.
		/// </summary>
		public ItemsPanelTemplate DayNameItemsPanelTemplate {
			get { return (ItemsPanelTemplate)this.GetValue(MonthCalendar.DayNameItemsPanelTemplateProperty); }
			set { this.SetValue(MonthCalendar.DayNameItemsPanelTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of a day name; its data is the name.
		/// </summary>
		public DataTemplate DayNameItemTemplate {
			get { return (DataTemplate)this.GetValue(MonthCalendar.DayNameItemTemplateProperty); }
			set { this.SetValue(MonthCalendar.DayNameItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the names of the days of the week are written.
		/// </summary>
		/// <value>The pattern. The default is <see cref="QuaneniaSoftware.UI.Xaml.DayOfWeekFormatPattern.Shortest"/>.</value>
		public DayOfWeekFormatPattern DayOfWeekFormatPattern {
			get { return (DayOfWeekFormatPattern)this.GetValue(MonthCalendar.DayOfWeekFormatPatternProperty); }
			set { this.SetValue(MonthCalendar.DayOfWeekFormatPatternProperty, value); }
		}

		/// <summary>
		/// Gets or sets the panel template of the decades.
		/// </summary>
		public ItemsPanelTemplate DecadeItemsPanelTemplate {
			get { return (ItemsPanelTemplate)this.GetValue(MonthCalendar.DecadeItemsPanelTemplateProperty); }
			set { this.SetValue(MonthCalendar.DecadeItemsPanelTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of a decade; its data is the decade's text.
		/// </summary>
		public DataTemplate DecadeItemTemplate {
			get { return (DataTemplate)this.GetValue(MonthCalendar.DecadeItemTemplateProperty); }
			set { this.SetValue(MonthCalendar.DecadeItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets the command that shows the next period.
		/// </summary>
		public ICommand GoToNextViewCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.GoToNextViewCommandProperty); }
			private set { this.SetValue(MonthCalendar.GoToNextViewCommandProperty, value); }
		}

		/// <summary>
		/// Gets the command that shows the previous period.
		/// </summary>
		public ICommand GoToPreviousViewCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.GoToPreviousViewCommandProperty); }
			private set { this.SetValue(MonthCalendar.GoToPreviousViewCommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the latest date that may be selected.
		/// </summary>
		public DateTime Maximum {
			get { return (DateTime)this.GetValue(MonthCalendar.MaximumProperty); }
			set { this.SetValue(MonthCalendar.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the earliest date that may be selected.
		/// </summary>
		public DateTime Minimum {
			get { return (DateTime)this.GetValue(MonthCalendar.MinimumProperty); }
			set { this.SetValue(MonthCalendar.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the panel template of the months.
		/// </summary>
		public ItemsPanelTemplate MonthItemsPanelTemplate {
			get { return (ItemsPanelTemplate)this.GetValue(MonthCalendar.MonthItemsPanelTemplateProperty); }
			set { this.SetValue(MonthCalendar.MonthItemsPanelTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of a month; its data is the month's text.
		/// </summary>
		public DataTemplate MonthItemTemplate {
			get { return (DataTemplate)this.GetValue(MonthCalendar.MonthItemTemplateProperty); }
			set { this.SetValue(MonthCalendar.MonthItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the previous and next buttons.
		/// </summary>
		public Style NavigationButtonStyle {
			get { return (Style)this.GetValue(MonthCalendar.NavigationButtonStyleProperty); }
			set { this.SetValue(MonthCalendar.NavigationButtonStyleProperty, value); }
		}

		/// <summary>
		/// Gets the command that selects the date given as its parameter.
		/// </summary>
		public ICommand SelectDateCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.SelectDateCommandProperty); }
			private set { this.SetValue(MonthCalendar.SelectDateCommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selected date, or <c>null</c> when none is selected.
		/// </summary>
		public DateTime? SelectedDate {
			get { return (DateTime?)this.GetValue(MonthCalendar.SelectedDateProperty); }
			set { this.SetValue(MonthCalendar.SelectedDateProperty, value); }
		}

		/// <summary>
		/// Gets the command that shows the current month and selects today.
		/// </summary>
		public ICommand SelectTodayCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.SelectTodayCommandProperty); }
			private set { this.SetValue(MonthCalendar.SelectTodayCommandProperty, value); }
		}

		/// <summary>
		/// Gets the title of the period shown.
		/// </summary>
		public string Title {
			get { return (string)this.GetValue(MonthCalendar.TitleProperty); }
			private set { this.SetValue(MonthCalendar.TitleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the title button, which zooms out.
		/// </summary>
		public Style TitleButtonStyle {
			get { return (Style)this.GetValue(MonthCalendar.TitleButtonStyleProperty); }
			set { this.SetValue(MonthCalendar.TitleButtonStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the panel template of the years.
		/// </summary>
		public ItemsPanelTemplate YearItemsPanelTemplate {
			get { return (ItemsPanelTemplate)this.GetValue(MonthCalendar.YearItemsPanelTemplateProperty); }
			set { this.SetValue(MonthCalendar.YearItemsPanelTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of a year; its data is the year's text.
		/// </summary>
		public DataTemplate YearItemTemplate {
			get { return (DataTemplate)this.GetValue(MonthCalendar.YearItemTemplateProperty); }
			set { this.SetValue(MonthCalendar.YearItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets the command that shows the period given as its parameter in the next finer view mode.
		/// </summary>
		public ICommand ZoomInCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.ZoomInCommandProperty); }
			private set { this.SetValue(MonthCalendar.ZoomInCommandProperty, value); }
		}

		/// <summary>
		/// Gets the command that shows the next coarser view mode.
		/// </summary>
		public ICommand ZoomOutCommand {
			get { return (ICommand)this.GetValue(MonthCalendar.ZoomOutCommandProperty); }
			private set { this.SetValue(MonthCalendar.ZoomOutCommandProperty, value); }
		}

		#endregion
	}
}

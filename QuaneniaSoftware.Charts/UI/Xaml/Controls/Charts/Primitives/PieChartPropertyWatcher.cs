/*
 * Relays changes to a PieChart's BorderBrush, BorderThickness and Foreground to a single callback.
 * It binds three dependency properties of its own to the chart's properties of the same names, and
 * the change handler of each one invokes the stored action.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    internal class PieChartPropertyWatcher : FrameworkElement
    {
        public static readonly DependencyProperty BorderBrushProperty =
            DependencyProperty.Register("BorderBrush", typeof (Brush), typeof (PieChartPropertyWatcher),
                new PropertyMetadata(null, OnPropertyChanged));

        public static readonly DependencyProperty BorderThicknessProperty =
            DependencyProperty.Register("BorderThickness", typeof (Thickness), typeof (PieChartPropertyWatcher),
                new PropertyMetadata(new Thickness(), OnPropertyChanged));

        public static readonly DependencyProperty ForegroundProperty =
            DependencyProperty.Register("Foreground", typeof (Brush), typeof (PieChartPropertyWatcher),
                new PropertyMetadata(null, OnPropertyChanged));

        /// <summary>
        /// Stays null until WhenPropertiesChange runs; changes before then are ignored.
        /// </summary>
        private Action onPropertyChanged;

        public Brush BorderBrush
        {
            get { return (Brush) GetValue(BorderBrushProperty); }
            set { SetValue(BorderBrushProperty, value); }
        }

        public Thickness BorderThickness
        {
            get { return (Thickness) GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush) GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// A binding in the default mode, with the chart as its source and the property name as its
        /// path.
        /// </summary>
        private void BindToProperty(PieChart pieChart, string sourceProperty, DependencyProperty targetProperty)
        {
            var binding = new Windows.UI.Xaml.Data.Binding();
            binding.Path = new PropertyPath(sourceProperty);
            binding.Source = pieChart;

            SetBinding(targetProperty, binding);
        }

        private void NotifyPropertyChanged()
        {
            if (onPropertyChanged != null) onPropertyChanged();
        }

        /// <summary>
        /// One static handler serves all three properties and casts the sender back to the watcher
        /// that owns them.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((PieChartPropertyWatcher) sender).NotifyPropertyChanged();
        }

        /// <summary>
        /// The bindings are set before the callback is stored, so a change raised while binding
        /// reaches the previous callback, or none on the first call. Calling this again rebinds the
        /// properties and replaces the callback.
        /// </summary>
        public void WhenPropertiesChange(PieChart pieChart, Action newOnPropertyChanged)
        {
            BindToProperty(pieChart, "BorderBrush", BorderBrushProperty);
            BindToProperty(pieChart, "BorderThickness", BorderThicknessProperty);
            BindToProperty(pieChart, "Foreground", ForegroundProperty);

            onPropertyChanged = newOnPropertyChanged;
        }
    }
}

using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Animation;
using QuaneniaSoftware.Compatibility;

namespace QuaneniaSoftware.UI.Xaml.Extensions {

	/// <summary>
	/// Provides extension methods for <see cref="FrameworkElement"/> objects.
	/// </summary>
	public static class ElementExtensions {

		/// <summary>
		/// Animates a <see cref="double"/> property of the element to the specified value.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="propertyPath">The path of the property to animate, relative to the element.</param>
		/// <param name="to">The value to animate to.</param>
		/// <param name="seconds">The duration of the animation, in seconds.</param>
		public static void AnimateDoubleProperty(this FrameworkElement element, string propertyPath, double to, double seconds) {
			if (element == null)
				throw new ArgumentNullException("element");

			var animation = new DoubleAnimation() {
				Duration = new Duration(TimeSpan.FromSeconds(seconds)),
				EnableDependentAnimation = true,
				To = to
			};
			Storyboard.SetTarget(animation, element);
			Storyboard.SetTargetProperty(animation, propertyPath);

			var storyboard = new Storyboard();
			storyboard.Children.Add(animation);
			storyboard.Begin();
		}

		/// <summary>
		/// Binds a dependency property of the element to a property of a source object.
		/// </summary>
		/// <param name="element">The element whose property is bound.</param>
		/// <param name="property">The dependency property to bind.</param>
		/// <param name="source">The source object.</param>
		/// <param name="path">The path of the source property.</param>
		/// <param name="mode">The binding mode.</param>
		/// <param name="converter">The value converter; or <see langword="null"/> for none.</param>
		/// <param name="converterParameter">The converter parameter.</param>
		public static void BindToProperty(this FrameworkElement element, DependencyProperty property, object source, string path, BindingMode mode = BindingMode.OneWay, IValueConverter converter = null, object converterParameter = null) {
			if (element == null)
				throw new ArgumentNullException("element");

			var binding = CompatibilityHelper.CreateBinding(source, path, mode, converter);
			binding.ConverterParameter = converterParameter;
			element.SetBinding(property, binding);
		}

		/// <summary>
		/// Scrolls the nearest <see cref="Windows.UI.Xaml.Controls.ScrollViewer"/> ancestor, where needed, so that the element is in its viewport.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <remarks>An axis on which the element is already wholly visible keeps its offset.</remarks>
		public static void BringIntoView(this FrameworkElement element) {
			CompatibilityHelper.BringIntoView(element);
		}

		/// <summary>
		/// Returns the element's current rendered size.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The size, from <see cref="FrameworkElement.ActualWidth"/> and <see cref="FrameworkElement.ActualHeight"/>.</returns>
		public static Size GetCurrentSize(this FrameworkElement element) {
			if (element == null)
				throw new ArgumentNullException("element");
			return new Size(element.ActualWidth, element.ActualHeight);
		}

	}

}

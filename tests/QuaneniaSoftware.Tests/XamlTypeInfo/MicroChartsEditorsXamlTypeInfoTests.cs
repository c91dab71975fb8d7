using System;
using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The XAML host finds the micro charts' and the editors' controls by name and by type through the assemblies' metadata providers,
	/// and the shared library's types through the shared provider they ask for the types their tables do not hold.
	/// </summary>
	/// <remarks>
	/// A lookup builds plain <c>XamlUserType</c>/<c>XamlSystemBaseType</c> objects over <c>typeof</c> entries; no XAML object is made.
	/// </remarks>
	public class MicroChartsEditorsXamlTypeInfoTests {

		/// <summary>
		/// A micro chart control's name gives its type, and the type gives back the same XAML type.
		/// </summary>
		[Theory]
		[InlineData("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart", typeof(QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart))]
		[InlineData("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator", typeof(QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator))]
		[InlineData("QuaneniaSoftware.UI.Xaml.Shapes.Triangle", typeof(QuaneniaSoftware.UI.Xaml.Shapes.Triangle))]
		public void MicroChartsLookupByNameAndType(string name, Type type) {
			var provider = new QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider();
			var xamlType = provider.GetXamlType(name);
			Assert.Equal(type, xamlType.UnderlyingType);
			Assert.Same(xamlType, provider.GetXamlType(type));
		}

		/// <summary>
		/// An editors control's name gives its type, with the shared base types the XAML host walks for inherited members.
		/// </summary>
		[Fact]
		public void EditorsLookupByNameWithSharedBaseTypes() {
			var provider = new QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlMetaDataProvider();
			var slider = provider.GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider");
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider), slider.UnderlyingType);
			Assert.True(slider.IsConstructible);
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.RadialSlider), slider.BaseType.UnderlyingType);
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase), slider.BaseType.BaseType.UnderlyingType);
			Assert.True(slider.GetMember("TotalStartAngle").IsDependencyProperty);
			Assert.Equal("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid", provider.GetXamlType(typeof(QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)).FullName);
		}

		/// <summary>
		/// A shared type that a product's table does not hold is found through the shared library's provider.
		/// </summary>
		[Fact]
		public void SharedTypesFoundThroughTheSharedProvider() {
			var thumb = new QuaneniaSoftware.Editors_Windows_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb), thumb.UnderlyingType);
			Assert.True(thumb.GetMember("ArrowAngle").IsDependencyProperty);

			var transitioning = new QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider().GetXamlType(typeof(QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter));
			Assert.Equal("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter", transitioning.FullName);
			Assert.Equal("Content", transitioning.ContentProperty.Name);
			Assert.Null(new QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart"));
		}

		/// <summary>
		/// A transition direction attribute value is read by name through the shared provider.
		/// </summary>
		[Fact]
		public void SharedEnumFromString() {
			var direction = new QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection");
			Assert.Equal((int)QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.BackwardUp, direction.CreateFromString("BackwardUp"));
		}

	}

}

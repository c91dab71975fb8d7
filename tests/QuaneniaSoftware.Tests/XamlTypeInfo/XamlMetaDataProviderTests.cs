using System;
using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The XAML host finds the controls of an assembly by name and by type through the assembly's metadata provider.
	/// </summary>
	/// <remarks>
	/// A lookup builds plain <c>XamlUserType</c>/<c>XamlSystemBaseType</c> objects over <c>typeof</c> entries; it runs no class constructor,
	/// so no dependency property is registered and no XAML object is made.
	/// </remarks>
	public class XamlMetaDataProviderTests {

		/// <summary>
		/// A chart control's name gives its type, and the type gives back the same XAML type.
		/// </summary>
		[Theory]
		[InlineData("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart", typeof(QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart))]
		[InlineData("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel", typeof(QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel))]
		[InlineData("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection", typeof(QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection))]
		[InlineData("Double", typeof(double))]
		public void ChartsLookupByNameAndType(string name, Type type) {
			var provider = new QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlMetaDataProvider();
			var xamlType = provider.GetXamlType(name);
			Assert.Equal(type, xamlType.UnderlyingType);
			Assert.Same(xamlType, provider.GetXamlType(type));
		}

		/// <summary>
		/// A task-board control's name gives its type, with the base type the XAML host walks for inherited members.
		/// </summary>
		[Fact]
		public void ViewsLookupByNameWithBaseType() {
			var provider = new QuaneniaSoftware.Views_Windows_XamlTypeInfo.XamlMetaDataProvider();
			var column = provider.GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn");
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn), column.UnderlyingType);
			Assert.True(column.IsConstructible);
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl), column.BaseType.UnderlyingType);
			Assert.Equal("QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard", provider.GetXamlType(typeof(QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard)).FullName);
		}

		/// <summary>
		/// A control's member is found by its short name through the control's XAML type, with the member's type and kind.
		/// </summary>
		[Fact]
		public void ChartsMemberLookup() {
			var pieChart = new QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
			var series = pieChart.GetMember("Series");
			Assert.Equal(typeof(System.Collections.ObjectModel.ObservableCollection<QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>), series.Type.UnderlyingType);
			Assert.Same(series, pieChart.ContentProperty);
			Assert.True(pieChart.GetMember("IsLegendVisible").IsDependencyProperty);
			Assert.Null(pieChart.GetMember("NoSuchMember"));
		}

		/// <summary>
		/// A name no table holds, and no other provider knows, gives no type.
		/// </summary>
		[Fact]
		public void UnknownNameGivesNull() {
			Assert.Null(new QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Charts.NoSuchChart"));
			Assert.Null(new QuaneniaSoftware.Views_Windows_XamlTypeInfo.XamlMetaDataProvider().GetXamlType(typeof(Uri)));
		}

		/// <summary>
		/// An enum attribute value is read by name, ignoring case, or as a number.
		/// </summary>
		[Theory]
		[InlineData("FarEdge")]
		[InlineData("faredge")]
		[InlineData("1")]
		public void ChartsEnumFromString(string text) {
			var xamlType = new QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlMetaDataProvider().GetXamlType("QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition");
			Assert.Equal((int)QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition.FarEdge, xamlType.CreateFromString(text));
		}

	}

}

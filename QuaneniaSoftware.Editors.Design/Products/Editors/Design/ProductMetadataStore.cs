/*
 * Supplies design-time metadata for the editor controls as an attribute table, which the designer
 * locates through the assembly-level ProvideMetadata attribute naming this class. Reading
 * AttributeTable first runs RegisterPlatformTypes, which links each model class to its runtime
 * control type through a static PlatformType property. Only then does it hand a builder the list
 * of model types. Platform registration runs once per process, guarded by a static flag, and first
 * chains to the shared design assembly's store of the same name before linking this assembly's
 * models.
 */
using QuaneniaSoftware.Products.Shared.Design;
using Microsoft.Windows.Design.Metadata;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using QuaneniaSoftware.Products.Editors.Design.Models;
using QuaneniaSoftware.Products.Windows.Design;

[assembly: ProvideMetadata(typeof(QuaneniaSoftware.Products.Editors.Design.ProductMetadataStore))]

namespace QuaneniaSoftware.Products.Editors.Design {
	
	/// <summary>
	/// Provides metadata for the design-time environment.
	/// </summary>
	public sealed class ProductMetadataStore : IProvideAttributeTable {
		
		// Private
		private static Boolean arePlatformTypesRegistered;
		
		/// <summary>
		/// Gets the attribute table containing design-time metadata.
		/// </summary>
		/// <value>The attribute table containing design-time metadata.</value>
		public AttributeTable AttributeTable {
			// Registration must come before the builder is used, so that every model in the list
			// below already has its PlatformType set when the builder receives it. Later reads
			// skip the registration work because of the flag, but each read still builds and
			// returns a new table.
			get {
				
				// Ensure platform types are registered
				RegisterPlatformTypes();
				
				// Register all metadata
				Type[] processorTypes = new Type[] {
					typeof(EmbeddedRadialSliderModel),
					typeof(HueRingModel),
					typeof(PartEditBoxBaseModel),
					typeof(RadialSliderPickerBaseModel),
					typeof(SaturationBrightnessSquareModel),
					typeof(ColorEditBoxModel),
					typeof(ColorPickerModel),
					typeof(CornerRadiusEditBoxModel),
					typeof(CornerRadiusPickerModel),
					typeof(CountryComboBoxModel),
					typeof(CurrencyComboBoxModel),
					typeof(DateEditBoxModel),
					typeof(DatePickerModel),
					typeof(DateTimeEditBoxModel),
					typeof(DateTimePickerModel),
					typeof(DoubleEditBoxModel),
					typeof(DoublePickerModel),
					typeof(EnumEditBoxModel),
					typeof(EnumListBoxItemModel),
					typeof(EnumListBoxModel),
					typeof(EnumPickerModel),
					typeof(GuidEditBoxModel),
					typeof(HsbColorPickerModel),
					typeof(Int32EditBoxModel),
					typeof(Int32PickerModel),
					typeof(MonthCalendarItemModel),
					typeof(MonthCalendarModel),
					typeof(PointEditBoxModel),
					typeof(PointPickerModel),
					typeof(RadialHuePickerModel),
					typeof(RectEditBoxModel),
					typeof(RectPickerModel),
					typeof(SaturationBrightnessPickerModel),
					typeof(SizeEditBoxModel),
					typeof(SizePickerModel),
					typeof(ThicknessEditBoxModel),
					typeof(ThicknessPickerModel),
					typeof(TimeEditBoxModel),
					typeof(TimePickerModel),
				};
				// The list holds the same models, in the same order, as the PlatformType
				// assignments in RegisterPlatformTypes. A model added here needs a matching
				// assignment there.
				AttributeTableBuilder builder = new AttributeTableBuilder();
				// The shared adapter registers into the builder before this assembly's metadata is
				// added.
				SharedPlatformAdapter.Register(builder);
				// AssemblyInfo serves only to locate this assembly through Assembly.GetAssembly.
				// The model list is passed along with that assembly.
				builder.RegisterAssemblyMetadata(Assembly.GetAssembly(typeof(AssemblyInfo)), processorTypes);
				return builder.CreateTable();
			}
		}
		
		/// <summary>
		/// Registers any platform-specific types used throughout the metadata.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public static void RegisterPlatformTypes() {
			
			// Exit if already registered
			if (ProductMetadataStore.arePlatformTypesRegistered)
				return;
			// The flag is set before any registration work is done. A nested or repeated call made
			// while the work below runs therefore returns at the check above instead of
			// registering a second time.
			ProductMetadataStore.arePlatformTypesRegistered = true;
			
			// Register Shared types (if not already done)
			global::QuaneniaSoftware.Products.Shared.Design.ProductMetadataStore.RegisterPlatformTypes();
			
			// Register Windows types
			EmbeddedRadialSliderModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider);
			// Each assignment below links a model class to the control type it describes. The
			// shared store's types have already been registered by the call above, so its models
			// are set before any of these.
			HueRingModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.HueRing);
			// typeof with empty angle brackets yields the open generic type definition rather than
			// a constructed type, since no type argument is fixed for this model.
			PartEditBoxBaseModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<>);
			RadialSliderPickerBaseModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RadialSliderPickerBase);
			SaturationBrightnessSquareModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SaturationBrightnessSquare);
			// The Primitives namespace ends above. From here on, the models are linked to the
			// controls in the Editors namespace itself.
			ColorEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorEditBox);
			ColorPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ColorPicker);
			CornerRadiusEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusEditBox);
			CornerRadiusPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CornerRadiusPicker);
			CountryComboBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CountryComboBox);
			CurrencyComboBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.CurrencyComboBox);
			DateEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateEditBox);
			DatePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DatePicker);
			DateTimeEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimeEditBox);
			DateTimePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DateTimePicker);
			DoubleEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoubleEditBox);
			DoublePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.DoublePicker);
			EnumEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumEditBox);
			EnumListBoxItemModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBoxItem);
			EnumListBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumListBox);
			EnumPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.EnumPicker);
			GuidEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.GuidEditBox);
			HsbColorPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.HsbColorPicker);
			Int32EditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32EditBox);
			Int32PickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.Int32Picker);
			MonthCalendarItemModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendarItem);
			MonthCalendarModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.MonthCalendar);
			PointEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointEditBox);
			PointPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.PointPicker);
			RadialHuePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RadialHuePicker);
			RectEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectEditBox);
			RectPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.RectPicker);
			SaturationBrightnessPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SaturationBrightnessPicker);
			SizeEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizeEditBox);
			SizePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.SizePicker);
			ThicknessEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessEditBox);
			ThicknessPickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.ThicknessPicker);
			TimeEditBoxModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimeEditBox);
			// This is the last assignment and completes the set listed in AttributeTable. After
			// it, the flag keeps later calls from repeating any of these assignments.
			TimePickerModel.PlatformType = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker);
		}
	}
}

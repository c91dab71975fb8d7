#pragma warning disable 1591

namespace QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:   //  QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_0_CircularThumb;
                userType.AddMemberName("ArrowAngle");
                userType.AddMemberName("IsDragging");
                userType.AddMemberName("PressedBackground");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:   //  Windows.UI.Xaml.Controls.Control
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 2:   //  Double
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 3:   //  Boolean
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 4:   //  Windows.UI.Xaml.Media.Brush
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 5:   //  QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_5_HeaderedItemsControl;
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 6:   //  Windows.UI.Xaml.Controls.ItemsControl
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 7:   //  Object
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 8:   //  Windows.UI.Xaml.DataTemplate
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 9:   //  Windows.UI.Xaml.Controls.DataTemplateSelector
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 10:   //  QuaneniaSoftware.UI.Xaml.Controls.RadialSlider
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase"));
                userType.Activator = Activate_10_RadialSlider;
                userType.AddMemberName("IntermediateValue");
                userType.AddMemberName("Radius");
                userType.AddMemberName("ThumbArrowAngle");
                userType.AddMemberName("ThumbBackground");
                userType.AddMemberName("ThumbPressedBackground");
                userType.AddMemberName("ThumbStyle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 11:   //  QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 12:   //  Windows.UI.Xaml.Style
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 13:   //  QuaneniaSoftware.UI.Xaml.Controls.RingSlice
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                userType.Activator = Activate_13_RingSlice;
                userType.AddMemberName("EndAngle");
                userType.AddMemberName("IsRenderedWhenFullCircle");
                userType.AddMemberName("Radius");
                userType.AddMemberName("StartAngle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14:   //  Windows.UI.Xaml.Shapes.Path
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 15:   //  QuaneniaSoftware.UI.Xaml.Controls.HorizontalListBox
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
                userType.Activator = Activate_15_HorizontalListBox;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 16:   //  Windows.UI.Xaml.Controls.ListBox
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 17:   //  QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_17_TransitioningContentPresenter;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Content");
                userType.AddMemberName("Content");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("DefaultDirection");
                userType.AddMemberName("DefaultDuration");
                userType.AddMemberName("Transition");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 18:   //  QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Default);
                userType.AddEnumValue("Down", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Down);
                userType.AddEnumValue("Up", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Up);
                userType.AddEnumValue("Forward", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Forward);
                userType.AddEnumValue("Backward", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.Backward);
                userType.AddEnumValue("ForwardDown", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.ForwardDown);
                userType.AddEnumValue("ForwardUp", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.ForwardUp);
                userType.AddEnumValue("BackwardDown", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.BackwardDown);
                userType.AddEnumValue("BackwardUp", global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection.BackwardUp);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19:   //  System.Enum
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 20:   //  System.ValueType
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 21:   //  Windows.UI.Xaml.Duration
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 22:   //  QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 23:   //  QuaneniaSoftware.UI.Xaml.Controls.UniformGrid
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_23_UniformGrid;
                userType.AddMemberName("Columns");
                userType.AddMemberName("FirstColumn");
                userType.AddMemberName("Rows");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 24:   //  Windows.UI.Xaml.Controls.Panel
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 25:   //  Int32
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 26:   //  QuaneniaSoftware.UI.Xaml.Data.BooleanNotConverter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_26_BooleanNotConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 27:   //  QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_27_BooleanToVisibilityConverter;
                userType.AddMemberName("IsInverted");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 28:   //  QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_28_StringFormatConverter;
                userType.AddMemberName("IsNullAllowed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 29:   //  QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_29_ThicknessConverter;
                userType.AddMemberName("AllowNegative");
                userType.AddMemberName("Multiplier");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 30:   //  QuaneniaSoftware.UI.Xaml.Unit
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.Activator = Activate_30_Unit;
                userType.AddMemberName("Type");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 31:   //  QuaneniaSoftware.UI.Xaml.UnitType
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Pixel", global::QuaneniaSoftware.UI.Xaml.UnitType.Pixel);
                userType.AddEnumValue("Percent", global::QuaneniaSoftware.UI.Xaml.UnitType.Percent);
                userType.AddEnumValue("Percentage", global::QuaneniaSoftware.UI.Xaml.UnitType.Percentage);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            XamlUserType userType;

            switch (longMemberName)
            {
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.ArrowAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "ArrowAngle", "Double");
                xamlMember.Getter = get_0_CircularThumb_ArrowAngle;
                xamlMember.Setter = set_0_CircularThumb_ArrowAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.IsDragging":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "IsDragging", "Boolean");
                xamlMember.Getter = get_1_CircularThumb_IsDragging;
                xamlMember.Setter = set_1_CircularThumb_IsDragging;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb.PressedBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb");
                xamlMember = new XamlMember(this, "PressedBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_2_CircularThumb_PressedBackground;
                xamlMember.Setter = set_2_CircularThumb_PressedBackground;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.Header":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.Getter = get_3_HeaderedItemsControl_Header;
                xamlMember.Setter = set_3_HeaderedItemsControl_Header;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_4_HeaderedItemsControl_HeaderTemplate;
                xamlMember.Setter = set_4_HeaderedItemsControl_HeaderTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl.HeaderTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl");
                xamlMember = new XamlMember(this, "HeaderTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.Getter = get_5_HeaderedItemsControl_HeaderTemplateSelector;
                xamlMember.Setter = set_5_HeaderedItemsControl_HeaderTemplateSelector;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.IntermediateValue":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "IntermediateValue", "Double");
                xamlMember.Getter = get_6_RadialSlider_IntermediateValue;
                xamlMember.Setter = set_6_RadialSlider_IntermediateValue;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.Radius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "Radius", "Double");
                xamlMember.Getter = get_7_RadialSlider_Radius;
                xamlMember.Setter = set_7_RadialSlider_Radius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbArrowAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbArrowAngle", "Double");
                xamlMember.Getter = get_8_RadialSlider_ThumbArrowAngle;
                xamlMember.Setter = set_8_RadialSlider_ThumbArrowAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_9_RadialSlider_ThumbBackground;
                xamlMember.Setter = set_9_RadialSlider_ThumbBackground;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbPressedBackground":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbPressedBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_10_RadialSlider_ThumbPressedBackground;
                xamlMember.Setter = set_10_RadialSlider_ThumbPressedBackground;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RadialSlider.ThumbStyle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RadialSlider");
                xamlMember = new XamlMember(this, "ThumbStyle", "Windows.UI.Xaml.Style");
                xamlMember.Getter = get_11_RadialSlider_ThumbStyle;
                xamlMember.Setter = set_11_RadialSlider_ThumbStyle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "LargeChange", "Double");
                xamlMember.Getter = get_12_RangeBase_LargeChange;
                xamlMember.Setter = set_12_RangeBase_LargeChange;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Maximum", "Double");
                xamlMember.Getter = get_13_RangeBase_Maximum;
                xamlMember.Setter = set_13_RangeBase_Maximum;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Minimum", "Double");
                xamlMember.Getter = get_14_RangeBase_Minimum;
                xamlMember.Setter = set_14_RangeBase_Minimum;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "SmallChange", "Double");
                xamlMember.Getter = get_15_RangeBase_SmallChange;
                xamlMember.Setter = set_15_RangeBase_SmallChange;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase");
                xamlMember = new XamlMember(this, "Value", "Double");
                xamlMember.Getter = get_16_RangeBase_Value;
                xamlMember.Setter = set_16_RangeBase_Value;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.EndAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "EndAngle", "Double");
                xamlMember.Getter = get_17_RingSlice_EndAngle;
                xamlMember.Setter = set_17_RingSlice_EndAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.IsRenderedWhenFullCircle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "IsRenderedWhenFullCircle", "Boolean");
                xamlMember.Getter = get_18_RingSlice_IsRenderedWhenFullCircle;
                xamlMember.Setter = set_18_RingSlice_IsRenderedWhenFullCircle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.Radius":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "Radius", "Double");
                xamlMember.Getter = get_19_RingSlice_Radius;
                xamlMember.Setter = set_19_RingSlice_Radius;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.RingSlice.StartAngle":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.RingSlice");
                xamlMember = new XamlMember(this, "StartAngle", "Double");
                xamlMember.Getter = get_20_RingSlice_StartAngle;
                xamlMember.Setter = set_20_RingSlice_StartAngle;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Content":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "Content", "Object");
                xamlMember.Getter = get_21_TransitioningContentPresenter_Content;
                xamlMember.Setter = set_21_TransitioningContentPresenter_Content;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.ContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "ContentTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_22_TransitioningContentPresenter_ContentTemplate;
                xamlMember.Setter = set_22_TransitioningContentPresenter_ContentTemplate;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.DefaultDirection":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "DefaultDirection", "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection");
                xamlMember.Getter = get_23_TransitioningContentPresenter_DefaultDirection;
                xamlMember.Setter = set_23_TransitioningContentPresenter_DefaultDirection;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.DefaultDuration":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "DefaultDuration", "Windows.UI.Xaml.Duration");
                xamlMember.Getter = get_24_TransitioningContentPresenter_DefaultDuration;
                xamlMember.Setter = set_24_TransitioningContentPresenter_DefaultDuration;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter.Transition":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter");
                xamlMember = new XamlMember(this, "Transition", "QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition");
                xamlMember.Getter = get_25_TransitioningContentPresenter_Transition;
                xamlMember.Setter = set_25_TransitioningContentPresenter_Transition;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.Columns":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "Columns", "Int32");
                xamlMember.Getter = get_26_UniformGrid_Columns;
                xamlMember.Setter = set_26_UniformGrid_Columns;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.FirstColumn":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "FirstColumn", "Int32");
                xamlMember.Getter = get_27_UniformGrid_FirstColumn;
                xamlMember.Setter = set_27_UniformGrid_FirstColumn;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.UniformGrid.Rows":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.UniformGrid");
                xamlMember = new XamlMember(this, "Rows", "Int32");
                xamlMember.Getter = get_28_UniformGrid_Rows;
                xamlMember.Setter = set_28_UniformGrid_Rows;
                xamlMember.SetIsDependencyProperty();
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter.IsInverted":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter");
                xamlMember = new XamlMember(this, "IsInverted", "Boolean");
                xamlMember.Getter = get_29_BooleanToVisibilityConverter_IsInverted;
                xamlMember.Setter = set_29_BooleanToVisibilityConverter_IsInverted;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter.IsNullAllowed":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter");
                xamlMember = new XamlMember(this, "IsNullAllowed", "Boolean");
                xamlMember.Getter = get_30_StringFormatConverter_IsNullAllowed;
                xamlMember.Setter = set_30_StringFormatConverter_IsNullAllowed;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.AllowNegative":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
                xamlMember = new XamlMember(this, "AllowNegative", "Boolean");
                xamlMember.Getter = get_31_ThicknessConverter_AllowNegative;
                xamlMember.Setter = set_31_ThicknessConverter_AllowNegative;
                break;
            case "QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter.Multiplier":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter");
                xamlMember = new XamlMember(this, "Multiplier", "Double");
                xamlMember.Getter = get_32_ThicknessConverter_Multiplier;
                xamlMember.Setter = set_32_ThicknessConverter_Multiplier;
                break;
            case "QuaneniaSoftware.UI.Xaml.Unit.Type":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Unit");
                xamlMember = new XamlMember(this, "Type", "QuaneniaSoftware.UI.Xaml.UnitType");
                xamlMember.Getter = get_33_Unit_Type;
                xamlMember.SetIsReadOnly();
                break;
            case "QuaneniaSoftware.UI.Xaml.Unit.Value":
                userType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Unit");
                xamlMember = new XamlMember(this, "Value", "Double");
                xamlMember.Getter = get_34_Unit_Value;
                xamlMember.SetIsReadOnly();
                break;
            }
            return xamlMember;
        }

        private object get_0_CircularThumb_ArrowAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.ArrowAngle;
        }

        private void set_0_CircularThumb_ArrowAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.ArrowAngle = (double)value;
        }

        private object get_1_CircularThumb_IsDragging(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.IsDragging;
        }

        private void set_1_CircularThumb_IsDragging(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.IsDragging = (bool)value;
        }

        private object get_2_CircularThumb_PressedBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            return that.PressedBackground;
        }

        private void set_2_CircularThumb_PressedBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.CircularThumb)instance;
            that.PressedBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_3_HeaderedItemsControl_Header(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.Header;
        }

        private void set_3_HeaderedItemsControl_Header(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.Header = (object)value;
        }

        private object get_4_HeaderedItemsControl_HeaderTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.HeaderTemplate;
        }

        private void set_4_HeaderedItemsControl_HeaderTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_5_HeaderedItemsControl_HeaderTemplateSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            return that.HeaderTemplateSelector;
        }

        private void set_5_HeaderedItemsControl_HeaderTemplateSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.HeaderedItemsControl)instance;
            that.HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)value;
        }

        private object get_6_RadialSlider_IntermediateValue(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.IntermediateValue;
        }

        private void set_6_RadialSlider_IntermediateValue(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.IntermediateValue = (double)value;
        }

        private object get_7_RadialSlider_Radius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.Radius;
        }

        private void set_7_RadialSlider_Radius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.Radius = (double)value;
        }

        private object get_8_RadialSlider_ThumbArrowAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.ThumbArrowAngle;
        }

        private void set_8_RadialSlider_ThumbArrowAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.ThumbArrowAngle = (double)value;
        }

        private object get_9_RadialSlider_ThumbBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.ThumbBackground;
        }

        private void set_9_RadialSlider_ThumbBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.ThumbBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_10_RadialSlider_ThumbPressedBackground(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.ThumbPressedBackground;
        }

        private void set_10_RadialSlider_ThumbPressedBackground(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.ThumbPressedBackground = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_11_RadialSlider_ThumbStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            return that.ThumbStyle;
        }

        private void set_11_RadialSlider_ThumbStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RadialSlider)instance;
            that.ThumbStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_12_RangeBase_LargeChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return that.LargeChange;
        }

        private void set_12_RangeBase_LargeChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            that.LargeChange = (double)value;
        }

        private object get_13_RangeBase_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return that.Maximum;
        }

        private void set_13_RangeBase_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            that.Maximum = (double)value;
        }

        private object get_14_RangeBase_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return that.Minimum;
        }

        private void set_14_RangeBase_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            that.Minimum = (double)value;
        }

        private object get_15_RangeBase_SmallChange(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return that.SmallChange;
        }

        private void set_15_RangeBase_SmallChange(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            that.SmallChange = (double)value;
        }

        private object get_16_RangeBase_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            return that.Value;
        }

        private void set_16_RangeBase_Value(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Primitives.RangeBase)instance;
            that.Value = (double)value;
        }

        private object get_17_RingSlice_EndAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.EndAngle;
        }

        private void set_17_RingSlice_EndAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.EndAngle = (double)value;
        }

        private object get_18_RingSlice_IsRenderedWhenFullCircle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.IsRenderedWhenFullCircle;
        }

        private void set_18_RingSlice_IsRenderedWhenFullCircle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.IsRenderedWhenFullCircle = (bool)value;
        }

        private object get_19_RingSlice_Radius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.Radius;
        }

        private void set_19_RingSlice_Radius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.Radius = (double)value;
        }

        private object get_20_RingSlice_StartAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            return that.StartAngle;
        }

        private void set_20_RingSlice_StartAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.RingSlice)instance;
            that.StartAngle = (double)value;
        }

        private object get_21_TransitioningContentPresenter_Content(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.Content;
        }

        private void set_21_TransitioningContentPresenter_Content(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.Content = (object)value;
        }

        private object get_22_TransitioningContentPresenter_ContentTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.ContentTemplate;
        }

        private void set_22_TransitioningContentPresenter_ContentTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.ContentTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_23_TransitioningContentPresenter_DefaultDirection(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.DefaultDirection;
        }

        private void set_23_TransitioningContentPresenter_DefaultDirection(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.DefaultDirection = (global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.ContentTransitionDirection)value;
        }

        private object get_24_TransitioningContentPresenter_DefaultDuration(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.DefaultDuration;
        }

        private void set_24_TransitioningContentPresenter_DefaultDuration(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.DefaultDuration = (global::Windows.UI.Xaml.Duration)value;
        }

        private object get_25_TransitioningContentPresenter_Transition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            return that.Transition;
        }

        private void set_25_TransitioningContentPresenter_Transition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.TransitioningContentPresenter)instance;
            that.Transition = (global::QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions.IContentTransition)value;
        }

        private object get_26_UniformGrid_Columns(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.Columns;
        }

        private void set_26_UniformGrid_Columns(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.Columns = (int)value;
        }

        private object get_27_UniformGrid_FirstColumn(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.FirstColumn;
        }

        private void set_27_UniformGrid_FirstColumn(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.FirstColumn = (int)value;
        }

        private object get_28_UniformGrid_Rows(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            return that.Rows;
        }

        private void set_28_UniformGrid_Rows(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.UniformGrid)instance;
            that.Rows = (int)value;
        }

        private object get_29_BooleanToVisibilityConverter_IsInverted(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance;
            return that.IsInverted;
        }

        private void set_29_BooleanToVisibilityConverter_IsInverted(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter)instance;
            that.IsInverted = (bool)value;
        }

        private object get_30_StringFormatConverter_IsNullAllowed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter)instance;
            return that.IsNullAllowed;
        }

        private void set_30_StringFormatConverter_IsNullAllowed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.StringFormatConverter)instance;
            that.IsNullAllowed = (bool)value;
        }

        private object get_31_ThicknessConverter_AllowNegative(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            return that.AllowNegative;
        }

        private void set_31_ThicknessConverter_AllowNegative(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            that.AllowNegative = (bool)value;
        }

        private object get_32_ThicknessConverter_Multiplier(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            return that.Multiplier;
        }

        private void set_32_ThicknessConverter_Multiplier(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Data.ThicknessConverter)instance;
            that.Multiplier = (double)value;
        }

        private object get_33_Unit_Type(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Unit)instance;
            return that.Type;
        }

        private object get_34_Unit_Value(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Unit)instance;
            return that.Value;
        }
    }
}

#pragma warning restore 1591

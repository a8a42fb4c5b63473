namespace Sydavex.Sydavex_XamlTypeInfo
{
    using CommunityToolkit.Mvvm.ComponentModel;
    using Sydavex;
    using Sydavex.Pages;
    using Sydavex.ViewModels;
    using Microsoft.UI;
    using Microsoft.UI.Composition;
    using Microsoft.UI.Windowing;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Markup;
    using Microsoft.UI.Xaml.Media;
    
    /// <summary>
    /// XamlTypeInfoProvider
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            System.Type type = _typeTable[typeIndex];
    
            switch (typeIndex)
            {            
            case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                userType.Activator = Activate_0_XamlControlsResources;
                userType.StaticInitializer = StaticInitializer_0_XamlControlsResources;
                userType.DictionaryAdd = MapAdd_0_XamlControlsResources;
                
                userType.AddMemberName("UseCompactResources");
                xamlType = userType;
                break;
            
            case 1: // Microsoft.UI.Xaml.Interop.TypeKind
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 2: // Microsoft.UI.Xaml.Interop.TypeName
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 3:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 4: // Microsoft.UI.Xaml.Media.RadialGradientBrush
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
                userType.Activator = Activate_4_RadialGradientBrush;
                userType.StaticInitializer = StaticInitializer_4_RadialGradientBrush;
                
                userType.SetContentPropertyName("Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientStops");
                
                userType.AddMemberName("GradientStops");
                userType.AddMemberName("Center");
                userType.AddMemberName("GradientOrigin");
                userType.AddMemberName("InterpolationSpace");
                userType.AddMemberName("MappingMode");
                userType.AddMemberName("RadiusX");
                userType.AddMemberName("RadiusY");
                userType.AddMemberName("SpreadMethod");
                xamlType = userType;
                break;
            
            case 5: // Double[]
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 6: // Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_6_IObservableVector;
                userType.CollectionAdd = VectorAdd_6_IObservableVector;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 7: // Microsoft.UI.Xaml.Media.GradientStop
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 8: // Double
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 9: // Microsoft.UI.Composition.CompositionColorSpace
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_9_CompositionColorSpace;
                
                userType.AddEnumValue("Auto", Microsoft.UI.Composition.CompositionColorSpace.Auto);
                userType.AddEnumValue("Hsl", Microsoft.UI.Composition.CompositionColorSpace.Hsl);
                userType.AddEnumValue("Rgb", Microsoft.UI.Composition.CompositionColorSpace.Rgb);
                userType.AddEnumValue("HslLinear", Microsoft.UI.Composition.CompositionColorSpace.HslLinear);
                userType.AddEnumValue("RgbLinear", Microsoft.UI.Composition.CompositionColorSpace.RgbLinear);
                xamlType = userType;
                break;
            
            case 10: // System.Enum
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_10_Enum;
                xamlType = userType;
                break;
            
            case 11: // System.ValueType
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_11_ValueType;
                xamlType = userType;
                break;
            
            case 12: // Microsoft.UI.Xaml.ElementTheme
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 13:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 14: // System.DateTime
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 15: // Sydavex.MainWindow
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                userType.Activator = Activate_15_MainWindow;
                userType.StaticInitializer = StaticInitializer_15_MainWindow;
                
                userType.AddMemberName("Theme");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 16: // Microsoft.UI.Xaml.Window
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 17:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 18: // Windows.UI.Color
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_18_Color;
                
                userType.AddMemberName("A");
                userType.AddMemberName("R");
                userType.AddMemberName("G");
                userType.AddMemberName("B");
                xamlType = userType;
                break;
            
            case 19: // Byte
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_19_Byte;
                
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 20: // Microsoft.UI.Xaml.Media.AcrylicBrush
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
                userType.Activator = Activate_20_AcrylicBrush;
                userType.StaticInitializer = StaticInitializer_20_AcrylicBrush;
                
                userType.AddMemberName("TintColor");
                userType.AddMemberName("TintOpacity");
                userType.AddMemberName("TintLuminosityOpacity");
                userType.AddMemberName("AlwaysUseFallback");
                userType.AddMemberName("TintTransitionDuration");
                xamlType = userType;
                break;
            
            case 21: // Double?
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                
                userType.SetBoxedType(GetXamlTypeByName("Double"));
                userType.BoxInstance = userType.BoxType<double>;
                
                userType.StaticInitializer = StaticInitializer_21_Nullable;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 22: // Windows.Foundation.TimeSpan
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_22_TimeSpan;
                
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 23: // Microsoft.UI.Xaml.CornerRadius
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_23_CornerRadius;
                
                userType.AddMemberName("TopLeft");
                userType.AddMemberName("TopRight");
                userType.AddMemberName("BottomRight");
                userType.AddMemberName("BottomLeft");
                xamlType = userType;
                break;
            
            case 24: // Sydavex.Controls.GlassCard
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_24_GlassCard;
                userType.StaticInitializer = StaticInitializer_24_GlassCard;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 25:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 26: // Microsoft.UI.Xaml.Controls.ContentControl
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 27: // Sydavex.Helpers.Tr
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
                userType.Activator = Activate_27_Tr;
                userType.StaticInitializer = StaticInitializer_27_Tr;
                
                userType.AddMemberName("Key");
                userType.SetIsMarkupExtension();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 28: // Microsoft.UI.Xaml.Markup.MarkupExtension
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 29: // System.String
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 30: // Microsoft.UI.Xaml.Controls.ItemsRepeater
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_30_ItemsRepeater;
                userType.StaticInitializer = StaticInitializer_30_ItemsRepeater;
                
                userType.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("Layout");
                userType.AddMemberName("Background");
                userType.AddMemberName("HorizontalCacheLength");
                userType.AddMemberName("ItemTransitionProvider");
                userType.AddMemberName("ItemsSourceView");
                userType.AddMemberName("VerticalCacheLength");
                xamlType = userType;
                break;
            
            case 31: // Microsoft.UI.Xaml.Controls.ItemsControl
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 32: // Microsoft.UI.Xaml.Controls.Layout
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_32_Layout;
                
                userType.AddMemberName("IndexBasedLayoutOrientation");
                xamlType = userType;
                break;
            
            case 33: // Microsoft.UI.Xaml.DataTemplate
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 34:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 35: // Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_35_ItemCollectionTransitionProvider;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 36: // Microsoft.UI.Xaml.Controls.ItemsSourceView
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_36_ItemsSourceView;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 37: // Microsoft.UI.Xaml.Controls.StackLayout
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                userType.Activator = Activate_37_StackLayout;
                userType.StaticInitializer = StaticInitializer_37_StackLayout;
                
                userType.AddMemberName("Spacing");
                userType.AddMemberName("Orientation");
                xamlType = userType;
                break;
            
            case 38: // Microsoft.UI.Xaml.Controls.VirtualizingLayout
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                userType.Activator = Activate_38_VirtualizingLayout;
                userType.StaticInitializer = StaticInitializer_38_VirtualizingLayout;
                
                xamlType = userType;
                break;
            
            case 39: // Microsoft.UI.Xaml.Controls.Orientation
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 40: // Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_40_IndexBasedLayoutOrientation;
                
                userType.AddEnumValue("None", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                userType.AddEnumValue("TopToBottom", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                userType.AddEnumValue("LeftToRight", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                xamlType = userType;
                break;
            
            case 41: // Microsoft.UI.Xaml.Controls.UniformGridLayout
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                userType.Activator = Activate_41_UniformGridLayout;
                userType.StaticInitializer = StaticInitializer_41_UniformGridLayout;
                
                userType.AddMemberName("MinItemWidth");
                userType.AddMemberName("MinItemHeight");
                userType.AddMemberName("MinColumnSpacing");
                userType.AddMemberName("MinRowSpacing");
                userType.AddMemberName("ItemsStretch");
                userType.AddMemberName("ItemsJustification");
                userType.AddMemberName("MaximumRowsOrColumns");
                userType.AddMemberName("Orientation");
                xamlType = userType;
                break;
            
            case 42: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_42_UniformGridLayoutItemsStretch;
                
                userType.AddEnumValue("None", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                userType.AddEnumValue("Fill", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                userType.AddEnumValue("Uniform", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                xamlType = userType;
                break;
            
            case 43: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_43_UniformGridLayoutItemsJustification;
                
                userType.AddEnumValue("Start", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                userType.AddEnumValue("Center", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                userType.AddEnumValue("End", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                userType.AddEnumValue("SpaceAround", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                userType.AddEnumValue("SpaceBetween", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                userType.AddEnumValue("SpaceEvenly", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                xamlType = userType;
                break;
            
            case 44: // Microsoft.UI.Xaml.NameScope
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 45: // Sydavex.Pages.CustomerDisplayPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_45_CustomerDisplayPage;
                userType.StaticInitializer = StaticInitializer_45_CustomerDisplayPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 46:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 47: // Microsoft.UI.Xaml.Controls.Primitives.RangeBase
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 48: // Microsoft.UI.Xaml.Controls.ProgressBar
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                userType.Activator = Activate_48_ProgressBar;
                userType.StaticInitializer = StaticInitializer_48_ProgressBar;
                
                userType.AddMemberName("IsIndeterminate");
                userType.AddMemberName("ShowError");
                userType.AddMemberName("ShowPaused");
                userType.AddMemberName("TemplateSettings");
                xamlType = userType;
                break;
            
            case 49: // Microsoft.UI.Xaml.Controls.Control
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 50: // Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_50_ProgressBarTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 51: // Microsoft.UI.Xaml.Controls.ProgressRing
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_51_ProgressRing;
                userType.StaticInitializer = StaticInitializer_51_ProgressRing;
                
                userType.AddMemberName("IsActive");
                userType.AddMemberName("IsIndeterminate");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("TemplateSettings");
                userType.AddMemberName("Value");
                xamlType = userType;
                break;
            
            case 52:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 53: // Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_53_ProgressRingTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 54: // Microsoft.UI.Xaml.Controls.InfoBar
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_54_InfoBar;
                userType.StaticInitializer = StaticInitializer_54_InfoBar;
                
                userType.SetContentPropertyName("Microsoft.UI.Xaml.Controls.InfoBar.Content");
                
                userType.AddMemberName("Content");
                userType.AddMemberName("IsOpen");
                userType.AddMemberName("IsClosable");
                userType.AddMemberName("Severity");
                userType.AddMemberName("Message");
                userType.AddMemberName("ActionButton");
                userType.AddMemberName("CloseButtonCommand");
                userType.AddMemberName("CloseButtonCommandParameter");
                userType.AddMemberName("CloseButtonStyle");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("IconSource");
                userType.AddMemberName("IsIconVisible");
                userType.AddMemberName("TemplateSettings");
                userType.AddMemberName("Title");
                xamlType = userType;
                break;
            
            case 55: // Microsoft.UI.Xaml.Controls.InfoBarSeverity
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_55_InfoBarSeverity;
                
                userType.AddEnumValue("Informational", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
                userType.AddEnumValue("Success", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
                userType.AddEnumValue("Warning", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
                userType.AddEnumValue("Error", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
                xamlType = userType;
                break;
            
            case 56: // Microsoft.UI.Xaml.Media.Geometry
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 57: // System.Windows.Input.ICommand
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_57_ICommand;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 58:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 59: // Microsoft.UI.Xaml.Controls.IconSource
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 60:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 61: // Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_61_InfoBarTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 62: // Sydavex.Pages.DashboardPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_62_DashboardPage;
                userType.StaticInitializer = StaticInitializer_62_DashboardPage;
                
                userType.AddMemberName("Vm");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 63: // Sydavex.ViewModels.DashboardViewModel
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_63_DashboardViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 64: // CommunityToolkit.Mvvm.ComponentModel.ObservableObject
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_64_ObservableObject;
                xamlType = userType;
                break;
            
            case 65: // Sydavex.Pages.FleetPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_65_FleetPage;
                userType.StaticInitializer = StaticInitializer_65_FleetPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 66: // Sydavex.Pages.KioskPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_66_KioskPage;
                userType.StaticInitializer = StaticInitializer_66_KioskPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 67: // Sydavex.Pages.KitchenPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_67_KitchenPage;
                userType.StaticInitializer = StaticInitializer_67_KitchenPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 68: // Sydavex.Pages.LockedPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_68_LockedPage;
                userType.StaticInitializer = StaticInitializer_68_LockedPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 69: // Sydavex.Pages.LoginPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_69_LoginPage;
                userType.StaticInitializer = StaticInitializer_69_LoginPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 70: // Sydavex.Pages.MenuPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_70_MenuPage;
                userType.StaticInitializer = StaticInitializer_70_MenuPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 71: // Sydavex.Pages.MessagePage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_71_MessagePage;
                userType.StaticInitializer = StaticInitializer_71_MessagePage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 72: // Sydavex.Pages.OptionLibraryPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_72_OptionLibraryPage;
                userType.StaticInitializer = StaticInitializer_72_OptionLibraryPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 73: // Sydavex.Pages.OrdersPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_73_OrdersPage;
                userType.StaticInitializer = StaticInitializer_73_OrdersPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 74: // Sydavex.Pages.PendingPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_74_PendingPage;
                userType.StaticInitializer = StaticInitializer_74_PendingPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 75: // Microsoft.UI.Xaml.Style
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 76: // Microsoft.UI.Xaml.Controls.NumberBox
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_76_NumberBox;
                userType.StaticInitializer = StaticInitializer_76_NumberBox;
                
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("SpinButtonPlacementMode");
                userType.AddMemberName("PlaceholderText");
                userType.AddMemberName("AcceptsExpression");
                userType.AddMemberName("Description");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IsWrapEnabled");
                userType.AddMemberName("LargeChange");
                userType.AddMemberName("NumberFormatter");
                userType.AddMemberName("PreventKeyboardDisplayOnProgrammaticFocus");
                userType.AddMemberName("SelectionFlyout");
                userType.AddMemberName("SelectionHighlightColor");
                userType.AddMemberName("SmallChange");
                userType.AddMemberName("Text");
                userType.AddMemberName("TextReadingOrder");
                userType.AddMemberName("ValidationMode");
                userType.AddMemberName("Value");
                xamlType = userType;
                break;
            
            case 77: // Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_77_NumberBoxSpinButtonPlacementMode;
                
                userType.AddEnumValue("Hidden", Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Hidden);
                userType.AddEnumValue("Compact", Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Compact);
                userType.AddEnumValue("Inline", Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline);
                xamlType = userType;
                break;
            
            case 78: // Microsoft.UI.Xaml.Controls.INumberFormatter2
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_78_INumberFormatter2;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 79: // Microsoft.UI.Xaml.Controls.TextBox
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 80: // Microsoft.UI.Xaml.Controls.Primitives.ButtonBase
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 81:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 82: // Microsoft.UI.Xaml.Controls.NumberBoxValidationMode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_82_NumberBoxValidationMode;
                
                userType.AddEnumValue("InvalidInputOverwritten", Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.InvalidInputOverwritten);
                userType.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.Disabled);
                xamlType = userType;
                break;
            
            case 83: // Sydavex.Controls.WrapPanel
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_83_WrapPanel;
                userType.StaticInitializer = StaticInitializer_83_WrapPanel;
                
                userType.AddMemberName("HorizontalSpacing");
                userType.AddMemberName("VerticalSpacing");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 84: // Microsoft.UI.Xaml.Controls.Panel
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 85: // Sydavex.Pages.PosPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_85_PosPage;
                userType.StaticInitializer = StaticInitializer_85_PosPage;
                
                userType.AddMemberName("Vm");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 86: // Sydavex.ViewModels.PosViewModel
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_86_PosViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 87: // Sydavex.Pages.ReportsPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_87_ReportsPage;
                userType.StaticInitializer = StaticInitializer_87_ReportsPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 88: // Sydavex.Pages.ResourcePage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_88_ResourcePage;
                userType.StaticInitializer = StaticInitializer_88_ResourcePage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 89: // Sydavex.Pages.SettingsPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_89_SettingsPage;
                userType.StaticInitializer = StaticInitializer_89_SettingsPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 90: // Microsoft.UI.Xaml.Thickness
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_90_Thickness;
                
                userType.AddMemberName("Left");
                userType.AddMemberName("Top");
                userType.AddMemberName("Right");
                userType.AddMemberName("Bottom");
                xamlType = userType;
                break;
            
            case 91: // Microsoft.UI.Xaml.Controls.NavigationView
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_91_NavigationView;
                userType.StaticInitializer = StaticInitializer_91_NavigationView;
                
                userType.AddMemberName("PaneDisplayMode");
                userType.AddMemberName("IsBackButtonVisible");
                userType.AddMemberName("IsSettingsVisible");
                userType.AddMemberName("OpenPaneLength");
                userType.AddMemberName("CompactModeThresholdWidth");
                userType.AddMemberName("ExpandedModeThresholdWidth");
                userType.AddMemberName("PaneFooter");
                userType.AddMemberName("AlwaysShowHeader");
                userType.AddMemberName("AutoSuggestBox");
                userType.AddMemberName("CompactPaneLength");
                userType.AddMemberName("ContentOverlay");
                userType.AddMemberName("DisplayMode");
                userType.AddMemberName("FooterMenuItems");
                userType.AddMemberName("FooterMenuItemsSource");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("IsBackEnabled");
                userType.AddMemberName("IsPaneOpen");
                userType.AddMemberName("IsPaneToggleButtonVisible");
                userType.AddMemberName("IsPaneVisible");
                userType.AddMemberName("IsTitleBarAutoPaddingEnabled");
                userType.AddMemberName("MenuItemContainerStyle");
                userType.AddMemberName("MenuItemContainerStyleSelector");
                userType.AddMemberName("MenuItemTemplate");
                userType.AddMemberName("MenuItemTemplateSelector");
                userType.AddMemberName("MenuItems");
                userType.AddMemberName("MenuItemsSource");
                userType.AddMemberName("OverflowLabelMode");
                userType.AddMemberName("PaneCustomContent");
                userType.AddMemberName("PaneHeader");
                userType.AddMemberName("PaneTitle");
                userType.AddMemberName("PaneToggleButtonStyle");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("SelectionFollowsFocus");
                userType.AddMemberName("SettingsItem");
                userType.AddMemberName("ShoulderNavigationEnabled");
                userType.AddMemberName("TemplateSettings");
                xamlType = userType;
                break;
            
            case 92: // Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_92_NavigationViewPaneDisplayMode;
                
                userType.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                userType.AddEnumValue("Left", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                userType.AddEnumValue("Top", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                userType.AddEnumValue("LeftCompact", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                userType.AddEnumValue("LeftMinimal", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                xamlType = userType;
                break;
            
            case 93: // Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_93_NavigationViewBackButtonVisible;
                
                userType.AddEnumValue("Collapsed", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                userType.AddEnumValue("Visible", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                userType.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                xamlType = userType;
                break;
            
            case 94: // Microsoft.UI.Xaml.Controls.NavigationViewList
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 95:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 96: // Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_96_NavigationViewDisplayMode;
                
                userType.AddEnumValue("Minimal", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                userType.AddEnumValue("Compact", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                userType.AddEnumValue("Expanded", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                xamlType = userType;
                break;
            
            case 97:
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_97_IList;
                userType.CollectionAdd = VectorAdd_97_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 98:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 99:
                xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                break;
            
            case 100: // Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_100_NavigationViewOverflowLabelMode;
                
                userType.AddEnumValue("MoreLabel", Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                userType.AddEnumValue("NoLabel", Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                xamlType = userType;
                break;
            
            case 101: // Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_101_NavigationViewSelectionFollowsFocus;
                
                userType.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                userType.AddEnumValue("Enabled", Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                xamlType = userType;
                break;
            
            case 102: // Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_102_NavigationViewShoulderNavigationEnabled;
                
                userType.AddEnumValue("WhenSelectionFollowsFocus", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                userType.AddEnumValue("Always", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                userType.AddEnumValue("Never", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                xamlType = userType;
                break;
            
            case 103: // Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_103_NavigationViewTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 104: // Sydavex.Pages.ShellPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_104_ShellPage;
                userType.StaticInitializer = StaticInitializer_104_ShellPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 105: // Sydavex.Pages.SitePage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_105_SitePage;
                userType.StaticInitializer = StaticInitializer_105_SitePage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 106: // Sydavex.Pages.TablesPage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_106_TablesPage;
                userType.StaticInitializer = StaticInitializer_106_TablesPage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 107: // Sydavex.Pages.WelcomePage
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_107_WelcomePage;
                userType.StaticInitializer = StaticInitializer_107_WelcomePage;
                
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 108: // Microsoft.UI.Xaml.Controls.TreeViewNode
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_108_TreeViewNode;
                userType.StaticInitializer = StaticInitializer_108_TreeViewNode;
                
                userType.AddMemberName("Children");
                userType.AddMemberName("Content");
                userType.AddMemberName("Depth");
                userType.AddMemberName("HasChildren");
                userType.AddMemberName("HasUnrealizedChildren");
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("Parent");
                userType.SetIsBindable();
                xamlType = userType;
                break;
            
            case 109:
                userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_109_IList;
                userType.CollectionAdd = VectorAdd_109_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}

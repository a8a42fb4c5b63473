#pragma warning disable 1591

namespace Sydavex.Sydavex_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;

    using global::System.Runtime.CompilerServices;

    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Interop;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Media.Imaging;
    using global::Microsoft.UI.Xaml.Navigation;

    using global::Sydavex.Views;

    using global::Microsoft.UI.Xaml.Markup;

    internal partial class XamlTypeInfoProvider
    {
        private List<IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(_otherProviders == null)
                {
                    List<IXamlMetadataProvider> newProviders = new List<IXamlMetadataProvider>();

                    IXamlMetadataProvider newProvider;
                    newProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    newProviders.Add(newProvider);

                    _otherProviders = newProviders;
                }
                return _otherProviders;
            }
        }

        private IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            IXamlType xamlType = null;
            IXamlType partialTypeInfo = null;
            foreach (var provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(typeName);
                if(xamlType != null)
                {
                    if (xamlType.IsConstructible)
                        return xamlType;

                    partialTypeInfo = xamlType;
                }
            }
            
            return partialTypeInfo;
        }

        private IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            IXamlType xamlType = null;
            IXamlType partialTypeInfo = null;
            foreach (var provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(type);
                if(xamlType != null)
                {
                    if (xamlType.IsConstructible)
                        return xamlType;

                    partialTypeInfo = xamlType;
                }
            }

            return partialTypeInfo;
        }

        // Property Getters/Setters

        private object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources;
        }
        
        private void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources = (bool) Value;
        }
        
        private object get_1_RadialGradientBrush_GradientStops(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientStops;
        }
        
        private object get_2_RadialGradientBrush_Center(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).Center;
        }
        
        private void set_2_RadialGradientBrush_Center(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).Center = (global::Windows.Foundation.Point) Value;
        }
        
        private object get_3_RadialGradientBrush_GradientOrigin(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientOrigin;
        }
        
        private void set_3_RadialGradientBrush_GradientOrigin(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientOrigin = (global::Windows.Foundation.Point) Value;
        }
        
        private object get_4_RadialGradientBrush_InterpolationSpace(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).InterpolationSpace;
        }
        
        private void set_4_RadialGradientBrush_InterpolationSpace(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).InterpolationSpace = (global::Microsoft.UI.Composition.CompositionColorSpace) Value;
        }
        
        private object get_5_RadialGradientBrush_MappingMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).MappingMode;
        }
        
        private void set_5_RadialGradientBrush_MappingMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).MappingMode = (global::Microsoft.UI.Xaml.Media.BrushMappingMode) Value;
        }
        
        private object get_6_RadialGradientBrush_RadiusX(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusX;
        }
        
        private void set_6_RadialGradientBrush_RadiusX(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusX = (double) Value;
        }
        
        private object get_7_RadialGradientBrush_RadiusY(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusY;
        }
        
        private void set_7_RadialGradientBrush_RadiusY(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusY = (double) Value;
        }
        
        private object get_8_RadialGradientBrush_SpreadMethod(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).SpreadMethod;
        }
        
        private void set_8_RadialGradientBrush_SpreadMethod(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).SpreadMethod = (global::Microsoft.UI.Xaml.Media.GradientSpreadMethod) Value;
        }
        
        private object get_9_MainWindow_Theme(object instance)
        {
            return ((global::Sydavex.MainWindow)instance).Theme;
        }
        
        private object get_10_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }
        
        private void set_10_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.A = (byte) Value;
        }
        
        private object get_11_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }
        
        private void set_11_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.R = (byte) Value;
        }
        
        private object get_12_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }
        
        private void set_12_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.G = (byte) Value;
        }
        
        private object get_13_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }
        
        private void set_13_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.B = (byte) Value;
        }
        
        private object get_14_AcrylicBrush_TintColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor;
        }
        
        private void set_14_AcrylicBrush_TintColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor = (global::Windows.UI.Color) Value;
        }
        
        private object get_15_AcrylicBrush_TintOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity;
        }
        
        private void set_15_AcrylicBrush_TintOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity = (double) Value;
        }
        
        private object get_16_AcrylicBrush_TintLuminosityOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity;
        }
        
        private void set_16_AcrylicBrush_TintLuminosityOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity = (global::System.Nullable<double>) Value;
        }
        
        private object get_17_AcrylicBrush_AlwaysUseFallback(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback;
        }
        
        private void set_17_AcrylicBrush_AlwaysUseFallback(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback = (bool) Value;
        }
        
        private object get_18_AcrylicBrush_TintTransitionDuration(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration;
        }
        
        private void set_18_AcrylicBrush_TintTransitionDuration(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration = (global::System.TimeSpan) Value;
        }
        
        private object get_19_CornerRadius_TopLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).TopLeft;
        }
        
        private void set_19_CornerRadius_TopLeft(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.TopLeft = (double) Value;
        }
        
        private object get_20_CornerRadius_TopRight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).TopRight;
        }
        
        private void set_20_CornerRadius_TopRight(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.TopRight = (double) Value;
        }
        
        private object get_21_CornerRadius_BottomRight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).BottomRight;
        }
        
        private void set_21_CornerRadius_BottomRight(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.BottomRight = (double) Value;
        }
        
        private object get_22_CornerRadius_BottomLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).BottomLeft;
        }
        
        private void set_22_CornerRadius_BottomLeft(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.BottomLeft = (double) Value;
        }
        
        private object get_23_Tr_Key(object instance)
        {
            return ((global::Sydavex.Core.Tr)instance).Key;
        }
        
        private void set_23_Tr_Key(object instance, object Value)
        {
            ((global::Sydavex.Core.Tr)instance).Key = (string) Value;
        }
        
        private object get_24_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        
        private void set_24_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = (global::System.Object) Value;
        }
        
        private object get_25_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        
        private void set_25_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = (global::System.Object) Value;
        }
        
        private object get_26_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        
        private void set_26_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout) Value;
        }
        
        private object get_27_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        
        private void set_27_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush) Value;
        }
        
        private object get_28_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        
        private void set_28_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (double) Value;
        }
        
        private object get_29_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        
        private void set_29_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider) Value;
        }
        
        private object get_30_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        
        private object get_31_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        
        private void set_31_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (double) Value;
        }
        
        private object get_32_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }
        
        private void set_32_StackLayout_Spacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (double) Value;
        }
        
        private object get_33_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }
        
        private void set_33_StackLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation) Value;
        }
        
        private object get_34_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        
        private object get_35_UniformGridLayout_MinItemWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth;
        }
        
        private void set_35_UniformGridLayout_MinItemWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth = (double) Value;
        }
        
        private object get_36_UniformGridLayout_MinItemHeight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight;
        }
        
        private void set_36_UniformGridLayout_MinItemHeight(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight = (double) Value;
        }
        
        private object get_37_UniformGridLayout_MinColumnSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing;
        }
        
        private void set_37_UniformGridLayout_MinColumnSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing = (double) Value;
        }
        
        private object get_38_UniformGridLayout_MinRowSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing;
        }
        
        private void set_38_UniformGridLayout_MinRowSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing = (double) Value;
        }
        
        private object get_39_UniformGridLayout_ItemsStretch(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch;
        }
        
        private void set_39_UniformGridLayout_ItemsStretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch) Value;
        }
        
        private object get_40_UniformGridLayout_ItemsJustification(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification;
        }
        
        private void set_40_UniformGridLayout_ItemsJustification(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification) Value;
        }
        
        private object get_41_UniformGridLayout_MaximumRowsOrColumns(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns;
        }
        
        private void set_41_UniformGridLayout_MaximumRowsOrColumns(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns = (int) Value;
        }
        
        private object get_42_UniformGridLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation;
        }
        
        private void set_42_UniformGridLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation) Value;
        }
        
        private object get_43_ProgressBar_IsIndeterminate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate;
        }
        
        private void set_43_ProgressBar_IsIndeterminate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate = (bool) Value;
        }
        
        private object get_44_ProgressBar_ShowError(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError;
        }
        
        private void set_44_ProgressBar_ShowError(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError = (bool) Value;
        }
        
        private object get_45_ProgressBar_ShowPaused(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused;
        }
        
        private void set_45_ProgressBar_ShowPaused(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused = (bool) Value;
        }
        
        private object get_46_ProgressBar_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).TemplateSettings;
        }
        
        private object get_47_ProgressRing_IsActive(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        
        private void set_47_ProgressRing_IsActive(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (bool) Value;
        }
        
        private object get_48_ProgressRing_IsIndeterminate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        
        private void set_48_ProgressRing_IsIndeterminate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (bool) Value;
        }
        
        private object get_49_ProgressRing_Maximum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        
        private void set_49_ProgressRing_Maximum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (double) Value;
        }
        
        private object get_50_ProgressRing_Minimum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        
        private void set_50_ProgressRing_Minimum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (double) Value;
        }
        
        private object get_51_ProgressRing_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        
        private object get_52_ProgressRing_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        
        private void set_52_ProgressRing_Value(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (double) Value;
        }
        
        private object get_53_InfoBar_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
        }
        
        private void set_53_InfoBar_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = (global::System.Object) Value;
        }
        
        private object get_54_InfoBar_IsOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
        }
        
        private void set_54_InfoBar_IsOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (bool) Value;
        }
        
        private object get_55_InfoBar_IsClosable(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
        }
        
        private void set_55_InfoBar_IsClosable(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (bool) Value;
        }
        
        private object get_56_InfoBar_Severity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
        
        private void set_56_InfoBar_Severity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity) Value;
        }
        
        private object get_57_InfoBar_Message(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
        }
        
        private void set_57_InfoBar_Message(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (string) Value;
        }
        
        private object get_58_InfoBar_ActionButton(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        
        private void set_58_InfoBar_ActionButton(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase) Value;
        }
        
        private object get_59_InfoBar_CloseButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        
        private void set_59_InfoBar_CloseButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand) Value;
        }
        
        private object get_60_InfoBar_CloseButtonCommandParameter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        
        private void set_60_InfoBar_CloseButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (global::System.Object) Value;
        }
        
        private object get_61_InfoBar_CloseButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        
        private void set_61_InfoBar_CloseButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }
        
        private object get_62_InfoBar_ContentTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        
        private void set_62_InfoBar_ContentTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        
        private object get_63_InfoBar_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        
        private void set_63_InfoBar_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource) Value;
        }
        
        private object get_64_InfoBar_IsIconVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        
        private void set_64_InfoBar_IsIconVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (bool) Value;
        }
        
        private object get_65_InfoBar_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        
        private object get_66_InfoBar_Title(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        
        private void set_66_InfoBar_Title(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (string) Value;
        }
        
        private object get_67_DashboardPage_Vm(object instance)
        {
            return ((global::Sydavex.Views.DashboardPage)instance).Vm;
        }
        
        private object get_68_NumberBox_Minimum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum;
        }
        
        private void set_68_NumberBox_Minimum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum = (double) Value;
        }
        
        private object get_69_NumberBox_Maximum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum;
        }
        
        private void set_69_NumberBox_Maximum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum = (double) Value;
        }
        
        private object get_70_NumberBox_SpinButtonPlacementMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode;
        }
        
        private void set_70_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode) Value;
        }
        
        private object get_71_NumberBox_PlaceholderText(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText;
        }
        
        private void set_71_NumberBox_PlaceholderText(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText = (string) Value;
        }
        
        private object get_72_NumberBox_AcceptsExpression(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression;
        }
        
        private void set_72_NumberBox_AcceptsExpression(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression = (bool) Value;
        }
        
        private object get_73_NumberBox_Description(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description;
        }
        
        private void set_73_NumberBox_Description(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description = (global::System.Object) Value;
        }
        
        private object get_74_NumberBox_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header;
        }
        
        private void set_74_NumberBox_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header = (global::System.Object) Value;
        }
        
        private object get_75_NumberBox_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate;
        }
        
        private void set_75_NumberBox_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        
        private object get_76_NumberBox_IsWrapEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled;
        }
        
        private void set_76_NumberBox_IsWrapEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled = (bool) Value;
        }
        
        private object get_77_NumberBox_LargeChange(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange;
        }
        
        private void set_77_NumberBox_LargeChange(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange = (double) Value;
        }
        
        private object get_78_NumberBox_NumberFormatter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter;
        }
        
        private void set_78_NumberBox_NumberFormatter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2) Value;
        }
        
        private object get_79_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus;
        }
        
        private void set_79_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus = (bool) Value;
        }
        
        private object get_80_NumberBox_SelectionFlyout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout;
        }
        
        private void set_80_NumberBox_SelectionFlyout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase) Value;
        }
        
        private object get_81_NumberBox_SelectionHighlightColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor;
        }
        
        private void set_81_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush) Value;
        }
        
        private object get_82_NumberBox_SmallChange(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange;
        }
        
        private void set_82_NumberBox_SmallChange(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange = (double) Value;
        }
        
        private object get_83_NumberBox_Text(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text;
        }
        
        private void set_83_NumberBox_Text(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text = (string) Value;
        }
        
        private object get_84_NumberBox_TextReadingOrder(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder;
        }
        
        private void set_84_NumberBox_TextReadingOrder(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder) Value;
        }
        
        private object get_85_NumberBox_ValidationMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode;
        }
        
        private void set_85_NumberBox_ValidationMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode) Value;
        }
        
        private object get_86_NumberBox_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value;
        }
        
        private void set_86_NumberBox_Value(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value = (double) Value;
        }
        
        private object get_87_WrapPanel_HorizontalSpacing(object instance)
        {
            return ((global::Sydavex.Views.Controls.WrapPanel)instance).HorizontalSpacing;
        }
        
        private void set_87_WrapPanel_HorizontalSpacing(object instance, object Value)
        {
            ((global::Sydavex.Views.Controls.WrapPanel)instance).HorizontalSpacing = (double) Value;
        }
        
        private object get_88_WrapPanel_VerticalSpacing(object instance)
        {
            return ((global::Sydavex.Views.Controls.WrapPanel)instance).VerticalSpacing;
        }
        
        private void set_88_WrapPanel_VerticalSpacing(object instance, object Value)
        {
            ((global::Sydavex.Views.Controls.WrapPanel)instance).VerticalSpacing = (double) Value;
        }
        
        private object get_89_PosPage_Vm(object instance)
        {
            return ((global::Sydavex.Views.PosPage)instance).Vm;
        }
        
        private object get_90_Thickness_Left(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Left;
        }
        
        private void set_90_Thickness_Left(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Left = (double) Value;
        }
        
        private object get_91_Thickness_Top(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Top;
        }
        
        private void set_91_Thickness_Top(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Top = (double) Value;
        }
        
        private object get_92_Thickness_Right(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Right;
        }
        
        private void set_92_Thickness_Right(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Right = (double) Value;
        }
        
        private object get_93_Thickness_Bottom(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Bottom;
        }
        
        private void set_93_Thickness_Bottom(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Bottom = (double) Value;
        }
        
        private object get_94_NavigationView_PaneDisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
        }
        
        private void set_94_NavigationView_PaneDisplayMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode) Value;
        }
        
        private object get_95_NavigationView_IsBackButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
        }
        
        private void set_95_NavigationView_IsBackButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible) Value;
        }
        
        private object get_96_NavigationView_IsSettingsVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
        }
        
        private void set_96_NavigationView_IsSettingsVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (bool) Value;
        }
        
        private object get_97_NavigationView_OpenPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
        }
        
        private void set_97_NavigationView_OpenPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (double) Value;
        }
        
        private object get_98_NavigationView_CompactModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
        }
        
        private void set_98_NavigationView_CompactModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (double) Value;
        }
        
        private object get_99_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
        }
        
        private void set_99_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (double) Value;
        }
        
        private object get_100_NavigationView_PaneFooter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
        }
        
        private void set_100_NavigationView_PaneFooter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        
        private object get_101_NavigationView_AlwaysShowHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
        }
        
        private void set_101_NavigationView_AlwaysShowHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (bool) Value;
        }
        
        private object get_102_NavigationView_AutoSuggestBox(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
        }
        
        private void set_102_NavigationView_AutoSuggestBox(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox) Value;
        }
        
        private object get_103_NavigationView_CompactPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
        }
        
        private void set_103_NavigationView_CompactPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (double) Value;
        }
        
        private object get_104_NavigationView_ContentOverlay(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
        }
        
        private void set_104_NavigationView_ContentOverlay(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        
        private object get_105_NavigationView_DisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
        }
        
        private object get_106_NavigationView_FooterMenuItems(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItems;
        }
        
        private object get_107_NavigationView_FooterMenuItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource;
        }
        
        private void set_107_NavigationView_FooterMenuItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = (global::System.Object) Value;
        }
        
        private object get_108_NavigationView_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
        }
        
        private void set_108_NavigationView_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = (global::System.Object) Value;
        }
        
        private object get_109_NavigationView_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
        }
        
        private void set_109_NavigationView_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        
        private object get_110_NavigationView_IsBackEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
        }
        
        private void set_110_NavigationView_IsBackEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (bool) Value;
        }
        
        private object get_111_NavigationView_IsPaneOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
        }
        
        private void set_111_NavigationView_IsPaneOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (bool) Value;
        }
        
        private object get_112_NavigationView_IsPaneToggleButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
        }
        
        private void set_112_NavigationView_IsPaneToggleButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (bool) Value;
        }
        
        private object get_113_NavigationView_IsPaneVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
        }
        
        private void set_113_NavigationView_IsPaneVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (bool) Value;
        }
        
        private object get_114_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
        }
        
        private void set_114_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (bool) Value;
        }
        
        private object get_115_NavigationView_MenuItemContainerStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
        }
        
        private void set_115_NavigationView_MenuItemContainerStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }
        
        private object get_116_NavigationView_MenuItemContainerStyleSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
        }
        
        private void set_116_NavigationView_MenuItemContainerStyleSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector) Value;
        }
        
        private object get_117_NavigationView_MenuItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
        }
        
        private void set_117_NavigationView_MenuItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        
        private object get_118_NavigationView_MenuItemTemplateSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
        }
        
        private void set_118_NavigationView_MenuItemTemplateSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector) Value;
        }
        
        private object get_119_NavigationView_MenuItems(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
        }
        
        private object get_120_NavigationView_MenuItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
        }
        
        private void set_120_NavigationView_MenuItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = (global::System.Object) Value;
        }
        
        private object get_121_NavigationView_OverflowLabelMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
        }
        
        private void set_121_NavigationView_OverflowLabelMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode) Value;
        }
        
        private object get_122_NavigationView_PaneCustomContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
        }
        
        private void set_122_NavigationView_PaneCustomContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        
        private object get_123_NavigationView_PaneHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
        }
        
        private void set_123_NavigationView_PaneHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        
        private object get_124_NavigationView_PaneTitle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
        }
        
        private void set_124_NavigationView_PaneTitle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (string) Value;
        }
        
        private object get_125_NavigationView_PaneToggleButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
        }
        
        private void set_125_NavigationView_PaneToggleButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }
        
        private object get_126_NavigationView_SelectedItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
        }
        
        private void set_126_NavigationView_SelectedItem(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = (global::System.Object) Value;
        }
        
        private object get_127_NavigationView_SelectionFollowsFocus(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
        }
        
        private void set_127_NavigationView_SelectionFollowsFocus(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus) Value;
        }
        
        private object get_128_NavigationView_SettingsItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
        }
        
        private object get_129_NavigationView_ShoulderNavigationEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
        }
        
        private void set_129_NavigationView_ShoulderNavigationEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled) Value;
        }
        
        private object get_130_NavigationView_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
        }
        
        private object get_131_TreeViewNode_Children(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Children;
        }
        
        private object get_132_TreeViewNode_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content;
        }
        
        private void set_132_TreeViewNode_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content = (global::System.Object) Value;
        }
        
        private object get_133_TreeViewNode_Depth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Depth;
        }
        
        private object get_134_TreeViewNode_HasChildren(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasChildren;
        }
        
        private object get_135_TreeViewNode_HasUnrealizedChildren(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren;
        }
        
        private void set_135_TreeViewNode_HasUnrealizedChildren(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren = (bool) Value;
        }
        
        private object get_136_TreeViewNode_IsExpanded(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded;
        }
        
        private void set_136_TreeViewNode_IsExpanded(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded = (bool) Value;
        }
        
        private object get_137_TreeViewNode_Parent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Parent;
        }
        
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Sydavex.Sydavex_XamlTypeInfo.XamlMember xamlMember = null;
            switch (longMemberName)
            {
            case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "UseCompactResources", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_0_XamlControlsResources_UseCompactResources;
                xamlMember.Setter = set_0_XamlControlsResources_UseCompactResources;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientStops":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "GradientStops", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>");
                xamlMember.Getter = get_1_RadialGradientBrush_GradientStops;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.Center":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Center", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_2_RadialGradientBrush_Center;
                xamlMember.Setter = set_2_RadialGradientBrush_Center;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientOrigin":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "GradientOrigin", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_3_RadialGradientBrush_GradientOrigin;
                xamlMember.Setter = set_3_RadialGradientBrush_GradientOrigin;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.InterpolationSpace":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "InterpolationSpace", "Microsoft.UI.Composition.CompositionColorSpace");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_4_RadialGradientBrush_InterpolationSpace;
                xamlMember.Setter = set_4_RadialGradientBrush_InterpolationSpace;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.MappingMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MappingMode", "Microsoft.UI.Xaml.Media.BrushMappingMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_5_RadialGradientBrush_MappingMode;
                xamlMember.Setter = set_5_RadialGradientBrush_MappingMode;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.RadiusX":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "RadiusX", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_6_RadialGradientBrush_RadiusX;
                xamlMember.Setter = set_6_RadialGradientBrush_RadiusX;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.RadiusY":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "RadiusY", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_7_RadialGradientBrush_RadiusY;
                xamlMember.Setter = set_7_RadialGradientBrush_RadiusY;
                break;
            case "Microsoft.UI.Xaml.Media.RadialGradientBrush.SpreadMethod":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SpreadMethod", "Microsoft.UI.Xaml.Media.GradientSpreadMethod");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_8_RadialGradientBrush_SpreadMethod;
                xamlMember.Setter = set_8_RadialGradientBrush_SpreadMethod;
                break;
            case "Sydavex.MainWindow.Theme":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Theme", "Microsoft.UI.Xaml.ElementTheme");
                xamlMember.Getter = get_9_MainWindow_Theme;
                xamlMember.SetIsReadOnly();
                break;
            case "Windows.UI.Color.A":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "A", "Byte");
                xamlMember.Getter = get_10_Color_A;
                xamlMember.Setter = set_10_Color_A;
                break;
            case "Windows.UI.Color.R":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "R", "Byte");
                xamlMember.Getter = get_11_Color_R;
                xamlMember.Setter = set_11_Color_R;
                break;
            case "Windows.UI.Color.G":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "G", "Byte");
                xamlMember.Getter = get_12_Color_G;
                xamlMember.Setter = set_12_Color_G;
                break;
            case "Windows.UI.Color.B":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "B", "Byte");
                xamlMember.Getter = get_13_Color_B;
                xamlMember.Setter = set_13_Color_B;
                break;
            case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintColor":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TintColor", "Windows.UI.Color");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_14_AcrylicBrush_TintColor;
                xamlMember.Setter = set_14_AcrylicBrush_TintColor;
                break;
            case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintOpacity":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TintOpacity", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_15_AcrylicBrush_TintOpacity;
                xamlMember.Setter = set_15_AcrylicBrush_TintOpacity;
                break;
            case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintLuminosityOpacity":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TintLuminosityOpacity", "System.Nullable`1<Double>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_16_AcrylicBrush_TintLuminosityOpacity;
                xamlMember.Setter = set_16_AcrylicBrush_TintLuminosityOpacity;
                break;
            case "Microsoft.UI.Xaml.Media.AcrylicBrush.AlwaysUseFallback":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "AlwaysUseFallback", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_17_AcrylicBrush_AlwaysUseFallback;
                xamlMember.Setter = set_17_AcrylicBrush_AlwaysUseFallback;
                break;
            case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintTransitionDuration":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TintTransitionDuration", "TimeSpan");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_18_AcrylicBrush_TintTransitionDuration;
                xamlMember.Setter = set_18_AcrylicBrush_TintTransitionDuration;
                break;
            case "Microsoft.UI.Xaml.CornerRadius.TopLeft":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TopLeft", "Double");
                xamlMember.Getter = get_19_CornerRadius_TopLeft;
                xamlMember.Setter = set_19_CornerRadius_TopLeft;
                break;
            case "Microsoft.UI.Xaml.CornerRadius.TopRight":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TopRight", "Double");
                xamlMember.Getter = get_20_CornerRadius_TopRight;
                xamlMember.Setter = set_20_CornerRadius_TopRight;
                break;
            case "Microsoft.UI.Xaml.CornerRadius.BottomRight":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "BottomRight", "Double");
                xamlMember.Getter = get_21_CornerRadius_BottomRight;
                xamlMember.Setter = set_21_CornerRadius_BottomRight;
                break;
            case "Microsoft.UI.Xaml.CornerRadius.BottomLeft":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "BottomLeft", "Double");
                xamlMember.Getter = get_22_CornerRadius_BottomLeft;
                xamlMember.Setter = set_22_CornerRadius_BottomLeft;
                break;
            case "Sydavex.Core.Tr.Key":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Key", "String");
                xamlMember.Getter = get_23_Tr_Key;
                xamlMember.Setter = set_23_Tr_Key;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemTemplate", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_24_ItemsRepeater_ItemTemplate;
                xamlMember.Setter = set_24_ItemsRepeater_ItemTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_25_ItemsRepeater_ItemsSource;
                xamlMember.Setter = set_25_ItemsRepeater_ItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_26_ItemsRepeater_Layout;
                xamlMember.Setter = set_26_ItemsRepeater_Layout;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_27_ItemsRepeater_Background;
                xamlMember.Setter = set_27_ItemsRepeater_Background;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HorizontalCacheLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_28_ItemsRepeater_HorizontalCacheLength;
                xamlMember.Setter = set_28_ItemsRepeater_HorizontalCacheLength;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemTransitionProvider", "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_29_ItemsRepeater_ItemTransitionProvider;
                xamlMember.Setter = set_29_ItemsRepeater_ItemTransitionProvider;
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");
                xamlMember.Getter = get_30_ItemsRepeater_ItemsSourceView;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "VerticalCacheLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_31_ItemsRepeater_VerticalCacheLength;
                xamlMember.Setter = set_31_ItemsRepeater_VerticalCacheLength;
                break;
            case "Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Spacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_32_StackLayout_Spacing;
                xamlMember.Setter = set_32_StackLayout_Spacing;
                break;
            case "Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_33_StackLayout_Orientation;
                xamlMember.Setter = set_33_StackLayout_Orientation;
                break;
            case "Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IndexBasedLayoutOrientation", "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");
                xamlMember.Getter = get_34_Layout_IndexBasedLayoutOrientation;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemWidth":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MinItemWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_35_UniformGridLayout_MinItemWidth;
                xamlMember.Setter = set_35_UniformGridLayout_MinItemWidth;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemHeight":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MinItemHeight", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_36_UniformGridLayout_MinItemHeight;
                xamlMember.Setter = set_36_UniformGridLayout_MinItemHeight;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinColumnSpacing":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MinColumnSpacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_37_UniformGridLayout_MinColumnSpacing;
                xamlMember.Setter = set_37_UniformGridLayout_MinColumnSpacing;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinRowSpacing":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MinRowSpacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_38_UniformGridLayout_MinRowSpacing;
                xamlMember.Setter = set_38_UniformGridLayout_MinRowSpacing;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsStretch":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemsStretch", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_39_UniformGridLayout_ItemsStretch;
                xamlMember.Setter = set_39_UniformGridLayout_ItemsStretch;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsJustification":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ItemsJustification", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_40_UniformGridLayout_ItemsJustification;
                xamlMember.Setter = set_40_UniformGridLayout_ItemsJustification;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MaximumRowsOrColumns":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MaximumRowsOrColumns", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_41_UniformGridLayout_MaximumRowsOrColumns;
                xamlMember.Setter = set_41_UniformGridLayout_MaximumRowsOrColumns;
                break;
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.Orientation":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_42_UniformGridLayout_Orientation;
                xamlMember.Setter = set_42_UniformGridLayout_Orientation;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsIndeterminate", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_43_ProgressBar_IsIndeterminate;
                xamlMember.Setter = set_43_ProgressBar_IsIndeterminate;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ShowError", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_44_ProgressBar_ShowError;
                xamlMember.Setter = set_44_ProgressBar_ShowError;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ShowPaused", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_45_ProgressBar_ShowPaused;
                xamlMember.Setter = set_45_ProgressBar_ShowPaused;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                xamlMember.Getter = get_46_ProgressBar_TemplateSettings;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsActive", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_47_ProgressRing_IsActive;
                xamlMember.Setter = set_47_ProgressRing_IsActive;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsIndeterminate", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_48_ProgressRing_IsIndeterminate;
                xamlMember.Setter = set_48_ProgressRing_IsIndeterminate;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_49_ProgressRing_Maximum;
                xamlMember.Setter = set_49_ProgressRing_Maximum;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_50_ProgressRing_Minimum;
                xamlMember.Setter = set_50_ProgressRing_Minimum;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                xamlMember.Getter = get_51_ProgressRing_TemplateSettings;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_52_ProgressRing_Value;
                xamlMember.Setter = set_52_ProgressRing_Value;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.Content":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Content", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_53_InfoBar_Content;
                xamlMember.Setter = set_53_InfoBar_Content;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsOpen":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsOpen", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_54_InfoBar_IsOpen;
                xamlMember.Setter = set_54_InfoBar_IsOpen;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsClosable":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsClosable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_55_InfoBar_IsClosable;
                xamlMember.Setter = set_55_InfoBar_IsClosable;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.Severity":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Severity", "Microsoft.UI.Xaml.Controls.InfoBarSeverity");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_56_InfoBar_Severity;
                xamlMember.Setter = set_56_InfoBar_Severity;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.Message":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Message", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_57_InfoBar_Message;
                xamlMember.Setter = set_57_InfoBar_Message;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.ActionButton":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ActionButton", "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_58_InfoBar_ActionButton;
                xamlMember.Setter = set_58_InfoBar_ActionButton;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "CloseButtonCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_59_InfoBar_CloseButtonCommand;
                xamlMember.Setter = set_59_InfoBar_CloseButtonCommand;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "CloseButtonCommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_60_InfoBar_CloseButtonCommandParameter;
                xamlMember.Setter = set_60_InfoBar_CloseButtonCommandParameter;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "CloseButtonStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_61_InfoBar_CloseButtonStyle;
                xamlMember.Setter = set_61_InfoBar_CloseButtonStyle;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_62_InfoBar_ContentTemplate;
                xamlMember.Setter = set_62_InfoBar_ContentTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.IconSource":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_63_InfoBar_IconSource;
                xamlMember.Setter = set_63_InfoBar_IconSource;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsIconVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_64_InfoBar_IsIconVisible;
                xamlMember.Setter = set_64_InfoBar_IsIconVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_65_InfoBar_TemplateSettings;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.InfoBar.Title":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_66_InfoBar_Title;
                xamlMember.Setter = set_66_InfoBar_Title;
                break;
            case "Sydavex.Views.DashboardPage.Vm":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Vm", "Sydavex.ViewModels.DashboardViewModel");
                xamlMember.Getter = get_67_DashboardPage_Vm;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Minimum":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_68_NumberBox_Minimum;
                xamlMember.Setter = set_68_NumberBox_Minimum;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Maximum":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_69_NumberBox_Maximum;
                xamlMember.Setter = set_69_NumberBox_Maximum;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.SpinButtonPlacementMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SpinButtonPlacementMode", "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_70_NumberBox_SpinButtonPlacementMode;
                xamlMember.Setter = set_70_NumberBox_SpinButtonPlacementMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.PlaceholderText":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PlaceholderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_71_NumberBox_PlaceholderText;
                xamlMember.Setter = set_71_NumberBox_PlaceholderText;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.AcceptsExpression":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "AcceptsExpression", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_72_NumberBox_AcceptsExpression;
                xamlMember.Setter = set_72_NumberBox_AcceptsExpression;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Description":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Description", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_73_NumberBox_Description;
                xamlMember.Setter = set_73_NumberBox_Description;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Header":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_74_NumberBox_Header;
                xamlMember.Setter = set_74_NumberBox_Header;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.HeaderTemplate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_75_NumberBox_HeaderTemplate;
                xamlMember.Setter = set_75_NumberBox_HeaderTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.IsWrapEnabled":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsWrapEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_76_NumberBox_IsWrapEnabled;
                xamlMember.Setter = set_76_NumberBox_IsWrapEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.LargeChange":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "LargeChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_77_NumberBox_LargeChange;
                xamlMember.Setter = set_77_NumberBox_LargeChange;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.NumberFormatter":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "NumberFormatter", "Windows.Globalization.NumberFormatting.INumberFormatter2");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_78_NumberBox_NumberFormatter;
                xamlMember.Setter = set_78_NumberBox_NumberFormatter;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.PreventKeyboardDisplayOnProgrammaticFocus":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PreventKeyboardDisplayOnProgrammaticFocus", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_79_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                xamlMember.Setter = set_79_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionFlyout":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SelectionFlyout", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_80_NumberBox_SelectionFlyout;
                xamlMember.Setter = set_80_NumberBox_SelectionFlyout;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionHighlightColor":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SelectionHighlightColor", "Microsoft.UI.Xaml.Media.SolidColorBrush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_81_NumberBox_SelectionHighlightColor;
                xamlMember.Setter = set_81_NumberBox_SelectionHighlightColor;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.SmallChange":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SmallChange", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_82_NumberBox_SmallChange;
                xamlMember.Setter = set_82_NumberBox_SmallChange;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Text":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Text", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_83_NumberBox_Text;
                xamlMember.Setter = set_83_NumberBox_Text;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.TextReadingOrder":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TextReadingOrder", "Microsoft.UI.Xaml.TextReadingOrder");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_84_NumberBox_TextReadingOrder;
                xamlMember.Setter = set_84_NumberBox_TextReadingOrder;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.ValidationMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ValidationMode", "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_85_NumberBox_ValidationMode;
                xamlMember.Setter = set_85_NumberBox_ValidationMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NumberBox.Value":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_86_NumberBox_Value;
                xamlMember.Setter = set_86_NumberBox_Value;
                break;
            case "Sydavex.Views.Controls.WrapPanel.HorizontalSpacing":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HorizontalSpacing", "Double");
                xamlMember.Getter = get_87_WrapPanel_HorizontalSpacing;
                xamlMember.Setter = set_87_WrapPanel_HorizontalSpacing;
                break;
            case "Sydavex.Views.Controls.WrapPanel.VerticalSpacing":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "VerticalSpacing", "Double");
                xamlMember.Getter = get_88_WrapPanel_VerticalSpacing;
                xamlMember.Setter = set_88_WrapPanel_VerticalSpacing;
                break;
            case "Sydavex.Views.PosPage.Vm":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Vm", "Sydavex.ViewModels.PosViewModel");
                xamlMember.Getter = get_89_PosPage_Vm;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Thickness.Left":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Left", "Double");
                xamlMember.Getter = get_90_Thickness_Left;
                xamlMember.Setter = set_90_Thickness_Left;
                break;
            case "Microsoft.UI.Xaml.Thickness.Top":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Top", "Double");
                xamlMember.Getter = get_91_Thickness_Top;
                xamlMember.Setter = set_91_Thickness_Top;
                break;
            case "Microsoft.UI.Xaml.Thickness.Right":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Right", "Double");
                xamlMember.Getter = get_92_Thickness_Right;
                xamlMember.Setter = set_92_Thickness_Right;
                break;
            case "Microsoft.UI.Xaml.Thickness.Bottom":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Bottom", "Double");
                xamlMember.Getter = get_93_Thickness_Bottom;
                xamlMember.Setter = set_93_Thickness_Bottom;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_94_NavigationView_PaneDisplayMode;
                xamlMember.Setter = set_94_NavigationView_PaneDisplayMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_95_NavigationView_IsBackButtonVisible;
                xamlMember.Setter = set_95_NavigationView_IsBackButtonVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsSettingsVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_96_NavigationView_IsSettingsVisible;
                xamlMember.Setter = set_96_NavigationView_IsSettingsVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "OpenPaneLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_97_NavigationView_OpenPaneLength;
                xamlMember.Setter = set_97_NavigationView_OpenPaneLength;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "CompactModeThresholdWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_98_NavigationView_CompactModeThresholdWidth;
                xamlMember.Setter = set_98_NavigationView_CompactModeThresholdWidth;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_99_NavigationView_ExpandedModeThresholdWidth;
                xamlMember.Setter = set_99_NavigationView_ExpandedModeThresholdWidth;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_100_NavigationView_PaneFooter;
                xamlMember.Setter = set_100_NavigationView_PaneFooter;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "AlwaysShowHeader", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_101_NavigationView_AlwaysShowHeader;
                xamlMember.Setter = set_101_NavigationView_AlwaysShowHeader;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_102_NavigationView_AutoSuggestBox;
                xamlMember.Setter = set_102_NavigationView_AutoSuggestBox;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "CompactPaneLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_103_NavigationView_CompactPaneLength;
                xamlMember.Setter = set_103_NavigationView_CompactPaneLength;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_104_NavigationView_ContentOverlay;
                xamlMember.Setter = set_104_NavigationView_ContentOverlay;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_105_NavigationView_DisplayMode;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_106_NavigationView_FooterMenuItems;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "FooterMenuItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_107_NavigationView_FooterMenuItemsSource;
                xamlMember.Setter = set_107_NavigationView_FooterMenuItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_108_NavigationView_Header;
                xamlMember.Setter = set_108_NavigationView_Header;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_109_NavigationView_HeaderTemplate;
                xamlMember.Setter = set_109_NavigationView_HeaderTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsBackEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_110_NavigationView_IsBackEnabled;
                xamlMember.Setter = set_110_NavigationView_IsBackEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsPaneOpen", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_111_NavigationView_IsPaneOpen;
                xamlMember.Setter = set_111_NavigationView_IsPaneOpen;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_112_NavigationView_IsPaneToggleButtonVisible;
                xamlMember.Setter = set_112_NavigationView_IsPaneToggleButtonVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsPaneVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_113_NavigationView_IsPaneVisible;
                xamlMember.Setter = set_113_NavigationView_IsPaneVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_114_NavigationView_IsTitleBarAutoPaddingEnabled;
                xamlMember.Setter = set_114_NavigationView_IsTitleBarAutoPaddingEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_115_NavigationView_MenuItemContainerStyle;
                xamlMember.Setter = set_115_NavigationView_MenuItemContainerStyle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_116_NavigationView_MenuItemContainerStyleSelector;
                xamlMember.Setter = set_116_NavigationView_MenuItemContainerStyleSelector;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_117_NavigationView_MenuItemTemplate;
                xamlMember.Setter = set_117_NavigationView_MenuItemTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_118_NavigationView_MenuItemTemplateSelector;
                xamlMember.Setter = set_118_NavigationView_MenuItemTemplateSelector;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_119_NavigationView_MenuItems;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "MenuItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_120_NavigationView_MenuItemsSource;
                xamlMember.Setter = set_120_NavigationView_MenuItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_121_NavigationView_OverflowLabelMode;
                xamlMember.Setter = set_121_NavigationView_OverflowLabelMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_122_NavigationView_PaneCustomContent;
                xamlMember.Setter = set_122_NavigationView_PaneCustomContent;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_123_NavigationView_PaneHeader;
                xamlMember.Setter = set_123_NavigationView_PaneHeader;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneTitle", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_124_NavigationView_PaneTitle;
                xamlMember.Setter = set_124_NavigationView_PaneTitle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_125_NavigationView_PaneToggleButtonStyle;
                xamlMember.Setter = set_125_NavigationView_PaneToggleButtonStyle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SelectedItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_126_NavigationView_SelectedItem;
                xamlMember.Setter = set_126_NavigationView_SelectedItem;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_127_NavigationView_SelectionFollowsFocus;
                xamlMember.Setter = set_127_NavigationView_SelectionFollowsFocus;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "SettingsItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_128_NavigationView_SettingsItem;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_129_NavigationView_ShoulderNavigationEnabled;
                xamlMember.Setter = set_129_NavigationView_ShoulderNavigationEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_130_NavigationView_TemplateSettings;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                xamlMember.Getter = get_131_TreeViewNode_Children;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Content", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_132_TreeViewNode_Content;
                xamlMember.Setter = set_132_TreeViewNode_Content;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Depth", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_133_TreeViewNode_Depth;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HasChildren", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_134_TreeViewNode_HasChildren;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                xamlMember.Getter = get_135_TreeViewNode_HasUnrealizedChildren;
                xamlMember.Setter = set_135_TreeViewNode_HasUnrealizedChildren;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "IsExpanded", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_136_TreeViewNode_IsExpanded;
                xamlMember.Setter = set_136_TreeViewNode_IsExpanded;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                xamlMember = new global::Sydavex.Sydavex_XamlTypeInfo.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember.Getter = get_137_TreeViewNode_Parent;
                xamlMember.SetIsReadOnly();
                break;
            }
            return xamlMember;
        }
    }

    /// <summary>The app's XAML type information, for a host that asks for it as a provider.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class XamlMetaDataProvider : IXamlMetadataProvider
    {
        private XamlTypeInfoProvider _provider;

        private XamlTypeInfoProvider Provider => _provider ??= new XamlTypeInfoProvider();

        public IXamlType GetXamlType(Type type) => Provider.GetXamlTypeByType(type);

        public IXamlType GetXamlType(string fullName) => Provider.GetXamlTypeByName(fullName);

        public XmlnsDefinition[] GetXmlnsDefinitions() => Array.Empty<XmlnsDefinition>();
    }

    internal delegate object Activator();
    internal delegate void StaticInitializer();
    internal delegate void AddToCollection(object instance, object item);
    internal delegate void AddToDictionary(object instance, object key, object item);
    internal delegate object CreateFromStringMethod(string args);
    internal delegate object BoxInstanceMethod(object instance);
    internal delegate object Getter(object instance);
    internal delegate void Setter(object instance, object value);

    /// <summary>A type the XAML framework knows itself: only its name and CLR type are told.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlSystemBaseType : IXamlType
    {
        public XamlSystemBaseType(string fullName, Type underlyingType)
        {
            FullName = fullName;
            UnderlyingType = underlyingType;
        }

        public string FullName { get; }
        public Type UnderlyingType { get; }
        public virtual IXamlType BaseType => null;
        public virtual IXamlType BoxedType => null;
        public virtual IXamlMember ContentProperty => null;
        public virtual IXamlType ItemType => null;
        public virtual IXamlType KeyType => null;
        public virtual bool IsArray => UnderlyingType.IsArray;
        public virtual bool IsBindable => false;
        public virtual bool IsCollection => false;
        public virtual bool IsConstructible => UnderlyingType.GetConstructor(Type.EmptyTypes) != null;
        public virtual bool IsDictionary => false;
        public virtual bool IsMarkupExtension => typeof(MarkupExtension).IsAssignableFrom(UnderlyingType);
        public virtual IXamlMember GetMember(string name) => null;
        public virtual object ActivateInstance() => global::System.Activator.CreateInstance(UnderlyingType);
        public virtual object CreateFromString(string input) => XamlBindingHelper.ConvertValue(UnderlyingType, input);
        public virtual void AddToMap(object instance, object key, object item) => ((IDictionary<object, object>)instance).Add(key, item);
        public virtual void AddToVector(object instance, object item) => ((IList<object>)instance).Add(item);
        public virtual void RunInitializer() => RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle);
    }

    /// <summary>A type described here: its base, members, enum values and how to make and fill one.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlUserType : XamlSystemBaseType
    {
        private readonly XamlTypeInfoProvider _provider;
        private readonly IXamlType _baseType;
        private readonly List<string> _memberNames = new List<string>();
        private Dictionary<string, object> _enumValues;
        private string _contentPropertyName;
        private IXamlType _boxedType;
        private bool _isArray, _isBindable, _isMarkupExtension;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            : base(fullName, fullType)
        {
            _provider = provider;
            _baseType = baseType;
        }

        public Activator Activator { get; set; }
        public StaticInitializer StaticInitializer { get; set; }
        public AddToCollection CollectionAdd { get; set; }
        public AddToDictionary DictionaryAdd { get; set; }
        public CreateFromStringMethod CreateFromStringMethod { get; set; }
        public BoxInstanceMethod BoxInstance { get; set; }
        public bool IsReturnTypeStub { get; private set; }
        public bool IsLocalType { get; private set; }

        public override IXamlType BaseType => _baseType;
        public override IXamlType BoxedType => _boxedType;
        public override IXamlMember ContentProperty => _contentPropertyName == null ? null : _provider.GetMemberByLongName(_contentPropertyName);
        public override bool IsArray => _isArray;
        public override bool IsBindable => _isBindable;
        public override bool IsCollection => CollectionAdd != null;
        public override bool IsConstructible => Activator != null;
        public override bool IsDictionary => DictionaryAdd != null;
        public override bool IsMarkupExtension => _isMarkupExtension;

        public override IXamlMember GetMember(string name)
            => _memberNames.Contains(name) ? _provider.GetMemberByLongName(FullName + "." + name) : null;

        public override object ActivateInstance() => Activator();
        public override void AddToMap(object instance, object key, object item) => DictionaryAdd(instance, key, item);
        public override void AddToVector(object instance, object item) => CollectionAdd(instance, item);
        public override void RunInitializer() => StaticInitializer();

        public override object CreateFromString(string input)
        {
            if (BoxedType != null) return BoxInstance(BoxedType.CreateFromString(input));
            if (CreateFromStringMethod != null) return CreateFromStringMethod(input);
            if (_enumValues == null) return base.CreateFromString(input);
            // An enum: one name or number, or several joined by commas for a flags enum.
            long value = 0;
            foreach (var part in input.Split(','))
            {
                var name = part.Trim();
                if (_enumValues.TryGetValue(name, out var named)) value |= Convert.ToInt64(named);
                else if (long.TryParse(name, out var number)) value |= number;
                else throw new ArgumentException("Invalid " + FullName + " value: " + input);
            }
            return Enum.ToObject(UnderlyingType, value);
        }

        public object BoxType<T>(object instance) where T : struct => new T?((T)instance);

        public void AddMemberName(string name) => _memberNames.Add(name);

        public void AddEnumValue(string name, object value) => (_enumValues ??= new Dictionary<string, object>())[name] = value;

        public void SetContentPropertyName(string contentPropertyName) => _contentPropertyName = contentPropertyName;

        public void SetBoxedType(IXamlType boxedType) => _boxedType = boxedType;

        public void SetIsArray() => _isArray = true;

        public void SetIsBindable() => _isBindable = true;

        public void SetIsMarkupExtension() => _isMarkupExtension = true;

        public void SetIsReturnTypeStub() => IsReturnTypeStub = true;

        public void SetIsLocalType() => IsLocalType = true;
    }

    /// <summary>A member of a type described here, read and written through its getter and setter.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlMember : IXamlMember
    {
        private readonly XamlTypeInfoProvider _provider;
        private readonly string _typeName;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            _provider = provider;
            Name = name;
            _typeName = typeName;
        }

        public string Name { get; }
        public IXamlType Type => _provider.GetXamlTypeByName(_typeName);
        // No member described here is an attached property, so none has a separate target type.
        public bool IsAttachable => false;
        public IXamlType TargetType => null;
        public bool IsDependencyProperty { get; private set; }
        public bool IsReadOnly { get; private set; }
        public Getter Getter { get; set; }
        public Setter Setter { get; set; }

        public void SetIsDependencyProperty() => IsDependencyProperty = true;

        public void SetIsReadOnly() => IsReadOnly = true;

        public object GetValue(object instance) => Getter(instance);

        public void SetValue(object instance, object value)
        {
            if (Setter == null) throw new InvalidOperationException(Name + " is read-only");
            Setter(instance, value);
        }
    }
}

#pragma warning restore 1591

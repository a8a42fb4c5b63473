namespace Sydavex.Sydavex_XamlTypeInfo {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider {
        
        private string[] _typeNameTable;
        
        private global::System.Type[] _typeTable;
        
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type) {
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType) {
                if (_xamlTypeCacheByType.TryGetValue(type, out result)) {
                    return result;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if ((typeIndex != -1)) {
                    result = CreateXamlType(typeIndex);
                }
                global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType userXamlType = result as global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType;
                if ((result == null || (userXamlType != null && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))) {
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherProviderType = CheckOtherMetadataProvidersForType(type);
                    if (otherProviderType != null) {
                        if ((otherProviderType.IsConstructible || result == null)) {
                            result = otherProviderType;
                        }
                    }
                }
                if ((result != null)) {
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName) {
            if (string.IsNullOrEmpty(typeName)) {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType) {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out result)) {
                    return result;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if ((typeIndex != -1)) {
                    result = CreateXamlType(typeIndex);
                }
                global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType userXamlType = result as global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType;
                if ((result == null || (userXamlType != null && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))) {
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherProviderType = CheckOtherMetadataProvidersForName(typeName);
                    if (otherProviderType != null) {
                        if ((otherProviderType.IsConstructible || result == null)) {
                            result = otherProviderType;
                        }
                    }
                }
                if ((result != null)) {
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName) {
            if (string.IsNullOrEmpty(longMemberName)) {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember result;
            lock (_xamlMembers) {
                if (_xamlMembers.TryGetValue(longMemberName, out result)) {
                    return result;
                }
                result = CreateXamlMember(longMemberName);
                if ((result != null)) {
                    _xamlMembers.Add(longMemberName, result);
                }
            }
            return result;
        }
        
        private void InitTypeTables() {
            this._typeNameTable = new string[] {
                    "Microsoft.UI.Xaml.Controls.XamlControlsResources",
                    "Microsoft.UI.Xaml.ResourceDictionary",
                    "Object",
                    "Boolean",
                    "Microsoft.UI.Xaml.Media.RadialGradientBrush",
                    "Microsoft.UI.Xaml.Media.XamlCompositionBrushBase",
                    "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>",
                    "Microsoft.UI.Xaml.Media.GradientStop",
                    "Windows.Foundation.Point",
                    "Microsoft.UI.Composition.CompositionColorSpace",
                    "System.Enum",
                    "System.ValueType",
                    "Microsoft.UI.Xaml.Media.BrushMappingMode",
                    "Double",
                    "Microsoft.UI.Xaml.Media.GradientSpreadMethod",
                    "Sydavex.MainWindow",
                    "Microsoft.UI.Xaml.Window",
                    "Microsoft.UI.Xaml.ElementTheme",
                    "Windows.UI.Color",
                    "Byte",
                    "Microsoft.UI.Xaml.Media.AcrylicBrush",
                    "System.Nullable`1<Double>",
                    "TimeSpan",
                    "Microsoft.UI.Xaml.CornerRadius",
                    "Sydavex.Views.Controls.GlassCard",
                    "Microsoft.UI.Xaml.Controls.ContentControl",
                    "Microsoft.UI.Xaml.Controls.RadioButton",
                    "Sydavex.Core.Tr",
                    "Microsoft.UI.Xaml.Markup.MarkupExtension",
                    "String",
                    "Microsoft.UI.Xaml.Controls.ItemsRepeater",
                    "Microsoft.UI.Xaml.FrameworkElement",
                    "Microsoft.UI.Xaml.Controls.Layout",
                    "Microsoft.UI.Xaml.DependencyObject",
                    "Microsoft.UI.Xaml.Media.Brush",
                    "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider",
                    "Microsoft.UI.Xaml.Controls.ItemsSourceView",
                    "Microsoft.UI.Xaml.Controls.StackLayout",
                    "Microsoft.UI.Xaml.Controls.VirtualizingLayout",
                    "Microsoft.UI.Xaml.Controls.Orientation",
                    "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation",
                    "Microsoft.UI.Xaml.Controls.UniformGridLayout",
                    "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch",
                    "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification",
                    "Int32",
                    "Sydavex.Views.CustomerDisplayPage",
                    "Microsoft.UI.Xaml.Controls.Page",
                    "Microsoft.UI.Xaml.Controls.UserControl",
                    "Microsoft.UI.Xaml.Controls.ProgressBar",
                    "Microsoft.UI.Xaml.Controls.Primitives.RangeBase",
                    "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings",
                    "Microsoft.UI.Xaml.Controls.ProgressRing",
                    "Microsoft.UI.Xaml.Controls.Control",
                    "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings",
                    "Microsoft.UI.Xaml.Controls.InfoBar",
                    "Microsoft.UI.Xaml.Controls.InfoBarSeverity",
                    "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase",
                    "System.Windows.Input.ICommand",
                    "Microsoft.UI.Xaml.Style",
                    "Microsoft.UI.Xaml.DataTemplate",
                    "Microsoft.UI.Xaml.Controls.IconSource",
                    "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings",
                    "Sydavex.Views.DashboardPage",
                    "Sydavex.ViewModels.DashboardViewModel",
                    "CommunityToolkit.Mvvm.ComponentModel.ObservableObject",
                    "Sydavex.Views.FleetPage",
                    "Sydavex.Views.KioskPage",
                    "Sydavex.Views.KitchenPage",
                    "Sydavex.Views.LockedPage",
                    "Sydavex.Views.LoginPage",
                    "Sydavex.Views.MenuPage",
                    "Sydavex.Views.MessagePage",
                    "Sydavex.Views.OptionLibraryPage",
                    "Sydavex.Views.OrdersPage",
                    "Sydavex.Views.PendingPage",
                    "Microsoft.UI.Xaml.Controls.Button",
                    "Microsoft.UI.Xaml.Controls.NumberBox",
                    "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode",
                    "Windows.Globalization.NumberFormatting.INumberFormatter2",
                    "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase",
                    "Microsoft.UI.Xaml.Media.SolidColorBrush",
                    "Microsoft.UI.Xaml.TextReadingOrder",
                    "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode",
                    "Sydavex.Views.Controls.WrapPanel",
                    "Microsoft.UI.Xaml.Controls.Panel",
                    "Sydavex.Views.PosPage",
                    "Sydavex.ViewModels.PosViewModel",
                    "Sydavex.Views.ReportsPage",
                    "Sydavex.Views.ResourcePage",
                    "Sydavex.Views.SettingsPage",
                    "Microsoft.UI.Xaml.Thickness",
                    "Microsoft.UI.Xaml.Controls.NavigationView",
                    "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode",
                    "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible",
                    "Microsoft.UI.Xaml.UIElement",
                    "Microsoft.UI.Xaml.Controls.AutoSuggestBox",
                    "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode",
                    "System.Collections.Generic.IList`1<Object>",
                    "Microsoft.UI.Xaml.Controls.StyleSelector",
                    "Microsoft.UI.Xaml.Controls.DataTemplateSelector",
                    "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode",
                    "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus",
                    "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled",
                    "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings",
                    "Sydavex.Views.ShellPage",
                    "Sydavex.Views.SitePage",
                    "Sydavex.Views.TablesPage",
                    "Sydavex.Views.WelcomePage",
                    "Microsoft.UI.Xaml.Controls.TreeViewNode",
                    "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>"};
            this._typeTable = new global::System.Type[] {
                    typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources),
                    typeof(global::Microsoft.UI.Xaml.ResourceDictionary),
                    typeof(global::System.Object),
                    typeof(global::System.Boolean),
                    typeof(global::Microsoft.UI.Xaml.Media.RadialGradientBrush),
                    typeof(global::Microsoft.UI.Xaml.Media.XamlCompositionBrushBase),
                    typeof(global::Windows.Foundation.Collections.IObservableVector<global::Microsoft.UI.Xaml.Media.GradientStop>),
                    typeof(global::Microsoft.UI.Xaml.Media.GradientStop),
                    typeof(global::Windows.Foundation.Point),
                    typeof(global::Microsoft.UI.Composition.CompositionColorSpace),
                    typeof(global::System.Enum),
                    typeof(global::System.ValueType),
                    typeof(global::Microsoft.UI.Xaml.Media.BrushMappingMode),
                    typeof(global::System.Double),
                    typeof(global::Microsoft.UI.Xaml.Media.GradientSpreadMethod),
                    typeof(global::Sydavex.MainWindow),
                    typeof(global::Microsoft.UI.Xaml.Window),
                    typeof(global::Microsoft.UI.Xaml.ElementTheme),
                    typeof(global::Windows.UI.Color),
                    typeof(global::System.Byte),
                    typeof(global::Microsoft.UI.Xaml.Media.AcrylicBrush),
                    typeof(global::System.Nullable<global::System.Double>),
                    typeof(global::System.TimeSpan),
                    typeof(global::Microsoft.UI.Xaml.CornerRadius),
                    typeof(global::Sydavex.Views.Controls.GlassCard),
                    typeof(global::Microsoft.UI.Xaml.Controls.ContentControl),
                    typeof(global::Microsoft.UI.Xaml.Controls.RadioButton),
                    typeof(global::Sydavex.Core.Tr),
                    typeof(global::Microsoft.UI.Xaml.Markup.MarkupExtension),
                    typeof(global::System.String),
                    typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater),
                    typeof(global::Microsoft.UI.Xaml.FrameworkElement),
                    typeof(global::Microsoft.UI.Xaml.Controls.Layout),
                    typeof(global::Microsoft.UI.Xaml.DependencyObject),
                    typeof(global::Microsoft.UI.Xaml.Media.Brush),
                    typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider),
                    typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView),
                    typeof(global::Microsoft.UI.Xaml.Controls.StackLayout),
                    typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout),
                    typeof(global::Microsoft.UI.Xaml.Controls.Orientation),
                    typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation),
                    typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout),
                    typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch),
                    typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification),
                    typeof(global::System.Int32),
                    typeof(global::Sydavex.Views.CustomerDisplayPage),
                    typeof(global::Microsoft.UI.Xaml.Controls.Page),
                    typeof(global::Microsoft.UI.Xaml.Controls.UserControl),
                    typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar),
                    typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase),
                    typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings),
                    typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing),
                    typeof(global::Microsoft.UI.Xaml.Controls.Control),
                    typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings),
                    typeof(global::Microsoft.UI.Xaml.Controls.InfoBar),
                    typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity),
                    typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase),
                    typeof(global::System.Windows.Input.ICommand),
                    typeof(global::Microsoft.UI.Xaml.Style),
                    typeof(global::Microsoft.UI.Xaml.DataTemplate),
                    typeof(global::Microsoft.UI.Xaml.Controls.IconSource),
                    typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings),
                    typeof(global::Sydavex.Views.DashboardPage),
                    typeof(global::Sydavex.ViewModels.DashboardViewModel),
                    typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject),
                    typeof(global::Sydavex.Views.FleetPage),
                    typeof(global::Sydavex.Views.KioskPage),
                    typeof(global::Sydavex.Views.KitchenPage),
                    typeof(global::Sydavex.Views.LockedPage),
                    typeof(global::Sydavex.Views.LoginPage),
                    typeof(global::Sydavex.Views.MenuPage),
                    typeof(global::Sydavex.Views.MessagePage),
                    typeof(global::Sydavex.Views.OptionLibraryPage),
                    typeof(global::Sydavex.Views.OrdersPage),
                    typeof(global::Sydavex.Views.PendingPage),
                    typeof(global::Microsoft.UI.Xaml.Controls.Button),
                    typeof(global::Microsoft.UI.Xaml.Controls.NumberBox),
                    typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode),
                    typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2),
                    typeof(global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase),
                    typeof(global::Microsoft.UI.Xaml.Media.SolidColorBrush),
                    typeof(global::Microsoft.UI.Xaml.TextReadingOrder),
                    typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode),
                    typeof(global::Sydavex.Views.Controls.WrapPanel),
                    typeof(global::Microsoft.UI.Xaml.Controls.Panel),
                    typeof(global::Sydavex.Views.PosPage),
                    typeof(global::Sydavex.ViewModels.PosViewModel),
                    typeof(global::Sydavex.Views.ReportsPage),
                    typeof(global::Sydavex.Views.ResourcePage),
                    typeof(global::Sydavex.Views.SettingsPage),
                    typeof(global::Microsoft.UI.Xaml.Thickness),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationView),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible),
                    typeof(global::Microsoft.UI.Xaml.UIElement),
                    typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode),
                    typeof(global::System.Collections.Generic.IList<global::System.Object>),
                    typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector),
                    typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled),
                    typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings),
                    typeof(global::Sydavex.Views.ShellPage),
                    typeof(global::Sydavex.Views.SitePage),
                    typeof(global::Sydavex.Views.TablesPage),
                    typeof(global::Sydavex.Views.WelcomePage),
                    typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode),
                    typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)};
        }
        private int LookupTypeIndexByName(string typeName) {
            if ((this._typeNameTable == null)) {
                InitTypeTables();
            }
            for (int i = 0; (i < this._typeNameTable.Length); i = (i + 1)) {
                if ((0 == string.CompareOrdinal(this._typeNameTable[i], typeName))) {
                    return i;
                }
            }
            return -1;
        }
        private int LookupTypeIndexByType(global::System.Type type) {
            if ((this._typeTable == null)) {
                InitTypeTables();
            }
            for (int i = 0; (i < this._typeTable.Length); i = (i + 1)) {
                if ((type == this._typeTable[i])) {
                    return i;
                }
            }
            return -1;
        }
        private object Activate_0_XamlControlsResources() {
            return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources();
        }
        private object Activate_4_RadialGradientBrush() {
            return new global::Microsoft.UI.Xaml.Media.RadialGradientBrush();
        }
        private object Activate_15_MainWindow() {
            return new global::Sydavex.MainWindow();
        }
        private object Activate_20_AcrylicBrush() {
            return new global::Microsoft.UI.Xaml.Media.AcrylicBrush();
        }
        private object Activate_24_GlassCard() {
            return new global::Sydavex.Views.Controls.GlassCard();
        }
        private object Activate_27_Tr() {
            return new global::Sydavex.Core.Tr();
        }
        private object Activate_30_ItemsRepeater() {
            return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater();
        }
        private object Activate_35_ItemCollectionTransitionProvider() {
            return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider();
        }
        private object Activate_37_StackLayout() {
            return new global::Microsoft.UI.Xaml.Controls.StackLayout();
        }
        private object Activate_38_VirtualizingLayout() {
            return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout();
        }
        private object Activate_41_UniformGridLayout() {
            return new global::Microsoft.UI.Xaml.Controls.UniformGridLayout();
        }
        private object Activate_45_CustomerDisplayPage() {
            return new global::Sydavex.Views.CustomerDisplayPage();
        }
        private object Activate_48_ProgressBar() {
            return new global::Microsoft.UI.Xaml.Controls.ProgressBar();
        }
        private object Activate_51_ProgressRing() {
            return new global::Microsoft.UI.Xaml.Controls.ProgressRing();
        }
        private object Activate_54_InfoBar() {
            return new global::Microsoft.UI.Xaml.Controls.InfoBar();
        }
        private object Activate_61_InfoBarTemplateSettings() {
            return new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings();
        }
        private object Activate_62_DashboardPage() {
            return new global::Sydavex.Views.DashboardPage();
        }
        private object Activate_63_DashboardViewModel() {
            return new global::Sydavex.ViewModels.DashboardViewModel();
        }
        private object Activate_65_FleetPage() {
            return new global::Sydavex.Views.FleetPage();
        }
        private object Activate_66_KioskPage() {
            return new global::Sydavex.Views.KioskPage();
        }
        private object Activate_67_KitchenPage() {
            return new global::Sydavex.Views.KitchenPage();
        }
        private object Activate_68_LockedPage() {
            return new global::Sydavex.Views.LockedPage();
        }
        private object Activate_69_LoginPage() {
            return new global::Sydavex.Views.LoginPage();
        }
        private object Activate_70_MenuPage() {
            return new global::Sydavex.Views.MenuPage();
        }
        private object Activate_71_MessagePage() {
            return new global::Sydavex.Views.MessagePage();
        }
        private object Activate_72_OptionLibraryPage() {
            return new global::Sydavex.Views.OptionLibraryPage();
        }
        private object Activate_73_OrdersPage() {
            return new global::Sydavex.Views.OrdersPage();
        }
        private object Activate_74_PendingPage() {
            return new global::Sydavex.Views.PendingPage();
        }
        private object Activate_76_NumberBox() {
            return new global::Microsoft.UI.Xaml.Controls.NumberBox();
        }
        private object Activate_83_WrapPanel() {
            return new global::Sydavex.Views.Controls.WrapPanel();
        }
        private object Activate_85_PosPage() {
            return new global::Sydavex.Views.PosPage();
        }
        private object Activate_86_PosViewModel() {
            return new global::Sydavex.ViewModels.PosViewModel();
        }
        private object Activate_87_ReportsPage() {
            return new global::Sydavex.Views.ReportsPage();
        }
        private object Activate_88_ResourcePage() {
            return new global::Sydavex.Views.ResourcePage();
        }
        private object Activate_89_SettingsPage() {
            return new global::Sydavex.Views.SettingsPage();
        }
        private object Activate_91_NavigationView() {
            return new global::Microsoft.UI.Xaml.Controls.NavigationView();
        }
        private object Activate_103_NavigationViewTemplateSettings() {
            return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings();
        }
        private object Activate_104_ShellPage() {
            return new global::Sydavex.Views.ShellPage();
        }
        private object Activate_105_SitePage() {
            return new global::Sydavex.Views.SitePage();
        }
        private object Activate_106_TablesPage() {
            return new global::Sydavex.Views.TablesPage();
        }
        private object Activate_107_WelcomePage() {
            return new global::Sydavex.Views.WelcomePage();
        }
        private object Activate_108_TreeViewNode() {
            return new global::Microsoft.UI.Xaml.Controls.TreeViewNode();
        }
        private void StaticInitializer_0_XamlControlsResources() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle);
        }
        private void StaticInitializer_4_RadialGradientBrush() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.RadialGradientBrush).TypeHandle);
        }
        private void StaticInitializer_6_IObservableVector() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Foundation.Collections.IObservableVector<global::Microsoft.UI.Xaml.Media.GradientStop>).TypeHandle);
        }
        private void StaticInitializer_9_CompositionColorSpace() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionColorSpace).TypeHandle);
        }
        private void StaticInitializer_10_Enum() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle);
        }
        private void StaticInitializer_11_ValueType() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle);
        }
        private void StaticInitializer_15_MainWindow() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.MainWindow).TypeHandle);
        }
        private void StaticInitializer_18_Color() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle);
        }
        private void StaticInitializer_19_Byte() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Byte).TypeHandle);
        }
        private void StaticInitializer_20_AcrylicBrush() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.AcrylicBrush).TypeHandle);
        }
        private void StaticInitializer_21_Nullable() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::System.Double>).TypeHandle);
        }
        private void StaticInitializer_22_TimeSpan() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeSpan).TypeHandle);
        }
        private void StaticInitializer_23_CornerRadius() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.CornerRadius).TypeHandle);
        }
        private void StaticInitializer_24_GlassCard() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.Controls.GlassCard).TypeHandle);
        }
        private void StaticInitializer_27_Tr() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Core.Tr).TypeHandle);
        }
        private void StaticInitializer_30_ItemsRepeater() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater).TypeHandle);
        }
        private void StaticInitializer_32_Layout() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Layout).TypeHandle);
        }
        private void StaticInitializer_35_ItemCollectionTransitionProvider() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider).TypeHandle);
        }
        private void StaticInitializer_36_ItemsSourceView() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView).TypeHandle);
        }
    }
}

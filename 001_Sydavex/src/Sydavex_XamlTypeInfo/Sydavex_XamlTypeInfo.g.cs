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
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember>();
        private void StaticInitializer_37_StackLayout() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.StackLayout).TypeHandle);
        }
        private void StaticInitializer_38_VirtualizingLayout() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout).TypeHandle);
        }
        private void StaticInitializer_40_IndexBasedLayoutOrientation() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation).TypeHandle);
        }
        private void StaticInitializer_41_UniformGridLayout() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout).TypeHandle);
        }
        private void StaticInitializer_42_UniformGridLayoutItemsStretch() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch).TypeHandle);
        }
        private void StaticInitializer_43_UniformGridLayoutItemsJustification() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification).TypeHandle);
        }
        private void StaticInitializer_45_CustomerDisplayPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.CustomerDisplayPage).TypeHandle);
        }
        private void StaticInitializer_48_ProgressBar() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle);
        }
        private void StaticInitializer_50_ProgressBarTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_51_ProgressRing() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle);
        }
        private void StaticInitializer_53_ProgressRingTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_54_InfoBar() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle);
        }
        private void StaticInitializer_55_InfoBarSeverity() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle);
        }
        private void StaticInitializer_57_ICommand() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle);
        }
        private void StaticInitializer_61_InfoBarTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_62_DashboardPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.DashboardPage).TypeHandle);
        }
        private void StaticInitializer_63_DashboardViewModel() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.ViewModels.DashboardViewModel).TypeHandle);
        }
        private void StaticInitializer_64_ObservableObject() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle);
        }
        private void StaticInitializer_65_FleetPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.FleetPage).TypeHandle);
        }
        private void StaticInitializer_66_KioskPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.KioskPage).TypeHandle);
        }
        private void StaticInitializer_67_KitchenPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.KitchenPage).TypeHandle);
        }
        private void StaticInitializer_68_LockedPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.LockedPage).TypeHandle);
        }
        private void StaticInitializer_69_LoginPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.LoginPage).TypeHandle);
        }
        private void StaticInitializer_70_MenuPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.MenuPage).TypeHandle);
        }
        private void StaticInitializer_71_MessagePage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.MessagePage).TypeHandle);
        }
        private void StaticInitializer_72_OptionLibraryPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.OptionLibraryPage).TypeHandle);
        }
        private void StaticInitializer_73_OrdersPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.OrdersPage).TypeHandle);
        }
        private void StaticInitializer_74_PendingPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.PendingPage).TypeHandle);
        }
        private void StaticInitializer_76_NumberBox() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBox).TypeHandle);
        }
        private void StaticInitializer_77_NumberBoxSpinButtonPlacementMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode).TypeHandle);
        }
        private void StaticInitializer_78_INumberFormatter2() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2).TypeHandle);
        }
        private void StaticInitializer_82_NumberBoxValidationMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode).TypeHandle);
        }
        private void StaticInitializer_83_WrapPanel() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.Controls.WrapPanel).TypeHandle);
        }
        private void StaticInitializer_85_PosPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.PosPage).TypeHandle);
        }
        private void StaticInitializer_86_PosViewModel() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.ViewModels.PosViewModel).TypeHandle);
        }
        private void StaticInitializer_87_ReportsPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.ReportsPage).TypeHandle);
        }
        private void StaticInitializer_88_ResourcePage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.ResourcePage).TypeHandle);
        }
        private void StaticInitializer_89_SettingsPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.SettingsPage).TypeHandle);
        }
        private void StaticInitializer_90_Thickness() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle);
        }
        private void StaticInitializer_91_NavigationView() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationView).TypeHandle);
        }
        private void StaticInitializer_92_NavigationViewPaneDisplayMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode).TypeHandle);
        }
        private void StaticInitializer_93_NavigationViewBackButtonVisible() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible).TypeHandle);
        }
        private void StaticInitializer_96_NavigationViewDisplayMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode).TypeHandle);
        }
        private void StaticInitializer_97_IList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::System.Object>).TypeHandle);
        }
        private void StaticInitializer_100_NavigationViewOverflowLabelMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode).TypeHandle);
        }
        private void StaticInitializer_101_NavigationViewSelectionFollowsFocus() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus).TypeHandle);
        }
        private void StaticInitializer_102_NavigationViewShoulderNavigationEnabled() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled).TypeHandle);
        }
        private void StaticInitializer_103_NavigationViewTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_104_ShellPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.ShellPage).TypeHandle);
        }
        private void StaticInitializer_105_SitePage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.SitePage).TypeHandle);
        }
        private void StaticInitializer_106_TablesPage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.TablesPage).TypeHandle);
        }
        private void StaticInitializer_107_WelcomePage() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sydavex.Views.WelcomePage).TypeHandle);
        }
        private void StaticInitializer_108_TreeViewNode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }
        private void StaticInitializer_109_IList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }
        private void MapAdd_0_XamlControlsResources(object instance, object key, object item) {
            ((global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance).Add(key, item);
        }
        private void VectorAdd_6_IObservableVector(object instance, object item) {
            ((global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop>)instance).Add((global::Microsoft.UI.Xaml.Media.GradientStop)item);
        }
        private void VectorAdd_97_IList(object instance, object item) {
            ((global::System.Collections.Generic.ICollection<global::System.Object>)instance).Add((global::System.Object)item);
        }
        private void VectorAdd_109_IList(object instance, object item) {
            ((global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance).Add((global::Microsoft.UI.Xaml.Controls.TreeViewNode)item);
        }
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex) {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];
            switch (typeIndex)
            {
            case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                userType.Activator = Activate_0_XamlControlsResources;
                userType.StaticInitializer = StaticInitializer_0_XamlControlsResources;
                userType.DictionaryAdd = MapAdd_0_XamlControlsResources;
                userType.AddMemberName("UseCompactResources");
                xamlType = userType;
                break;
            case 1: // Microsoft.UI.Xaml.ResourceDictionary
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 2: // Object
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 3: // Boolean
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 4: // Microsoft.UI.Xaml.Media.RadialGradientBrush
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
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
            case 5: // Microsoft.UI.Xaml.Media.XamlCompositionBrushBase
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 6: // Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_6_IObservableVector;
                userType.CollectionAdd = VectorAdd_6_IObservableVector;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 7: // Microsoft.UI.Xaml.Media.GradientStop
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 8: // Windows.Foundation.Point
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 9: // Microsoft.UI.Composition.CompositionColorSpace
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_9_CompositionColorSpace;
                userType.AddEnumValue("Auto", global::Microsoft.UI.Composition.CompositionColorSpace.Auto);
                userType.AddEnumValue("Hsl", global::Microsoft.UI.Composition.CompositionColorSpace.Hsl);
                userType.AddEnumValue("Rgb", global::Microsoft.UI.Composition.CompositionColorSpace.Rgb);
                userType.AddEnumValue("HslLinear", global::Microsoft.UI.Composition.CompositionColorSpace.HslLinear);
                userType.AddEnumValue("RgbLinear", global::Microsoft.UI.Composition.CompositionColorSpace.RgbLinear);
                xamlType = userType;
                break;
            case 10: // System.Enum
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_10_Enum;
                xamlType = userType;
                break;
            case 11: // System.ValueType
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_11_ValueType;
                xamlType = userType;
                break;
            case 12: // Microsoft.UI.Xaml.Media.BrushMappingMode
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 13: // Double
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 14: // Microsoft.UI.Xaml.Media.GradientSpreadMethod
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 15: // Sydavex.MainWindow
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                userType.Activator = Activate_15_MainWindow;
                userType.StaticInitializer = StaticInitializer_15_MainWindow;
                userType.AddMemberName("Theme");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 16: // Microsoft.UI.Xaml.Window
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 17: // Microsoft.UI.Xaml.ElementTheme
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 18: // Windows.UI.Color
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_18_Color;
                userType.AddMemberName("A");
                userType.AddMemberName("R");
                userType.AddMemberName("G");
                userType.AddMemberName("B");
                xamlType = userType;
                break;
            case 19: // Byte
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_19_Byte;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 20: // Microsoft.UI.Xaml.Media.AcrylicBrush
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
                userType.Activator = Activate_20_AcrylicBrush;
                userType.StaticInitializer = StaticInitializer_20_AcrylicBrush;
                userType.AddMemberName("TintColor");
                userType.AddMemberName("TintOpacity");
                userType.AddMemberName("TintLuminosityOpacity");
                userType.AddMemberName("AlwaysUseFallback");
                userType.AddMemberName("TintTransitionDuration");
                xamlType = userType;
                break;
            case 21: // System.Nullable`1<Double>
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetBoxedType(GetXamlTypeByName("Double"));
                userType.BoxInstance = userType.BoxType<double>;
                userType.StaticInitializer = StaticInitializer_21_Nullable;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 22: // TimeSpan
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_22_TimeSpan;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 23: // Microsoft.UI.Xaml.CornerRadius
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_23_CornerRadius;
                userType.AddMemberName("TopLeft");
                userType.AddMemberName("TopRight");
                userType.AddMemberName("BottomRight");
                userType.AddMemberName("BottomLeft");
                xamlType = userType;
                break;
            case 24: // Sydavex.Views.Controls.GlassCard
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_24_GlassCard;
                userType.StaticInitializer = StaticInitializer_24_GlassCard;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 25: // Microsoft.UI.Xaml.Controls.ContentControl
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 26: // Microsoft.UI.Xaml.Controls.RadioButton
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 27: // Sydavex.Core.Tr
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
                userType.Activator = Activate_27_Tr;
                userType.StaticInitializer = StaticInitializer_27_Tr;
                userType.AddMemberName("Key");
                userType.SetIsMarkupExtension();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 28: // Microsoft.UI.Xaml.Markup.MarkupExtension
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 29: // String
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 30: // Microsoft.UI.Xaml.Controls.ItemsRepeater
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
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
            case 31: // Microsoft.UI.Xaml.FrameworkElement
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 32: // Microsoft.UI.Xaml.Controls.Layout
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_32_Layout;
                userType.AddMemberName("IndexBasedLayoutOrientation");
                xamlType = userType;
                break;
            case 33: // Microsoft.UI.Xaml.DependencyObject
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 34: // Microsoft.UI.Xaml.Media.Brush
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 35: // Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_35_ItemCollectionTransitionProvider;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 36: // Microsoft.UI.Xaml.Controls.ItemsSourceView
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_36_ItemsSourceView;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 37: // Microsoft.UI.Xaml.Controls.StackLayout
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                userType.Activator = Activate_37_StackLayout;
                userType.StaticInitializer = StaticInitializer_37_StackLayout;
                userType.AddMemberName("Spacing");
                userType.AddMemberName("Orientation");
                xamlType = userType;
                break;
            case 38: // Microsoft.UI.Xaml.Controls.VirtualizingLayout
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                userType.Activator = Activate_38_VirtualizingLayout;
                userType.StaticInitializer = StaticInitializer_38_VirtualizingLayout;
                xamlType = userType;
                break;
            case 39: // Microsoft.UI.Xaml.Controls.Orientation
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 40: // Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_40_IndexBasedLayoutOrientation;
                userType.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                userType.AddEnumValue("TopToBottom", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                userType.AddEnumValue("LeftToRight", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                xamlType = userType;
                break;
            case 41: // Microsoft.UI.Xaml.Controls.UniformGridLayout
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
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
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_42_UniformGridLayoutItemsStretch;
                userType.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                userType.AddEnumValue("Fill", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                userType.AddEnumValue("Uniform", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                xamlType = userType;
                break;
            case 43: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_43_UniformGridLayoutItemsJustification;
                userType.AddEnumValue("Start", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                userType.AddEnumValue("Center", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                userType.AddEnumValue("End", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                userType.AddEnumValue("SpaceAround", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                userType.AddEnumValue("SpaceBetween", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                userType.AddEnumValue("SpaceEvenly", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                xamlType = userType;
                break;
            case 44: // Int32
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 45: // Sydavex.Views.CustomerDisplayPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_45_CustomerDisplayPage;
                userType.StaticInitializer = StaticInitializer_45_CustomerDisplayPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 46: // Microsoft.UI.Xaml.Controls.Page
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 47: // Microsoft.UI.Xaml.Controls.UserControl
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 48: // Microsoft.UI.Xaml.Controls.ProgressBar
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                userType.Activator = Activate_48_ProgressBar;
                userType.StaticInitializer = StaticInitializer_48_ProgressBar;
                userType.AddMemberName("IsIndeterminate");
                userType.AddMemberName("ShowError");
                userType.AddMemberName("ShowPaused");
                userType.AddMemberName("TemplateSettings");
                xamlType = userType;
                break;
            case 49: // Microsoft.UI.Xaml.Controls.Primitives.RangeBase
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 50: // Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_50_ProgressBarTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 51: // Microsoft.UI.Xaml.Controls.ProgressRing
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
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
            case 52: // Microsoft.UI.Xaml.Controls.Control
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 53: // Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_53_ProgressRingTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 54: // Microsoft.UI.Xaml.Controls.InfoBar
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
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
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_55_InfoBarSeverity;
                userType.AddEnumValue("Informational", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
                userType.AddEnumValue("Success", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
                userType.AddEnumValue("Warning", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
                userType.AddEnumValue("Error", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
                xamlType = userType;
                break;
            case 56: // Microsoft.UI.Xaml.Controls.Primitives.ButtonBase
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 57: // System.Windows.Input.ICommand
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_57_ICommand;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 58: // Microsoft.UI.Xaml.Style
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 59: // Microsoft.UI.Xaml.DataTemplate
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 60: // Microsoft.UI.Xaml.Controls.IconSource
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 61: // Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_61_InfoBarTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 62: // Sydavex.Views.DashboardPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_62_DashboardPage;
                userType.StaticInitializer = StaticInitializer_62_DashboardPage;
                userType.AddMemberName("Vm");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 63: // Sydavex.ViewModels.DashboardViewModel
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_63_DashboardViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 64: // CommunityToolkit.Mvvm.ComponentModel.ObservableObject
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_64_ObservableObject;
                xamlType = userType;
                break;
            case 65: // Sydavex.Views.FleetPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_65_FleetPage;
                userType.StaticInitializer = StaticInitializer_65_FleetPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 66: // Sydavex.Views.KioskPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_66_KioskPage;
                userType.StaticInitializer = StaticInitializer_66_KioskPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 67: // Sydavex.Views.KitchenPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_67_KitchenPage;
                userType.StaticInitializer = StaticInitializer_67_KitchenPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 68: // Sydavex.Views.LockedPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_68_LockedPage;
                userType.StaticInitializer = StaticInitializer_68_LockedPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 69: // Sydavex.Views.LoginPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_69_LoginPage;
                userType.StaticInitializer = StaticInitializer_69_LoginPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 70: // Sydavex.Views.MenuPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_70_MenuPage;
                userType.StaticInitializer = StaticInitializer_70_MenuPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 71: // Sydavex.Views.MessagePage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_71_MessagePage;
                userType.StaticInitializer = StaticInitializer_71_MessagePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 72: // Sydavex.Views.OptionLibraryPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_72_OptionLibraryPage;
                userType.StaticInitializer = StaticInitializer_72_OptionLibraryPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 73: // Sydavex.Views.OrdersPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_73_OrdersPage;
                userType.StaticInitializer = StaticInitializer_73_OrdersPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 74: // Sydavex.Views.PendingPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_74_PendingPage;
                userType.StaticInitializer = StaticInitializer_74_PendingPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 75: // Microsoft.UI.Xaml.Controls.Button
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 76: // Microsoft.UI.Xaml.Controls.NumberBox
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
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
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_77_NumberBoxSpinButtonPlacementMode;
                userType.AddEnumValue("Hidden", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Hidden);
                userType.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Compact);
                userType.AddEnumValue("Inline", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline);
                xamlType = userType;
                break;
            case 78: // Windows.Globalization.NumberFormatting.INumberFormatter2
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_78_INumberFormatter2;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 79: // Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 80: // Microsoft.UI.Xaml.Media.SolidColorBrush
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 81: // Microsoft.UI.Xaml.TextReadingOrder
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 82: // Microsoft.UI.Xaml.Controls.NumberBoxValidationMode
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_82_NumberBoxValidationMode;
                userType.AddEnumValue("InvalidInputOverwritten", global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.InvalidInputOverwritten);
                userType.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.Disabled);
                xamlType = userType;
                break;
            case 83: // Sydavex.Views.Controls.WrapPanel
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_83_WrapPanel;
                userType.StaticInitializer = StaticInitializer_83_WrapPanel;
                userType.AddMemberName("HorizontalSpacing");
                userType.AddMemberName("VerticalSpacing");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 84: // Microsoft.UI.Xaml.Controls.Panel
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 85: // Sydavex.Views.PosPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_85_PosPage;
                userType.StaticInitializer = StaticInitializer_85_PosPage;
                userType.AddMemberName("Vm");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 86: // Sydavex.ViewModels.PosViewModel
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_86_PosViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 87: // Sydavex.Views.ReportsPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_87_ReportsPage;
                userType.StaticInitializer = StaticInitializer_87_ReportsPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 88: // Sydavex.Views.ResourcePage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_88_ResourcePage;
                userType.StaticInitializer = StaticInitializer_88_ResourcePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 89: // Sydavex.Views.SettingsPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_89_SettingsPage;
                userType.StaticInitializer = StaticInitializer_89_SettingsPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 90: // Microsoft.UI.Xaml.Thickness
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_90_Thickness;
                userType.AddMemberName("Left");
                userType.AddMemberName("Top");
                userType.AddMemberName("Right");
                userType.AddMemberName("Bottom");
                xamlType = userType;
                break;
            case 91: // Microsoft.UI.Xaml.Controls.NavigationView
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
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
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_92_NavigationViewPaneDisplayMode;
                userType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                userType.AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                userType.AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                userType.AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                userType.AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                xamlType = userType;
                break;
            case 93: // Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_93_NavigationViewBackButtonVisible;
                userType.AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                userType.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                userType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                xamlType = userType;
                break;
            case 94: // Microsoft.UI.Xaml.UIElement
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 95: // Microsoft.UI.Xaml.Controls.AutoSuggestBox
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 96: // Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_96_NavigationViewDisplayMode;
                userType.AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                userType.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                userType.AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                xamlType = userType;
                break;
            case 97: // System.Collections.Generic.IList`1<Object>
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_97_IList;
                userType.CollectionAdd = VectorAdd_97_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 98: // Microsoft.UI.Xaml.Controls.StyleSelector
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 99: // Microsoft.UI.Xaml.Controls.DataTemplateSelector
                xamlType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            case 100: // Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_100_NavigationViewOverflowLabelMode;
                userType.AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                userType.AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                xamlType = userType;
                break;
            case 101: // Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_101_NavigationViewSelectionFollowsFocus;
                userType.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                userType.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                xamlType = userType;
                break;
            case 102: // Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_102_NavigationViewShoulderNavigationEnabled;
                userType.AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                userType.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                userType.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                xamlType = userType;
                break;
            case 103: // Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_103_NavigationViewTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 104: // Sydavex.Views.ShellPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_104_ShellPage;
                userType.StaticInitializer = StaticInitializer_104_ShellPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 105: // Sydavex.Views.SitePage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_105_SitePage;
                userType.StaticInitializer = StaticInitializer_105_SitePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 106: // Sydavex.Views.TablesPage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_106_TablesPage;
                userType.StaticInitializer = StaticInitializer_106_TablesPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 107: // Sydavex.Views.WelcomePage
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_107_WelcomePage;
                userType.StaticInitializer = StaticInitializer_107_WelcomePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 108: // Microsoft.UI.Xaml.Controls.TreeViewNode
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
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
            case 109: // System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>
                userType = new global::Sydavex.Sydavex_XamlTypeInfo.XamlUserType(this, typeName, type, null);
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

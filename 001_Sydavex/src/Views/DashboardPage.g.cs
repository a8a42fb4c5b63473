#pragma warning disable 1591

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views
{
    public sealed class DashboardPage : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private int _columns;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Microsoft.UI.Xaml.Controls.Grid Board;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Microsoft.UI.Xaml.Controls.Grid HeaderArea;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard HeroCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard LiveCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard WeekCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard AttentionCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard TopCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Sydavex.Views.Controls.GlassCard LatestCard;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::Microsoft.UI.Xaml.Controls.VariableSizedWrapGrid Kpis;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private IDashboardPage_Bindings Bindings;

        public global::Sydavex.ViewModels.DashboardViewModel Vm { get; } = new global::Sydavex.ViewModels.DashboardViewModel();

        private readonly DispatcherTimer _refresh = new DispatcherTimer { Interval = global::System.TimeSpan.FromSeconds(60) };

        public DashboardPage()
        {
            InitializeComponent();
            _refresh.Tick += async (_, _) => await Vm.Load();
            Loaded += async (_, _) =>
            {
                _refresh.Start();
                await Vm.Load();
            };
            Unloaded += (_, _) => _refresh.Stop();
            SizeChanged += (_, e) => Arrange(e.NewSize.Width);
        }

        private void Arrange(double width)
        {
            int columns = width >= 1180 ? 3 : width >= 760 ? 2 : 1;
            if (columns == _columns)
                return;
            _columns = columns;

            for (int i = 0; i < Board.ColumnDefinitions.Count; i++)
            {
                Board.ColumnDefinitions[i].Width = i < columns ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
            }
            Board.ColumnSpacing = columns > 1 ? 18 : 0;

            (FrameworkElement Element, int Row, int Column, int Span)[] placement = columns switch
            {
                3 => new (FrameworkElement, int, int, int)[]
                {
                    (HeaderArea, 0, 0, 3),
                    (HeroCard, 1, 0, 2),
                    (LiveCard, 1, 2, 1),
                    (WeekCard, 2, 0, 2),
                    (AttentionCard, 2, 2, 1),
                    (TopCard, 3, 0, 1),
                    (LatestCard, 3, 1, 2),
                },
                2 => new (FrameworkElement, int, int, int)[]
                {
                    (HeaderArea, 0, 0, 2),
                    (HeroCard, 1, 0, 2),
                    (LiveCard, 2, 0, 1),
                    (AttentionCard, 2, 1, 1),
                    (WeekCard, 3, 0, 2),
                    (TopCard, 4, 0, 2),
                    (LatestCard, 5, 0, 2),
                },
                _ => new (FrameworkElement, int, int, int)[]
                {
                    (HeaderArea, 0, 0, 1),
                    (HeroCard, 1, 0, 1),
                    (LiveCard, 2, 0, 1),
                    (AttentionCard, 3, 0, 1),
                    (WeekCard, 4, 0, 1),
                    (TopCard, 5, 0, 1),
                    (LatestCard, 6, 0, 1),
                },
            };

            foreach (var (element, row, column, span) in placement)
            {
                Grid.SetRow(element, row);
                Grid.SetColumn(element, column);
                Grid.SetColumnSpan(element, span);
            }
        }

        private async void Refresh_Click(object sender, RoutedEventArgs e)
        {
            await Vm.Load();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            // Component resources:
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Views/DashboardPage.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 2:
                    this.Board = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
                case 3:
                    this.HeaderArea = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
                case 4:
                    this.HeroCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 5:
                    this.LiveCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 6:
                    this.WeekCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 7:
                    this.AttentionCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 8:
                    this.TopCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 9:
                    this.LatestCard = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.GlassCard>(target);
                break;
                case 44:
                    this.Kpis = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.VariableSizedWrapGrid>(target);
                break;
                case 58:
                    global::Microsoft.UI.Xaml.Controls.Button element58 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    element58.Click += this.Refresh_Click;
                break;
            }
            _contentLoaded = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            switch(connectionId)
            {
                case 1:
                    global::Microsoft.UI.Xaml.Controls.Page element1 = (global::Microsoft.UI.Xaml.Controls.Page)target;
                    DashboardPage_obj1_Bindings bindings = new DashboardPage_obj1_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(this);
                    this.Bindings = bindings;
                    element1.Loading += bindings.Loading;
                break;
                case 12:
                    global::Microsoft.UI.Xaml.Controls.Grid element12 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    DashboardPage_obj12_Bindings bindings_12 = new DashboardPage_obj12_Bindings();
                    returnValue = bindings_12;
                    bindings_12.SetDataRoot(((global::Microsoft.UI.Xaml.FrameworkElement)element12).DataContext);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element12).DataContextChanged += bindings_12.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance((global::Microsoft.UI.Xaml.Controls.Grid)element12, bindings_12);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element12, bindings_12);
                break;
                case 20:
                    global::Microsoft.UI.Xaml.Controls.StackPanel element20 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    DashboardPage_obj20_Bindings bindings_20 = new DashboardPage_obj20_Bindings();
                    returnValue = bindings_20;
                    bindings_20.SetDataRoot(((global::Microsoft.UI.Xaml.FrameworkElement)element20).DataContext);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element20).DataContextChanged += bindings_20.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance((global::Microsoft.UI.Xaml.Controls.StackPanel)element20, bindings_20);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element20, bindings_20);
                break;
                case 27:
                    global::Microsoft.UI.Xaml.Controls.Grid element27 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    DashboardPage_obj27_Bindings bindings_27 = new DashboardPage_obj27_Bindings();
                    returnValue = bindings_27;
                    bindings_27.SetDataRoot(((global::Microsoft.UI.Xaml.FrameworkElement)element27).DataContext);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element27).DataContextChanged += bindings_27.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance((global::Microsoft.UI.Xaml.Controls.Grid)element27, bindings_27);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element27, bindings_27);
                break;
                case 32:
                    global::Microsoft.UI.Xaml.Controls.Grid element32 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    DashboardPage_obj32_Bindings bindings_32 = new DashboardPage_obj32_Bindings();
                    returnValue = bindings_32;
                    bindings_32.SetDataRoot(((global::Microsoft.UI.Xaml.FrameworkElement)element32).DataContext);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element32).DataContextChanged += bindings_32.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance((global::Microsoft.UI.Xaml.Controls.Grid)element32, bindings_32);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element32, bindings_32);
                break;
                case 47:
                    global::Microsoft.UI.Xaml.Controls.StackPanel element47 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    DashboardPage_obj47_Bindings bindings_47 = new DashboardPage_obj47_Bindings();
                    returnValue = bindings_47;
                    bindings_47.SetDataRoot(((global::Microsoft.UI.Xaml.FrameworkElement)element47).DataContext);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element47).DataContextChanged += bindings_47.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance((global::Microsoft.UI.Xaml.Controls.StackPanel)element47, bindings_47);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element47, bindings_47);
                break;
            }
            return returnValue;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class DashboardPage_obj12_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            private global::Sydavex.ViewModels.OrderLine dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj12;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj13;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj14;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj15;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj16;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj17;

            public DashboardPage_obj12_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 12:
                    this.obj12 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                    case 13:
                    {
                        this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 14:
                    {
                        this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 15:
                    {
                        this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 16:
                    {
                        this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 17:
                    {
                        this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                }
            }
    
            // IDataTemplateComponent

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
    
            // IDataTemplateExtension

            public void ProcessBindings(
                object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var element12 = this.obj12.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element12 != null)
                        {
                            element12.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item as global::Sydavex.ViewModels.OrderLine, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Nothing to recycle because x:DeferLoadStrategy is not supported for DataTemplates.
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.OrderLine>(newDataRoot);
                    return true;
                }
                return false;
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.ViewModels.OrderLine obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Code(obj.Code, phase);
                        this.Update_Total(obj.Total, phase);
                        this.Update_Status(obj.Status, phase);
                        this.Update_Who(obj.Who, phase);
                        this.Update_Meta(obj.Meta, phase);
                    }
                }
            }
    
            private void Update_Code(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj13, obj, null);
                }
            }

            private void Update_Total(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj14, obj, null);
                }
            }

            private void Update_Status(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj15, obj, null);
                }
            }

            private void Update_Who(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj16, obj, null);
                }
            }

            private void Update_Meta(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj17, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class DashboardPage_obj20_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            private global::Sydavex.ViewModels.ShareRow dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj20;
            private global::Microsoft.UI.Xaml.Controls.ProgressBar obj21;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj22;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj23;

            public DashboardPage_obj20_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 20:
                    this.obj20 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                    case 21:
                    {
                        this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressBar>(target);
                    }
                    break;
                    case 22:
                    {
                        this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 23:
                    {
                        this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                }
            }
    
            // IDataTemplateComponent

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
    
            // IDataTemplateExtension

            public void ProcessBindings(
                object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var element20 = this.obj20.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element20 != null)
                        {
                            element20.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item as global::Sydavex.ViewModels.ShareRow, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Nothing to recycle because x:DeferLoadStrategy is not supported for DataTemplates.
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.ShareRow>(newDataRoot);
                    return true;
                }
                return false;
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.ViewModels.ShareRow obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Percent(obj.Percent, phase);
                        this.Update_Name(obj.Name, phase);
                        this.Update_Detail(obj.Detail, phase);
                    }
                }
            }
    
            private void Update_Percent(global::System.Double obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj21, obj);
                }
            }

            private void Update_Name(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj22, obj, null);
                }
            }

            private void Update_Detail(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj23, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class DashboardPage_obj27_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            private global::Sydavex.ViewModels.AttentionRow dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj27;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj29;

            public DashboardPage_obj27_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 27:
                    this.obj27 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                    case 28:
                    {
                        this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 29:
                    {
                        this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                }
            }
    
            // IDataTemplateComponent

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
    
            // IDataTemplateExtension

            public void ProcessBindings(
                object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var element27 = this.obj27.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element27 != null)
                        {
                            element27.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item as global::Sydavex.ViewModels.AttentionRow, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Nothing to recycle because x:DeferLoadStrategy is not supported for DataTemplates.
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.AttentionRow>(newDataRoot);
                    return true;
                }
                return false;
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.ViewModels.AttentionRow obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Count(obj.Count, phase);
                        this.Update_Text(obj.Text, phase);
                    }
                }
            }
    
            private void Update_Count(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj28, obj, null);
                }
            }

            private void Update_Text(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj29, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class DashboardPage_obj32_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            private global::Sydavex.ViewModels.WeekBar dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj32;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj33;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj34;
            private global::Microsoft.UI.Xaml.Controls.Border obj35;

            public DashboardPage_obj32_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 32:
                    this.obj32 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                    case 33:
                    {
                        this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 34:
                    {
                        this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 35:
                    {
                        this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    }
                    break;
                }
            }
    
            // IDataTemplateComponent

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
    
            // IDataTemplateExtension

            public void ProcessBindings(
                object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var element32 = this.obj32.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element32 != null)
                        {
                            element32.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item as global::Sydavex.ViewModels.WeekBar, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Nothing to recycle because x:DeferLoadStrategy is not supported for DataTemplates.
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.WeekBar>(newDataRoot);
                    return true;
                }
                return false;
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.ViewModels.WeekBar obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Label(obj.Label, phase);
                        this.Update_Value(obj.Value, phase);
                        this.Update_BarHeight(obj.BarHeight, phase);
                        this.Update_Emphasis(obj.Emphasis, phase);
                    }
                }
            }
    
            private void Update_Label(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj33, obj, null);
                }
            }

            private void Update_Value(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj34, obj, null);
                }
            }

            private void Update_BarHeight(global::System.Double obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj35, obj);
                }
            }

            private void Update_Emphasis(global::System.Double obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(this.obj35, obj);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class DashboardPage_obj47_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            private global::Sydavex.ViewModels.ShareRow dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj47;
            private global::Microsoft.UI.Xaml.Controls.ProgressBar obj48;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj49;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj50;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj51;

            public DashboardPage_obj47_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 47:
                    this.obj47 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                    case 48:
                    {
                        this.obj48 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressBar>(target);
                    }
                    break;
                    case 49:
                    {
                        this.obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 50:
                    {
                        this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 51:
                    {
                        this.obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                }
            }
    
            // IDataTemplateComponent

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
    
            // IDataTemplateExtension

            public void ProcessBindings(
                object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var element47 = this.obj47.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element47 != null)
                        {
                            element47.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item as global::Sydavex.ViewModels.ShareRow, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Nothing to recycle because x:DeferLoadStrategy is not supported for DataTemplates.
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.ShareRow>(newDataRoot);
                    return true;
                }
                return false;
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.ViewModels.ShareRow obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Percent(obj.Percent, phase);
                        this.Update_Amount(obj.Amount, phase);
                        this.Update_Name(obj.Name, phase);
                        this.Update_Detail(obj.Detail, phase);
                    }
                }
            }
    
            private void Update_Percent(global::System.Double obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj48, obj);
                }
            }

            private void Update_Amount(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj49, obj, null);
                }
            }

            private void Update_Name(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj50, obj, null);
                }
            }

            private void Update_Detail(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj51, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private class DashboardPage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IDashboardPage_Bindings
        {
            DashboardPage_obj1_BindingsTracking bindingsTracking;
            private DashboardPage dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            // Fields for each control that has bindings.
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj10;
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj18;
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj24;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj25;
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj30;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj36;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj37;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj38;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj39;
            private global::Microsoft.UI.Xaml.Controls.Border obj40;
            private global::Microsoft.UI.Xaml.Controls.Border obj41;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj52;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj56;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj57;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj59;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj61;

            public DashboardPage_obj1_Bindings()
            {
                this.bindingsTracking = new DashboardPage_obj1_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 10:
                    {
                        this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    }
                    break;
                    case 18:
                    {
                        this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    }
                    break;
                    case 24:
                    {
                        this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    }
                    break;
                    case 25:
                    {
                        this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    }
                    break;
                    case 30:
                    {
                        this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    }
                    break;
                    case 36:
                    {
                        this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 37:
                    {
                        this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 38:
                    {
                        this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 39:
                    {
                        this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 40:
                    {
                        this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    }
                    break;
                    case 41:
                    {
                        this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    }
                    break;
                    case 42:
                    {
                        this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 43:
                    {
                        this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 45:
                    {
                        this.obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    }
                    break;
                    case 52:
                    {
                        this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 53:
                    {
                        this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 54:
                    {
                        this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 55:
                    {
                        this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 56:
                    {
                        this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 57:
                    {
                        this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                    }
                    break;
                    case 59:
                    {
                        this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 60:
                    {
                        this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                    case 61:
                    {
                        this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    }
                    break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
    
            // IDashboardPage_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.Views.DashboardPage>(newDataRoot);
                    return true;
                }
                return false;
            }
            
            // Abstract methods for each event that has a handler.
            public void Activated(global::System.Object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                this.Initialize();
            }
            
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::Sydavex.Views.DashboardPage obj, int phase)
            {
                if ((global::Microsoft.UI.Xaml.Controls.Page)obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_Vm(obj.Vm, phase);
                    }
                }
            }
    
            private void Update_Vm(global::Sydavex.ViewModels.DashboardViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Vm(obj);
                if(obj != null)
                {
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Latest(obj.Latest, phase);
                        this.Update_Vm_Top(obj.Top, phase);
                        this.Update_Vm_Attention(obj.Attention, phase);
                    }
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_AllClear(obj.AllClear, phase);
                    }
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Week(obj.Week, phase);
                    }
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_OnTheWay(obj.OnTheWay, phase);
                        this.Update_Vm_OpenTables(obj.OpenTables, phase);
                        this.Update_Vm_PendingAck(obj.PendingAck, phase);
                        this.Update_Vm_OpenOrders(obj.OpenOrders, phase);
                        this.Update_Vm_Accepting(obj.Accepting, phase);
                        this.Update_Vm_NotAccepting(obj.NotAccepting, phase);
                        this.Update_Vm_AcceptingText(obj.AcceptingText, phase);
                    }
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Channels(obj.Channels, phase);
                    }
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Canceled(obj.Canceled, phase);
                        this.Update_Vm_NewCustomers(obj.NewCustomers, phase);
                        this.Update_Vm_Average(obj.Average, phase);
                        this.Update_Vm_OrdersCount(obj.OrdersCount, phase);
                        this.Update_Vm_Revenue(obj.Revenue, phase);
                        this.Update_Vm_IsLoading(obj.IsLoading, phase);
                        this.Update_Vm_Today(obj.Today, phase);
                        this.Update_Vm_Greeting(obj.Greeting, phase);
                        this.Update_Vm_IsOffline(obj.IsOffline, phase);
                    }
                }
            }
    
            private void Update_Vm_Latest(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.OrderLine> obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj10, obj, null);
                }
            }

            private void Update_Vm_Top(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.ShareRow> obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj18, obj, null);
                }
            }

            private void Update_Vm_Attention(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.AttentionRow> obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj24, obj, null);
                }
            }

            private void Update_Vm_AllClear(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    this.Update_Vm_AllClear_Cast_AllClear_To_Visibility(((obj == true) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
                }
            }

            private void Update_Vm_AllClear_Cast_AllClear_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj25, obj);
                }
            }

            private void Update_Vm_Week(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.WeekBar> obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj30, obj, null);
                }
            }

            private void Update_Vm_OnTheWay(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj36, obj, null);
                }
            }

            private void Update_Vm_OpenTables(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj37, obj, null);
                }
            }

            private void Update_Vm_PendingAck(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj38, obj, null);
                }
            }

            private void Update_Vm_OpenOrders(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj39, obj, null);
                }
            }

            private void Update_Vm_Accepting(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    this.Update_Vm_Accepting_Cast_Accepting_To_Visibility(((obj == true) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
                }
            }

            private void Update_Vm_Accepting_Cast_Accepting_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj40, obj);
                }
            }

            private void Update_Vm_NotAccepting(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    this.Update_Vm_NotAccepting_Cast_NotAccepting_To_Visibility(((obj == true) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
                }
            }

            private void Update_Vm_NotAccepting_Cast_NotAccepting_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj41, obj);
                }
            }

            private void Update_Vm_AcceptingText(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj42, obj, null);
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj43, obj, null);
                }
            }

            private void Update_Vm_Channels(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.ShareRow> obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj45, obj, null);
                }
            }

            private void Update_Vm_Canceled(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj52, obj, null);
                }
            }

            private void Update_Vm_NewCustomers(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj53, obj, null);
                }
            }

            private void Update_Vm_Average(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj54, obj, null);
                }
            }

            private void Update_Vm_OrdersCount(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj55, obj, null);
                }
            }

            private void Update_Vm_Revenue(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj56, obj, null);
                }
            }

            private void Update_Vm_IsLoading(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj57, obj);
                }
            }

            private void Update_Vm_Today(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj59, obj, null);
                }
            }

            private void Update_Vm_Greeting(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj60, obj, null);
                }
            }

            private void Update_Vm_IsOffline(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    DashboardPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj61, obj);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class DashboardPage_obj1_BindingsTracking
            {
                private global::System.WeakReference<DashboardPage_obj1_Bindings> weakRefToBindingObj;
                private global::Sydavex.ViewModels.DashboardViewModel cache_Vm;

                public DashboardPage_obj1_BindingsTracking(DashboardPage_obj1_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<DashboardPage_obj1_Bindings>(obj);
                }

                public DashboardPage_obj1_Bindings TryGetBindingObject()
                {
                    DashboardPage_obj1_Bindings target = null;
                    if(this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out target);
                        if (target == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                            return null;
                        }
                    }

                    return target;
                }

                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_Vm(null);
                }
    
                public void PropertyChanged_Vm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DashboardPage_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Sydavex.ViewModels.DashboardViewModel data = sender as global::Sydavex.ViewModels.DashboardViewModel;
    
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(data != null)
                            {
                                bindings.Update_Vm_AllClear(data.AllClear, DATA_CHANGED);
                                bindings.Update_Vm_OnTheWay(data.OnTheWay, DATA_CHANGED);
                                bindings.Update_Vm_OpenTables(data.OpenTables, DATA_CHANGED);
                                bindings.Update_Vm_PendingAck(data.PendingAck, DATA_CHANGED);
                                bindings.Update_Vm_OpenOrders(data.OpenOrders, DATA_CHANGED);
                                bindings.Update_Vm_Accepting(data.Accepting, DATA_CHANGED);
                                bindings.Update_Vm_NotAccepting(data.NotAccepting, DATA_CHANGED);
                                bindings.Update_Vm_AcceptingText(data.AcceptingText, DATA_CHANGED);
                                bindings.Update_Vm_Canceled(data.Canceled, DATA_CHANGED);
                                bindings.Update_Vm_NewCustomers(data.NewCustomers, DATA_CHANGED);
                                bindings.Update_Vm_Average(data.Average, DATA_CHANGED);
                                bindings.Update_Vm_OrdersCount(data.OrdersCount, DATA_CHANGED);
                                bindings.Update_Vm_Revenue(data.Revenue, DATA_CHANGED);
                                bindings.Update_Vm_IsLoading(data.IsLoading, DATA_CHANGED);
                                bindings.Update_Vm_Today(data.Today, DATA_CHANGED);
                                bindings.Update_Vm_Greeting(data.Greeting, DATA_CHANGED);
                                bindings.Update_Vm_IsOffline(data.IsOffline, DATA_CHANGED);
                            }
                            return;
                        }
    
                        switch (propName)
                        {
                            case "AllClear":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_AllClear(data.AllClear, DATA_CHANGED);
                                }
                            }
                            break;
                            case "OnTheWay":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_OnTheWay(data.OnTheWay, DATA_CHANGED);
                                }
                            }
                            break;
                            case "OpenTables":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_OpenTables(data.OpenTables, DATA_CHANGED);
                                }
                            }
                            break;
                            case "PendingAck":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_PendingAck(data.PendingAck, DATA_CHANGED);
                                }
                            }
                            break;
                            case "OpenOrders":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_OpenOrders(data.OpenOrders, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Accepting":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Accepting(data.Accepting, DATA_CHANGED);
                                }
                            }
                            break;
                            case "NotAccepting":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_NotAccepting(data.NotAccepting, DATA_CHANGED);
                                }
                            }
                            break;
                            case "AcceptingText":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_AcceptingText(data.AcceptingText, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Canceled":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Canceled(data.Canceled, DATA_CHANGED);
                                }
                            }
                            break;
                            case "NewCustomers":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_NewCustomers(data.NewCustomers, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Average":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Average(data.Average, DATA_CHANGED);
                                }
                            }
                            break;
                            case "OrdersCount":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_OrdersCount(data.OrdersCount, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Revenue":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Revenue(data.Revenue, DATA_CHANGED);
                                }
                            }
                            break;
                            case "IsLoading":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_IsLoading(data.IsLoading, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Today":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Today(data.Today, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Greeting":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_Greeting(data.Greeting, DATA_CHANGED);
                                }
                            }
                            break;
                            case "IsOffline":
                            {
                                if(data != null)
                                {
                                    bindings.Update_Vm_IsOffline(data.IsOffline, DATA_CHANGED);
                                }
                            }
                            break;
                            default:
                            break;
                        }
                    }
                }
    
                public void UpdateChildListeners_Vm(global::Sydavex.ViewModels.DashboardViewModel obj)
                {
                    if (obj != this.cache_Vm)
                    {
                        if (this.cache_Vm != null)
                        {   
                            this.cache_Vm.PropertyChanged -= PropertyChanged_Vm;
                            this.cache_Vm = null;
                        }
                        if (obj != null)
                        {
                            this.cache_Vm = obj;
                            obj.PropertyChanged += PropertyChanged_Vm;
                        }
                    }
                }
            }
        }
    
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static class XamlBindingSetters
        {
            public static void Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj, global::System.Object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null) value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                obj.ItemsSource = value;
            }

            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }

            public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, global::System.String value, string targetNullValue)
            {
                if (value == null && targetNullValue != null) value = targetNullValue;
                obj.Text = value ?? global::System.String.Empty;
            }

            public static void Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(global::Microsoft.UI.Xaml.Controls.ProgressRing obj, global::System.Boolean value)
            {
                obj.IsActive = value;
            }

            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.Boolean value)
            {
                obj.IsOpen = value;
            }

            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, global::System.Double value)
            {
                obj.Value = value;
            }

            public static void Set_Microsoft_UI_Xaml_FrameworkElement_Height(global::Microsoft.UI.Xaml.FrameworkElement obj, global::System.Double value)
            {
                obj.Height = value;
            }

            public static void Set_Microsoft_UI_Xaml_UIElement_Opacity(global::Microsoft.UI.Xaml.UIElement obj, global::System.Double value)
            {
                obj.Opacity = value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private interface IDashboardPage_Bindings
        {
            void Initialize();
            void Update();
            void StopTracking();
            void DisconnectUnloadedObject(int connectionId);
        }

        private interface IDashboardPage_BindingsScopeConnector
        {
            global::System.WeakReference Parent { get; set; }
            bool ContainsElement(int connectionId);
            void RegisterForElementConnection(int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);
        }
    }
}

#pragma warning restore 1591

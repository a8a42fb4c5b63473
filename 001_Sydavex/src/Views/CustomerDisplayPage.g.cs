// Generated part of CustomerDisplayPage.xaml: committed because the XAML compiler can't run on Linux (see README).
namespace Sydavex.Views;

partial class CustomerDisplayPage :
    global::Microsoft.UI.Xaml.Controls.Page,
    global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Grid Root;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Grid Thanks;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock ThanksTitle;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock ThanksAmount;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock YourOrder;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock Welcome;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ScrollViewer LinesScroll;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock Payable;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock TotalText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock ShopName;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private bool _contentLoaded;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private ICustomerDisplayPage_Bindings Bindings;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void InitializeComponent()
    {
        if (_contentLoaded)
            return;
        _contentLoaded = true;
        global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Views/CustomerDisplayPage.xaml");
        global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void Connect(int connectionId, object target)
    {
        switch(connectionId)
        {
            case 2:
                this.Root = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 3:
                this.Thanks = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 4:
                this.ThanksTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 5:
                this.ThanksAmount = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 6:
                this.YourOrder = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 7:
                this.Welcome = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 8:
                this.LinesScroll = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 10:
                this.Payable = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 11:
                this.TotalText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 23:
                this.ShopName = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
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
                CustomerDisplayPage_obj1_Bindings bindings = new CustomerDisplayPage_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                this.Bindings = bindings;
                element1.Loading += bindings.Loading;
                break;
            case 13:
                global::Microsoft.UI.Xaml.Controls.Grid element13 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                CustomerDisplayPage_obj13_Bindings bindings_13 = new CustomerDisplayPage_obj13_Bindings();
                returnValue = bindings_13;
                bindings_13.SetDataRoot(element13.DataContext);
                element13.DataContextChanged += bindings_13.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element13, bindings_13);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element13, bindings_13);
                break;
            case 18:
                global::Microsoft.UI.Xaml.Controls.Grid element18 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                CustomerDisplayPage_obj18_Bindings bindings_18 = new CustomerDisplayPage_obj18_Bindings();
                returnValue = bindings_18;
                bindings_18.SetDataRoot(element18.DataContext);
                element18.DataContextChanged += bindings_18.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element18, bindings_18);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element18, bindings_18);
                break;
            case 26:
                global::Microsoft.UI.Xaml.Controls.Grid element26 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                CustomerDisplayPage_obj26_Bindings bindings_26 = new CustomerDisplayPage_obj26_Bindings();
                returnValue = bindings_26;
                bindings_26.SetDataRoot(element26.DataContext);
                element26.DataContextChanged += bindings_26.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element26, bindings_26);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element26, bindings_26);
                break;
        }
        return returnValue;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class CustomerDisplayPage_obj13_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        ICustomerDisplayPage_Bindings
    {
        private global::Sydavex.ViewModels.TotalRow dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private bool removedDataContextHandler = false;
        private global::System.WeakReference obj13;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj14;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj15;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 13:
                    this.obj13 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 14:
                    this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 15:
                    this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
            }
        }
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            return null;
        }
        public void Initialize()
        {
            if (!this.initialized)
                this.Update();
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
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
                this.Update();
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
        public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0)
            {
                SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj13.Target is global::Microsoft.UI.Xaml.Controls.Grid element13)
                        element13.DataContextChanged -= this.DataContextChangedHandler;
                }
                this.initialized = true;
            }
            Update_(item as global::Sydavex.ViewModels.TotalRow, 1 << phase);
        }
        public void Recycle()
        {
        }
        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.TotalRow>(newDataRoot);
                return true;
            }
            return false;
        }
        private void Update_(global::Sydavex.ViewModels.TotalRow obj, int phase)
        {
            if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
            {
                this.Update_Label(obj.Label, phase);
                this.Update_Value(obj.Value, phase);
            }
        }
        private void Update_Label(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj14, obj, null);
        }
        private void Update_Value(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj15, obj, null);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class CustomerDisplayPage_obj18_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        ICustomerDisplayPage_Bindings
    {
        private global::Sydavex.ViewModels.CartLine dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private bool removedDataContextHandler = false;
        private global::System.WeakReference obj18;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj19;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj20;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj21;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj22;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 18:
                    this.obj18 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 19:
                    this.obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 20:
                    this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 21:
                    this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 22:
                    this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
            }
        }
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            return null;
        }
        public void Initialize()
        {
            if (!this.initialized)
                this.Update();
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
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
                this.Update();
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
        public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0)
            {
                SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj18.Target is global::Microsoft.UI.Xaml.Controls.Grid element18)
                        element18.DataContextChanged -= this.DataContextChangedHandler;
                }
                this.initialized = true;
            }
            Update_(item as global::Sydavex.ViewModels.CartLine, 1 << phase);
        }
        public void Recycle()
        {
        }
        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.CartLine>(newDataRoot);
                return true;
            }
            return false;
        }
        private void Update_(global::Sydavex.ViewModels.CartLine obj, int phase)
        {
            if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
            {
                this.Update_Qty(obj.Qty, phase);
                this.Update_Total(obj.Total, phase);
                this.Update_Name(obj.Name, phase);
                this.Update_Options(obj.Options, phase);
                this.Update_HasOptions(obj.HasOptions, phase);
            }
        }
        private void Update_Qty(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj19, obj, null);
        }
        private void Update_Total(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj20, obj, null);
        }
        private void Update_Name(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj21, obj, null);
        }
        private void Update_Options(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj22, obj, null);
        }
        private void Update_HasOptions(global::System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj22, obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class CustomerDisplayPage_obj26_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        ICustomerDisplayPage_Bindings
    {
        private global::Sydavex.ViewModels.ProductTile dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private bool removedDataContextHandler = false;
        private global::System.WeakReference obj26;
        private global::Microsoft.UI.Xaml.Controls.Image obj27;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj29;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 26:
                    this.obj26 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 27:
                    this.obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                case 28:
                    this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 29:
                    this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
            }
        }
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            return null;
        }
        public void Initialize()
        {
            if (!this.initialized)
                this.Update();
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
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
                this.Update();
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
        public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0)
            {
                SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj26.Target is global::Microsoft.UI.Xaml.Controls.Grid element26)
                        element26.DataContextChanged -= this.DataContextChangedHandler;
                }
                this.initialized = true;
            }
            Update_(item as global::Sydavex.ViewModels.ProductTile, 1 << phase);
        }
        public void Recycle()
        {
        }
        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.ProductTile>(newDataRoot);
                return true;
            }
            return false;
        }
        private void Update_(global::Sydavex.ViewModels.ProductTile obj, int phase)
        {
            if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
            {
                this.Update_Image(obj.Image, phase);
                this.Update_Name(obj.Name, phase);
                this.Update_Price(obj.Price, phase);
            }
        }
        private void Update_Image(global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Image_Source(this.obj27, obj, null);
        }
        private void Update_Name(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj28, obj, null);
        }
        private void Update_Price(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj29, obj, null);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class CustomerDisplayPage_obj1_Bindings :
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        ICustomerDisplayPage_Bindings
    {
        private global::Sydavex.Views.CustomerDisplayPage dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj9;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj16;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj24;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 9:
                    this.obj9 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
                case 16:
                    this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
                case 24:
                    this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
            }
        }
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            return null;
        }
        public void Initialize()
        {
            if (!this.initialized)
                this.Update();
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
                this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.Views.CustomerDisplayPage>(newDataRoot);
                return true;
            }
            return false;
        }
        public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
        {
            this.Initialize();
        }
        private void Update_(global::Sydavex.Views.CustomerDisplayPage obj, int phase)
        {
            if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
            {
                this.Update_Totals(obj.Totals, phase);
                this.Update_Lines(obj.Lines, phase);
                this.Update_Board(obj.Board, phase);
            }
        }
        private void Update_Totals(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.TotalRow> obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj9, obj, null);
        }
        private void Update_Lines(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.CartLine> obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj16, obj, null);
        }
        private void Update_Board(global::System.Collections.ObjectModel.ObservableCollection<global::Sydavex.ViewModels.ProductTile> obj, int phase)
        {
            if ((phase & ((1 << 31) | (1 << 0))) != 0)
                CustomerDisplayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj24, obj, null);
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
        public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, global::System.String value, string targetNullValue)
        {
            if (value == null && targetNullValue != null) value = targetNullValue;
            obj.Text = value ?? global::System.String.Empty;
        }
        public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
        {
            obj.Visibility = value;
        }
        public static void Set_Microsoft_UI_Xaml_Controls_Image_Source(global::Microsoft.UI.Xaml.Controls.Image obj, global::Microsoft.UI.Xaml.Media.ImageSource value, string targetNullValue)
        {
            if (value == null && targetNullValue != null) value = (global::Microsoft.UI.Xaml.Media.ImageSource)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Media.ImageSource), targetNullValue);
            obj.Source = value;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private interface ICustomerDisplayPage_Bindings
    {
        void Initialize();
        void Update();
        void StopTracking();
        void DisconnectUnloadedObject(int connectionId);
    }
}

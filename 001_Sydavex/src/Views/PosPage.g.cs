// Generated part of PosPage.xaml: committed because the XAML compiler can't run on Linux (see README).
// Its x:Bind output is split: PosPage.TemplateBindings.xaml.cs (templates 35, 40, 45, 89) and PosPage.PageBindings.xaml.cs (the page's bindings).
namespace Sydavex.Views;

partial class PosPage :
    global::Microsoft.UI.Xaml.Controls.Page,
    global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ColumnDefinition OrderColumn;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.InfoBar StockBar;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.InfoBar Toast;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton ModeDineIn;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton ModePickup;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton ModePhone;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.InfoBar CallBar;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel AddonsBar;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Flyout TrashFlyout;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock AddonsFor;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Sydavex.Views.Controls.WrapPanel AddonsPanel;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Button CallAction;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel CustomerBlock;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Border CustomerResults;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Button ActiveOrderBar;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ComboBox AddressPick;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBox AddressBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel GeoHint;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel SavedGeo;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel SavedFix;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.HyperlinkButton SavedUndo;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ComboBox ZoneBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock SavedFixText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.FontIcon SavedGeoOk;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.FontIcon SavedGeoWarn;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock SavedGeoText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.FontIcon GeoOk;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.FontIcon GeoBad;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.FontIcon GeoWarn;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock GeoText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.HyperlinkButton GeoFix;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock ActiveOrderText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock NewSubText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ItemsRepeater CustomerHits;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBox PhoneBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBox NameBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.NumberBox GuestsBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Button CustomerToggle;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.MenuFlyout MoreMenu;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ToggleMenuFlyoutItem EnglishReceiptItem;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ItemsRepeater CategoryRepeater;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBox SearchBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Border LinesBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.StackPanel LinesPanel;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Shapes.Ellipse ShiftDot;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private bool _contentLoaded;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private IPosPage_Bindings Bindings;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void InitializeComponent()
    {
        if (_contentLoaded)
            return;
        _contentLoaded = true;
        global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Views/PosPage.xaml");
        global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void Connect(int connectionId, object target)
    {
        switch(connectionId)
        {
            case 2:
                this.OrderColumn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(target);
                break;
            case 3:
                this.StockBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                this.StockBar.Closed += this.StockBar_Closed;
                break;
            case 4:
                this.Toast = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 5:
                global::Microsoft.UI.Xaml.Controls.Button element5 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element5.Click += this.StockBar_Open;
                break;
            case 6:
                this.ModeDineIn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                this.ModeDineIn.Click += this.Mode_Click;
                break;
            case 7:
                this.ModePickup = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                this.ModePickup.Click += this.Mode_Click;
                break;
            case 8:
                this.ModePhone = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                this.ModePhone.Click += this.Mode_Click;
                break;
            case 9:
                this.CallBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 10:
                this.AddonsBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 11:
                global::Microsoft.UI.Xaml.Controls.Button element11 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element11.Click += this.Reprint_Click;
                break;
            case 12:
                global::Microsoft.UI.Xaml.Controls.Button element12 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element12.Click += this.Clear_Click;
                break;
            case 13:
                global::Microsoft.UI.Xaml.Controls.Button element13 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element13.Click += this.Send_Click;
                break;
            case 14:
                global::Microsoft.UI.Xaml.Controls.Button element14 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element14.Click += this.Pay_Click;
                break;
            case 15:
                global::Microsoft.UI.Xaml.Controls.Button element15 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element15.Click += this.Cash_Click;
                break;
            case 16:
                global::Microsoft.UI.Xaml.Controls.Button element16 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element16.Click += this.Card_Click;
                break;
            case 18:
                this.TrashFlyout = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Flyout>(target);
                break;
            case 19:
                global::Microsoft.UI.Xaml.Controls.Button element19 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element19.Click += this.ClearCart_Click;
                break;
            case 20:
                global::Microsoft.UI.Xaml.Controls.Button element20 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element20.Click += this.ClearCustomer_Click;
                break;
            case 21:
                global::Microsoft.UI.Xaml.Controls.Button element21 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element21.Click += this.CancelOrder_Click;
                break;
            case 22:
                this.AddonsFor = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 23:
                this.AddonsPanel = global::WinRT.CastExtensions.As<global::Sydavex.Views.Controls.WrapPanel>(target);
                break;
            case 24:
                this.CallAction = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                this.CallAction.Click += this.CallTake_Click;
                break;
            case 29:
                global::Microsoft.UI.Xaml.Controls.Button element29 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element29.Click += this.Discount_Click;
                break;
            case 30:
                global::Microsoft.UI.Xaml.Controls.Button element30 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element30.Click += this.OrderNote_Click;
                break;
            case 31:
                global::Microsoft.UI.Xaml.Controls.Button element31 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element31.Click += this.DeliveryFee_Click;
                break;
            case 40:
                global::Microsoft.UI.Xaml.Controls.Button element40 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element40.Click += this.Product_Click;
                break;
            case 46:
                global::Microsoft.UI.Xaml.Controls.Button element46 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element46.Click += this.LineSelect_Click;
                break;
            case 48:
                global::Microsoft.UI.Xaml.Controls.Button element48 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element48.Click += this.LineNote_Click;
                break;
            case 49:
                global::Microsoft.UI.Xaml.Controls.Button element49 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element49.Click += this.Minus_Click;
                break;
            case 51:
                global::Microsoft.UI.Xaml.Controls.Button element51 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element51.Click += this.Plus_Click;
                break;
            case 58:
                this.CustomerBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 59:
                this.CustomerResults = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 61:
                this.ActiveOrderBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 64:
                this.AddressPick = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                this.AddressPick.SelectionChanged += this.AddressPick_SelectionChanged;
                break;
            case 65:
                this.AddressBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                this.AddressBox.TextChanged += this.Customer_TextChanged;
                break;
            case 66:
                this.GeoHint = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 67:
                this.SavedGeo = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 68:
                this.SavedFix = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 69:
                this.SavedUndo = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.HyperlinkButton>(target);
                this.SavedUndo.Click += this.UndoSuggested_Click;
                break;
            case 70:
                this.ZoneBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                this.ZoneBox.SelectionChanged += this.Zone_SelectionChanged;
                break;
            case 71:
                this.SavedFixText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 72:
                global::Microsoft.UI.Xaml.Controls.HyperlinkButton element72 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                element72.Click += this.UseSuggested_Click;
                break;
            case 73:
                this.SavedGeoOk = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 74:
                this.SavedGeoWarn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 75:
                this.SavedGeoText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 76:
                global::Microsoft.UI.Xaml.Controls.HyperlinkButton element76 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                element76.Click += this.AddressMap_Click;
                break;
            case 77:
                this.GeoOk = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 78:
                this.GeoBad = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 79:
                this.GeoWarn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 80:
                this.GeoText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 81:
                this.GeoFix = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.HyperlinkButton>(target);
                this.GeoFix.Click += this.GeoFix_Click;
                break;
            case 83:
                global::Microsoft.UI.Xaml.Controls.Button element83 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element83.Click += this.Cashback_Click;
                break;
            case 84:
                this.ActiveOrderText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 85:
                this.NewSubText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 86:
                global::Microsoft.UI.Xaml.Controls.Button element86 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element86.Click += this.Subscription_Click;
                break;
            case 87:
                this.CustomerHits = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 89:
                global::Microsoft.UI.Xaml.Controls.Button element89 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element89.Click += this.CustomerHit_Click;
                break;
            case 96:
                this.PhoneBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                this.PhoneBox.TextChanged += this.Customer_TextChanged;
                this.PhoneBox.LostFocus += this.Phone_LostFocus;
                this.PhoneBox.KeyDown += this.CustomerBox_KeyDown;
                break;
            case 97:
                this.NameBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                this.NameBox.TextChanged += this.Customer_TextChanged;
                this.NameBox.LostFocus += this.CustomerBox_LostFocus;
                this.NameBox.KeyDown += this.CustomerBox_KeyDown;
                break;
            case 98:
                global::Microsoft.UI.Xaml.Controls.Button element98 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element98.Click += this.ClearCustomer_Click;
                break;
            case 99:
                global::Microsoft.UI.Xaml.Controls.Button element99 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element99.Click += this.Subscription_Click;
                break;
            case 100:
                global::Microsoft.UI.Xaml.Controls.Button element100 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element100.Click += this.Table_Click;
                break;
            case 101:
                this.GuestsBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NumberBox>(target);
                this.GuestsBox.ValueChanged += this.Guests_ValueChanged;
                break;
            case 102:
                this.CustomerToggle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                this.CustomerToggle.Click += this.CustomerToggle_Click;
                break;
            case 106:
                this.MoreMenu = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyout>(target);
                break;
            case 107:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element107 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element107.Click += this.Reprint_Click;
                break;
            case 108:
                this.EnglishReceiptItem = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleMenuFlyoutItem>(target);
                this.EnglishReceiptItem.Click += this.EnglishReceipt_Click;
                break;
            case 109:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element109 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element109.Click += this.OrderNote_Click;
                break;
            case 110:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element110 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element110.Click += this.Discount_Click;
                break;
            case 111:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element111 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element111.Click += this.Subscription_Click;
                break;
            case 112:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element112 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element112.Click += this.OpenOrders_Click;
                break;
            case 113:
                global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element113 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                element113.Click += this.Shift_Click;
                break;
            case 116:
                global::Microsoft.UI.Xaml.Controls.Button element116 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element116.Click += this.Product_Click;
                element116.RightTapped += this.Product_RightTapped;
                break;
            case 124:
                global::Microsoft.UI.Xaml.Controls.Button element124 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element124.Click += this.Charge_Click;
                break;
            case 129:
                this.CategoryRepeater = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 131:
                global::Microsoft.UI.Xaml.Controls.RadioButton element131 = (global::Microsoft.UI.Xaml.Controls.RadioButton)target;
                element131.Click += this.Category_Click;
                break;
            case 133:
                this.SearchBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                this.SearchBox.TextChanged += this.SearchBox_TextChanged;
                break;
            case 134:
                this.LinesBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 135:
                this.LinesPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 136:
                global::Microsoft.UI.Xaml.Controls.Button element136 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element136.Click += this.Shift_Click;
                break;
            case 137:
                global::Microsoft.UI.Xaml.Controls.Button element137 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                element137.Click += this.OpenOrders_Click;
                break;
            case 139:
                this.ShiftDot = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Shapes.Ellipse>(target);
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
                PosPage_obj1_Bindings bindings = new PosPage_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                this.Bindings = bindings;
                element1.Loading += bindings.Loading;
                break;
            case 35:
                global::Microsoft.UI.Xaml.Controls.StackPanel element35 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                PosPage_obj35_Bindings bindings_35 = new PosPage_obj35_Bindings();
                returnValue = bindings_35;
                bindings_35.SetDataRoot(element35.DataContext);
                element35.DataContextChanged += bindings_35.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element35, bindings_35);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element35, bindings_35);
                break;
            case 40:
                global::Microsoft.UI.Xaml.Controls.Button element40 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                PosPage_obj40_Bindings bindings_40 = new PosPage_obj40_Bindings();
                returnValue = bindings_40;
                bindings_40.SetDataRoot(element40.DataContext);
                element40.DataContextChanged += bindings_40.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element40, bindings_40);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element40, bindings_40);
                break;
            case 45:
                global::Microsoft.UI.Xaml.Controls.Grid element45 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                PosPage_obj45_Bindings bindings_45 = new PosPage_obj45_Bindings();
                returnValue = bindings_45;
                bindings_45.SetDataRoot(element45.DataContext);
                element45.DataContextChanged += bindings_45.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element45, bindings_45);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element45, bindings_45);
                break;
            case 89:
                global::Microsoft.UI.Xaml.Controls.Button element89 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                PosPage_obj89_Bindings bindings_89 = new PosPage_obj89_Bindings();
                returnValue = bindings_89;
                bindings_89.SetDataRoot(element89.DataContext);
                element89.DataContextChanged += bindings_89.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element89, bindings_89);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element89, bindings_89);
                break;
            case 116:
                global::Microsoft.UI.Xaml.Controls.Button element116 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                PosPage_obj116_Bindings bindings_116 = new PosPage_obj116_Bindings();
                returnValue = bindings_116;
                bindings_116.SetDataRoot(element116.DataContext);
                element116.DataContextChanged += bindings_116.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element116, bindings_116);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element116, bindings_116);
                break;
            case 131:
                global::Microsoft.UI.Xaml.Controls.RadioButton element131 = (global::Microsoft.UI.Xaml.Controls.RadioButton)target;
                PosPage_obj131_Bindings bindings_131 = new PosPage_obj131_Bindings();
                returnValue = bindings_131;
                bindings_131.SetDataRoot(element131.DataContext);
                element131.DataContextChanged += bindings_131.DataContextChangedHandler;
                global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element131, bindings_131);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element131, bindings_131);
                break;
        }
        return returnValue;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class PosPage_obj116_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        IPosPage_Bindings
    {
        private global::Sydavex.ViewModels.ProductTile dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private bool removedDataContextHandler = false;
        private global::System.WeakReference obj116;
        private global::Microsoft.UI.Xaml.Controls.Grid obj117;
        private global::Microsoft.UI.Xaml.Controls.Image obj118;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj119;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj120;
        private global::Microsoft.UI.Xaml.Controls.Border obj121;
        private global::Microsoft.UI.Xaml.Controls.Border obj122;
        private global::Microsoft.UI.Xaml.Controls.Border obj123;
        private global::Microsoft.UI.Xaml.Controls.Button obj124;
        private global::Microsoft.UI.Xaml.Controls.FontIcon obj125;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj126;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj127;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj128;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 116:
                    this.obj116 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target));
                    break;
                case 117:
                    this.obj117 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                case 118:
                    this.obj118 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                case 119:
                    this.obj119 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 120:
                    this.obj120 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 121:
                    this.obj121 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 122:
                    this.obj122 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 123:
                    this.obj123 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 124:
                    this.obj124 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 125:
                    this.obj125 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 126:
                    this.obj126 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 127:
                    this.obj127 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 128:
                    this.obj128 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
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
                    if (this.obj116.Target is global::Microsoft.UI.Xaml.Controls.Button element116)
                        element116.DataContextChanged -= this.DataContextChangedHandler;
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
            if ((phase & ((1 << 31) | (1 << 0))) == 0)
                return;
            if (this.obj116.Target is global::Microsoft.UI.Xaml.Controls.Button root)
            {
                PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(root, obj, null);
                if (obj != null)
                    PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(root, obj.Name, null);
            }
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj124, obj, null);
            if (obj == null)
                return;
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(this.obj117, obj.Dim);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Image_Source(this.obj118, obj.Image, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj118, obj.HasImage ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj119, obj.Name, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj120, obj.Price, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj121, obj.HasBadge ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj122, obj.IsOut ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj123, obj.IsLow ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj124, obj.CanCharge ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj125, obj.HasOptions ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj125, obj.OptionsHint, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj126, obj.LowText, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj127, obj.OutText, null);
            PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj128, obj.Badge, null);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private class PosPage_obj131_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        IPosPage_Bindings
    {
        private global::Sydavex.ViewModels.CategoryChip dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private bool removedDataContextHandler = false;
        private global::System.WeakReference obj131;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj132;
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 131:
                    this.obj131 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target));
                    break;
                case 132:
                    this.obj132 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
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
                    if (this.obj131.Target is global::Microsoft.UI.Xaml.Controls.RadioButton element131)
                        element131.DataContextChanged -= this.DataContextChangedHandler;
                }
                this.initialized = true;
            }
            Update_(item as global::Sydavex.ViewModels.CategoryChip, 1 << phase);
        }
        public void Recycle()
        {
        }
        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Sydavex.ViewModels.CategoryChip>(newDataRoot);
                return true;
            }
            return false;
        }
        private void Update_(global::Sydavex.ViewModels.CategoryChip obj, int phase)
        {
            if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
            {
                if (this.obj131.Target is global::Microsoft.UI.Xaml.Controls.RadioButton root)
                    PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(root, obj.Id, null);
                PosPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj132, obj.Name, null);
            }
        }
    }

    private partial class PosPage_obj89_Bindings
    {
        private void Update_(global::Sydavex.ViewModels.CustomerHit obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) == 0)
                return;
            if (this.obj89.Target is global::Microsoft.UI.Xaml.Controls.Button root)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(root, obj, null);
            if (obj == null)
                return;
            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj90, obj.Initial, null);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj91, obj.HasActive ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj92, obj.Title, null);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj93, obj.Orders, null);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj94, obj.Phone, null);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj95, obj.Address, null);
            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj95, obj.HasAddress ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private partial class PosPage_obj1_Bindings :
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        IPosPage_Bindings
    {
        private PosPage_obj1_BindingsTracking bindingsTracking;
        private PosPage dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private global::Microsoft.UI.Xaml.Controls.Button obj15;
        private global::Microsoft.UI.Xaml.Controls.Button obj16;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj17;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj25;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj26;
        private global::Microsoft.UI.Xaml.Controls.Border obj27;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;
        private global::Microsoft.UI.Xaml.Controls.Button obj29;
        private global::Microsoft.UI.Xaml.Controls.Button obj31;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj32;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj33;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj38;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj43;
        private global::Microsoft.UI.Xaml.Controls.Grid obj57;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;
        private global::Microsoft.UI.Xaml.Controls.Grid obj62;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj63;
        private global::Microsoft.UI.Xaml.Controls.ComboBox obj70;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj82;
        private global::Microsoft.UI.Xaml.Controls.TextBox obj96;
        private global::Microsoft.UI.Xaml.Controls.Button obj98;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj103;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
        private global::Microsoft.UI.Xaml.Controls.Button obj105;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj114;
        private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj129;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj138;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj140;

        public PosPage_obj1_Bindings()
        {
            this.bindingsTracking = new PosPage_obj1_BindingsTracking(this);
        }

        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 15:
                this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 16:
                this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 17:
                this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 25:
                this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 26:
                this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 27:
                this.obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 28:
                this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 29:
                this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 31:
                this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 32:
                this.obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 33:
                this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 38:
                this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 42:
                this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 43:
                this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 57:
                this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 60:
                this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 62:
                this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 63:
                this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 70:
                this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                break;
            case 82:
                this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 96:
                this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                break;
            case 98:
                this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 103:
                this.obj103 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 104:
                this.obj104 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 105:
                this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 114:
                this.obj114 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 129:
                this.obj129 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                break;
            case 138:
                this.obj138 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 140:
                this.obj140 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 61:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += (sender, e) => this.dataRoot.ShowActiveOrder();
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
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static partial class XamlBindingSetters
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
        public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, global::System.Boolean value)
        {
            obj.IsEnabled = value;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private interface IPosPage_Bindings
    {
        void Initialize();
        void Update();
        void StopTracking();
        void DisconnectUnloadedObject(int connectionId);
    }
}

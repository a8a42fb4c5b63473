// Generated part of LoginPage.xaml: committed because the XAML compiler can't run on Linux (see README).
namespace Sydavex.Views;

partial class LoginPage :
    global::Microsoft.UI.Xaml.Controls.Page,
    global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Button SupportButton;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock VersionText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBox PhoneBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.PasswordBox PasswordBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.InfoBar ErrorBar;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.Button SubmitButton;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton KindPos;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton KindOperator;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.RadioButton KindKiosk;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock SubmitText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ProgressRing Busy;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.TextBlock RestaurantText;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private global::Microsoft.UI.Xaml.Controls.ComboBox LangBox;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    private bool _contentLoaded;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void InitializeComponent()
    {
        if (_contentLoaded)
            return;
        _contentLoaded = true;
        global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Views/LoginPage.xaml");
        global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public void Connect(int connectionId, object target)
    {
        switch(connectionId)
        {
            case 2:
                this.SupportButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                this.SupportButton.Click += this.Support_Click;
                break;
            case 3:
                this.VersionText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 4:
                this.PhoneBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                break;
            case 5:
                this.PasswordBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.PasswordBox>(target);
                this.PasswordBox.KeyDown += this.PasswordBox_KeyDown;
                break;
            case 6:
                this.ErrorBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 7:
                this.SubmitButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                this.SubmitButton.Click += this.Submit_Click;
                break;
            case 8:
                global::Microsoft.UI.Xaml.Controls.HyperlinkButton element8 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                element8.Click += this.CodeLogin_Click;
                break;
            case 9:
                global::Microsoft.UI.Xaml.Controls.HyperlinkButton element9 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                element9.Click += this.Device_Click;
                break;
            case 10:
                this.KindPos = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                break;
            case 11:
                this.KindOperator = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                break;
            case 12:
                this.KindKiosk = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                break;
            case 13:
                this.SubmitText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 14:
                this.Busy = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                break;
            case 15:
                this.RestaurantText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 16:
                this.LangBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                this.LangBox.SelectionChanged += this.LangBox_SelectionChanged;
                break;
        }
        _contentLoaded = true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
    {
        return null;
    }
}

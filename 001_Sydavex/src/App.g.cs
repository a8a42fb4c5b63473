// Generated part of App.xaml: committed because the XAML compiler can't run on Linux (see README).
namespace Sydavex
{
#if !DISABLE_XAML_GENERATED_MAIN
    /// <summary>The entry point: starts the XAML framework on this thread and creates the App.</summary>
    public static class Program
    {
        [global::System.Runtime.InteropServices.DllImport("Microsoft.ui.xaml.dll")]
        [global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.SafeDirectories)]
        private static extern void XamlCheckProcessRequirements();

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute]
        static void Main(string[] args)
        {
            XamlCheckProcessRequirements();
            global::WinRT.ComWrappersSupport.InitializeComWrappers();
            global::Microsoft.UI.Xaml.Application.Start((p) => {
                var context = new global::Microsoft.UI.Dispatching.DispatcherQueueSynchronizationContext(global::Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());
                global::System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                new App();
            });
        }
    }
#endif

    partial class App : global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::Sydavex.Sydavex_XamlTypeInfo.XamlTypeInfoProvider _appProvider;

        private global::Sydavex.Sydavex_XamlTypeInfo.XamlTypeInfoProvider AppProvider => _appProvider ??= new global::Sydavex.Sydavex_XamlTypeInfo.XamlTypeInfoProvider();

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///App.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator);
        }

        /// <summary>The XAML framework asks here for the types the markup names.</summary>
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type) => AppProvider.GetXamlTypeByType(type);

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName) => AppProvider.GetXamlTypeByName(fullName);

        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions() => global::System.Array.Empty<global::Microsoft.UI.Xaml.Markup.XmlnsDefinition>();
    }
}

/*
 * Copies view-model values into the controls of four item templates on the POS page: TotalRow,
 * ProductTile, CartLine and CustomerHit. XamlBindingSetters holds static setters that assign one
 * control property each. When the value is null and a fallback string is supplied, they first
 * convert that string to the property's type. Each bindings class serves one template instance.
 * Connect stores the template's controls by connection id, SetDataRoot keeps the item cast to its
 * view-model type, and Update_ reads that item's properties and passes them to the setters.
 * Updates arrive either through DataContextChangedHandler or through phased ProcessBindings calls
 * from a list container. Phase 0 removes the DataContextChanged hook, so after that only phases
 * drive updates.
 */
using System.Diagnostics;
using System.IO.Ports;
using System.Text.Json;
using Sydavex.ViewModels;
using Microsoft.Data.Sqlite;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Web.WebView2.Core;
using Windows.Storage;
using Windows.System;
using WinRT.Interop;

namespace Sydavex.Views;

public sealed partial class PosPage : Page
{
    private static partial class XamlBindingSetters
    {
        /// <summary>
        /// Update the value of <c>PlaceholderText</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_Controls_TextBox_PlaceholderText(global::Microsoft.UI.Xaml.Controls.TextBox obj, global::System.String value, global::System.String targetNullValue)
        {
            // PlaceholderText is a string, so a fallback can be used without conversion; with no
            // fallback, a null value stays null here.
            if (value == null && targetNullValue != null)
            {
                value = targetNullValue;
            }
            // When both the value and the fallback are null, the placeholder is set to an empty
            // string rather than null.
            obj.PlaceholderText = value ?? string.Empty;
        }

        /// <summary>
        /// Update the value of <c>Tag</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_FrameworkElement_Tag(global::Microsoft.UI.Xaml.FrameworkElement obj, global::System.Object value, global::System.String targetNullValue)
        {
            // Tag is typed object, so the fallback string goes through
            // XamlBindingHelper.ConvertValue with typeof(object) instead of being assigned
            // directly.
            if (value == null && targetNullValue != null)
            {
                value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
            }
            // Unlike PlaceholderText, Tag can end up null: a null value with a null fallback is
            // assigned as is.
            obj.Tag = value;
        }

        /// <summary>
        /// Update the value of <c>Name</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(global::Microsoft.UI.Xaml.DependencyObject obj, global::System.String value, global::System.String targetNullValue)
        {
            // Name is an attached automation property, so this setter takes any DependencyObject
            // and calls the static AutomationProperties.SetName instead of setting an instance
            // property.
            if (value == null && targetNullValue != null)
            {
                value = targetNullValue;
            }
            // No empty-string substitution happens here, so a null value with no fallback is
            // passed to SetName as null.
            global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj, value);
        }

        /// <summary>
        /// Update the value of <c>Background</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_Controls_Panel_Background(global::Microsoft.UI.Xaml.Controls.Panel obj, global::Microsoft.UI.Xaml.Media.Brush value, global::System.String targetNullValue)
        {
            // default(Brush) is null because Brush is a reference type, so this is a null test. A
            // non-null fallback string is parsed into a Brush through
            // XamlBindingHelper.ConvertValue, and the result is cast back to Brush.
            if (value == default(global::Microsoft.UI.Xaml.Media.Brush) && targetNullValue != null)
            {
                value = (global::Microsoft.UI.Xaml.Media.Brush)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Media.Brush), targetNullValue);
            }
            // With no fallback, a null brush clears the panel's Background.
            obj.Background = value;
        }

        /// <summary>
        /// Update the value of <c>Fill</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_Shapes_Shape_Fill(global::Microsoft.UI.Xaml.Shapes.Shape obj, global::Microsoft.UI.Xaml.Media.Brush value, global::System.String targetNullValue)
        {
            // Same null-to-fallback conversion as the Background setter, applied to a Shape's
            // Fill.
            if (value == default(global::Microsoft.UI.Xaml.Media.Brush) && targetNullValue != null)
            {
                value = (global::Microsoft.UI.Xaml.Media.Brush)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Media.Brush), targetNullValue);
            }
            obj.Fill = value;
        }

        /// <summary>
        /// Update the value of <c>Opacity</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_UIElement_Opacity(global::Microsoft.UI.Xaml.UIElement obj, global::System.Double value)
        {
            // Opacity is a double, a value type that cannot be null, so this setter has no
            // fallback parameter and assigns directly.
            obj.Opacity = value;
        }

        /// <summary>
        /// Update the value of <c>Source</c> property.
        /// </summary>
        public static void Set_Microsoft_UI_Xaml_Controls_Image_Source(global::Microsoft.UI.Xaml.Controls.Image obj, global::Microsoft.UI.Xaml.Media.ImageSource value, global::System.String targetNullValue)
        {
            // A null image source with a fallback string is converted to an ImageSource. Without a
            // fallback, the Image's Source is cleared to null.
            if (value == default(global::Microsoft.UI.Xaml.Media.ImageSource) && targetNullValue != null)
            {
                value = (global::Microsoft.UI.Xaml.Media.ImageSource)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Media.ImageSource), targetNullValue);
            }
            obj.Source = value;
        }

    }

    /// <summary>
    /// Binds one TotalRow to a StackPanel template whose two TextBlocks show the row's Label and
    /// Value.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class PosPage_obj35_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Sydavex.Views.PosPage.IPosPage_Bindings
    {
        /// <summary>
        /// Item most recently accepted by SetDataRoot. It becomes null when that item was not a
        /// TotalRow, because the cast uses 'as'.
        /// </summary>
        private global::Sydavex.ViewModels.TotalRow dataRoot;
        /// <summary>
        /// Set by the first full Update or by phase 0 of ProcessBindings, so that Initialize does
        /// not repeat a full refresh.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Bit 31 marks an update that is not tied to a container phase. Every mask test in Update_
        /// and its helpers includes this bit, so a full update reaches all setters. As an int, 1
        /// &lt;&lt; 31 is -2147483648, but only the bit matters in the &amp; tests.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        /// <summary>
        /// Guarantees the DataContextChanged handler is removed at most once per bindings instance.
        /// </summary>
        private bool removedDataContextHandler;

        /// <summary>
        /// The template root is held weakly and read through Target, which can be null once the
        /// element is collected, so each use checks it first.
        /// </summary>
        private global::System.WeakReference obj35;
        /// <summary>
        /// Child controls are held with strong references and used without null checks, so Connect
        /// must have supplied them before any update runs.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj36;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj37;

        public PosPage_obj35_Bindings()
        {
        }

        // IComponentConnector

        public void Connect(int connectionId, global::System.Object target)
        {
            // Connection ids come from the template markup. An unknown id falls to the default
            // case and is ignored.
            switch(connectionId)
            {
            case 35:
                // The root is wrapped in a WeakReference. This instance keeps no strong reference
                // to the root, only to the child TextBlocks below.
                this.obj35 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.StackPanel)target);
                break;
            case 36:
                this.obj36 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 37:
                this.obj37 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            default:
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
        {
            // No element in this template has a nested connector, so null is returned for every
            // id.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        // IDataTemplateComponent

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null NewValue makes SetDataRoot return false, so Update is skipped and the
            // controls keep their previous text.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            // Converts the event's uint Phase to int and forwards the item. The nextPhase it
            // returns is always -1 in this class.
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            // Recycle has an empty body, so resetting clears no state. The next phase 0 call
            // simply overwrites dataRoot.
            Recycle();
        }

        /// <summary>
        /// ProcessBindings for a single item
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            // Phase 0 is the first pass for a container. Later phases skip this block and only call
            // Update_ with their own phase bit.
            if (phase == 0) 
            {
                nextPhase = -1;
                // The return value is ignored here; a null item leaves the earlier dataRoot in
                // place.
                SetDataRoot(item);
                // After the first phase 0 call, DataContext changes on the root no longer reach
                // DataContextChangedHandler, and only ProcessBindings updates the controls.
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    // If the root has already been collected, the flag is still set, so no later
                    // call retries the removal.
                    if (this.obj35.Target is global::Microsoft.UI.Xaml.Controls.StackPanel element35)
                    {
                        element35.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                // Marks the instance as initialized so a later Initialize call does not run a full
                // NOT_PHASED update on top of the phased one.
                initialized = true;
            }

            // The item is cast again here, independent of dataRoot. Phase 0 gives mask 1, which
            // matches the (1 << 0) bit tested in Update_. Phase 1 gives mask 2, which matches
            // neither bit, so no setter runs.
            Update_(item as global::Sydavex.ViewModels.TotalRow, 1 << phase);
        }

        public void Recycle()
        {
        }

        // IPosPage_Bindings

        public void Initialize()
        {
            // Runs a full update only if neither Update nor phase 0 has run yet.
            if (!initialized)
            {
                Update();
            }
        }
        
        public void Update()
        {
            // Uses the stored dataRoot, not a fresh item, and the NOT_PHASED mask so that every
            // binding fires.
            Update_(this.dataRoot, NOT_PHASED);

            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            // This template declares no deferred elements, so any connection id is rejected with
            // an exception.
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            // Null is refused and leaves dataRoot unchanged. A non-null item of another type sets
            // dataRoot to null but still returns true.
            if (newDataRoot != null)
            {
                this.dataRoot = (newDataRoot as global::Sydavex.ViewModels.TotalRow);
                return true;
            }
            return false;
        }

        // Update the entire visual tree for the data root: global::Sydavex.ViewModels.TotalRow 
        private void Update_(global::Sydavex.ViewModels.TotalRow obj, int phase)
        {
            // With a null root no setter is called, so the TextBlocks keep whatever text they last
            // showed.
            if(obj != null)
            {
                // The mask (1 << 31) | 1 accepts both a full update and phase 0. Any other phase
                // bit skips the whole block.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_Label(obj.Label, phase);
                    Update_Value(obj.Value, phase);
                }
            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.TotalRow.Label
        private void Update_Label(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // A null fallback is passed, so a null Label reaches the Text setter unchanged.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj36, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.TotalRow.Value
        private void Update_Value(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Same path as Label, with the Value string written to the second TextBlock.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj37, obj, null);

            }
        }
    }

    /// <summary>
    /// Binds one ProductTile to a Button template. The tile's Name labels the button for automation
    /// and fills its TextBlock, and the tile object itself is stored in the button's Tag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class PosPage_obj40_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Sydavex.Views.PosPage.IPosPage_Bindings
    {
        /// <summary>
        /// Holds the item as a ProductTile, or null when the item was some other type.
        /// </summary>
        private global::Sydavex.ViewModels.ProductTile dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler;

        /// <summary>
        /// The Button root is held weakly, so each setter call first checks that Target still
        /// resolves to a Button.
        /// </summary>
        private global::System.WeakReference obj40;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;

        public PosPage_obj40_Bindings()
        {
        }

        // IComponentConnector

        public void Connect(int connectionId, global::System.Object target)
        {
            switch(connectionId)
            {
            // Id 40 is the template root and id 41 is its TextBlock. Other ids are ignored.
            case 40:
                this.obj40 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Button)target);
                break;
            case 41:
                this.obj41 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            default:
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        // IDataTemplateComponent

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // Same refresh path as the other templates: a non-null DataContext replaces dataRoot
            // and triggers a full update.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            Recycle();
        }

        /// <summary>
        /// ProcessBindings for a single item
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0) 
            {
                nextPhase = -1;
                SetDataRoot(item);
                // The DataContextChanged hook is removed from the Button the first time phase 0
                // runs.
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj40.Target is global::Microsoft.UI.Xaml.Controls.Button element40)
                    {
                        element40.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                initialized = true;
            }

            // Phase 0 produces mask 1 and reaches both the Name and Tag setters. Later phases
            // match nothing here.
            Update_(item as global::Sydavex.ViewModels.ProductTile, 1 << phase);
        }

        public void Recycle()
        {
        }

        // IPosPage_Bindings

        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }
        
        public void Update()
        {
            Update_(this.dataRoot, NOT_PHASED);

            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            if (newDataRoot != null)
            {
                // An item that is not a ProductTile leaves dataRoot null, and Update_ then clears
                // the button's Tag.
                this.dataRoot = (newDataRoot as global::Sydavex.ViewModels.ProductTile);
                return true;
            }
            return false;
        }

        // Update the entire visual tree for the data root: global::Sydavex.ViewModels.ProductTile 
        private void Update_(global::Sydavex.ViewModels.ProductTile obj, int phase)
        {
            // Only Name depends on a non-null item; the Tag step below runs even when obj is null.
            if(obj != null)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_Name(obj.Name, phase);
                }
            }
            // This block sits outside the obj != null check. A missing or mistyped item therefore
            // sets the button's Tag to null instead of leaving the old tile in place.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if (this.obj40.Target as global::Microsoft.UI.Xaml.Controls.Button != null)
                {
                    // The whole ProductTile, not one of its properties, goes into Tag, so the item
                    // can be read back from the button. A null fallback means a null tile is
                    // assigned without conversion.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj40.Target as global::Microsoft.UI.Xaml.Controls.Button, obj, null);

                }
            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.ProductTile.Name
        private void Update_Name(global::System.String obj, int phase)
        {
            // One Name value feeds two targets, and the order does not matter because neither
            // setter reads the other's result.
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if (this.obj40.Target as global::Microsoft.UI.Xaml.Controls.Button != null)
                {
                    // The button's automation name tracks the tile name, and a null name is passed
                    // through since no fallback is given.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj40.Target as global::Microsoft.UI.Xaml.Controls.Button, obj, null);

                }
                // obj41 is held strongly and is not null-checked, unlike the weakly held Button
                // above.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj41, obj, null);

            }
        }
    }

    /// <summary>
    /// Binds one CartLine to a Grid template. It sets the background and edge brushes, the
    /// visibility of selection, options and note elements, the texts, and the line index stored in
    /// four buttons' Tags.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class PosPage_obj45_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Sydavex.Views.PosPage.IPosPage_Bindings
    {
        /// <summary>
        /// Holds the item as a CartLine, or null when the item is another type.
        /// </summary>
        private global::Sydavex.ViewModels.CartLine dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler;

        /// <summary>
        /// Only the root Grid is held weakly. The eleven child controls with ids 46 to 56 are held
        /// strongly.
        /// </summary>
        private global::System.WeakReference obj45;
        private global::Microsoft.UI.Xaml.Controls.Button obj46;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj47;
        private global::Microsoft.UI.Xaml.Controls.Button obj48;
        private global::Microsoft.UI.Xaml.Controls.Button obj49;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj50;
        private global::Microsoft.UI.Xaml.Controls.Button obj51;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj52;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;
        private global::Microsoft.UI.Xaml.Shapes.Rectangle obj55;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj56;

        public PosPage_obj45_Bindings()
        {
        }

        // IComponentConnector

        public void Connect(int connectionId, global::System.Object target)
        {
            // Ids 45 through 56 each map to one field. The casts throw InvalidCastException if a
            // target's type differs from the field's type.
            switch(connectionId)
            {
            case 45:
                this.obj45 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Grid)target);
                break;
            case 46:
                this.obj46 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                break;
            case 47:
                this.obj47 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 48:
                this.obj48 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                break;
            case 49:
                this.obj49 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                break;
            case 50:
                this.obj50 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 51:
                this.obj51 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                break;
            case 52:
                this.obj52 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 53:
                this.obj53 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 54:
                this.obj54 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 55:
                this.obj55 = (global::Microsoft.UI.Xaml.Shapes.Rectangle)target;
                break;
            case 56:
                this.obj56 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            default:
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        // IDataTemplateComponent

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A non-null new DataContext triggers a full update of all twelve bound properties.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            Recycle();
        }

        /// <summary>
        /// ProcessBindings for a single item
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0) 
            {
                nextPhase = -1;
                // Stores the cart line, or null when the item is another type, before the handler
                // is unhooked and the phase-0 update runs.
                SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj45.Target is global::Microsoft.UI.Xaml.Controls.Grid element45)
                    {
                        element45.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                initialized = true;
            }

            // Phase 0 gives mask 1, so every CartLine binding below runs in that single pass.
            Update_(item as global::Sydavex.ViewModels.CartLine, 1 << phase);
        }

        public void Recycle()
        {
        }

        // IPosPage_Bindings

        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }
        
        public void Update()
        {
            Update_(this.dataRoot, NOT_PHASED);

            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            if (newDataRoot != null)
            {
                // An item of another type sets dataRoot to null, and the next full update then
                // changes nothing.
                this.dataRoot = (newDataRoot as global::Sydavex.ViewModels.CartLine);
                return true;
            }
            return false;
        }

        // Update the entire visual tree for the data root: global::Sydavex.ViewModels.CartLine 
        private void Update_(global::Sydavex.ViewModels.CartLine obj, int phase)
        {
            // With a null line no setter runs, so a recycled container keeps the previous line's
            // values until a CartLine arrives.
            if(obj != null)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Each helper repeats the same mask test, so a phase that passes this check
                    // also passes in every helper.
                    Update_Back(obj.Back, phase);
                    Update_Index(obj.Index, phase);
                    Update_Name(obj.Name, phase);
                    Update_Total(obj.Total, phase);
                    Update_IsSelected(obj.IsSelected, phase);
                    Update_Qty(obj.Qty, phase);
                    Update_Options(obj.Options, phase);
                    Update_HasOptions(obj.HasOptions, phase);
                    Update_Note(obj.Note, phase);
                    Update_HasNote(obj.HasNote, phase);
                    Update_Edge(obj.Edge, phase);
                    // Number is the last of the twelve property updates, written to TextBlock
                    // obj56.
                    Update_Number(obj.Number, phase);
                }
            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Back
        private void Update_Back(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Target is read twice: once for the null check and again for the setter, so the
                // second read is not itself checked.
                if (this.obj45.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                {
                    // The line's Back brush becomes the Grid's Background. A null brush clears it,
                    // because no fallback string is given.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Panel_Background(this.obj45.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj, null);

                }
            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Index
        private void Update_Index(global::System.Int32 obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The int Index is boxed into each Tag. For Index 3, the Tags of obj46, obj48,
                // obj49 and obj51 all hold the boxed value 3, which ties each button to the same
                // cart line.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj46, obj, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj48, obj, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj49, obj, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj51, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Name
        private void Update_Name(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The line name labels the obj46 button for automation and is also shown as text
                // in obj52.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj46, obj, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj52, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Total
        private void Update_Total(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Total is already a string on the view model, so it is shown without formatting.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj47, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      Cast(global::Sydavex.ViewModels.CartLine.IsSelected as global::Microsoft.UI.Xaml.Visibility)
        private void Update_IsSelected(global::System.Boolean obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // True maps to Visible and false to Collapsed, so an unselected line's obj48
                // button takes up no layout space.
                Update_IsSelected_Cast_IsSelected_To_Visibility((obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
            }
        }

        // Update the visual tree for the property path(s): 
        //      (Visibility)global::Sydavex.ViewModels.CartLine.IsSelected
        private void Update_IsSelected_Cast_IsSelected_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj48, obj);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Qty
        private void Update_Qty(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Qty arrives as a string and is written to obj50 unchanged.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj50, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Options
        private void Update_Options(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj53, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      Cast(global::Sydavex.ViewModels.CartLine.HasOptions as global::Microsoft.UI.Xaml.Visibility)
        private void Update_HasOptions(global::System.Boolean obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // When HasOptions is false the options TextBlock is Collapsed, even if its text
                // was set just before.
                Update_HasOptions_Cast_HasOptions_To_Visibility((obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
            }
        }

        // Update the visual tree for the property path(s): 
        //      (Visibility)global::Sydavex.ViewModels.CartLine.HasOptions
        private void Update_HasOptions_Cast_HasOptions_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Options text and visibility both target obj53: Update_Options sets its text and
                // this step sets its visibility.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj53, obj);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Note
        private void Update_Note(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Note text goes to obj54, and HasNote controls whether it is shown.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj54, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      Cast(global::Sydavex.ViewModels.CartLine.HasNote as global::Microsoft.UI.Xaml.Visibility)
        private void Update_HasNote(global::System.Boolean obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Same bool-to-Visibility mapping: HasNote false collapses obj54.
                Update_HasNote_Cast_HasNote_To_Visibility((obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
            }
        }

        // Update the visual tree for the property path(s): 
        //      (Visibility)global::Sydavex.ViewModels.CartLine.HasNote
        private void Update_HasNote_Cast_HasNote_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj54, obj);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Edge
        private void Update_Edge(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The Edge brush fills the Rectangle obj55, and a null brush leaves it unfilled.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Shapes_Shape_Fill(this.obj55, obj, null);

            }
        }

        // Update the visual tree for the property path(s): 
        //      global::Sydavex.ViewModels.CartLine.Number
        private void Update_Number(global::System.String obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Number is shown as given in obj56, with no fallback for null.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj56, obj, null);

            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private partial class PosPage_obj89_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Sydavex.Views.PosPage.IPosPage_Bindings
    {
        /// <summary>
        /// Holds the item as a CustomerHit, or null when the item is of another type.
        /// </summary>
        private global::Sydavex.ViewModels.CustomerHit dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler;

        /// <summary>
        /// The Button root is held weakly. Its children are four TextBlocks and one Border, held
        /// strongly.
        /// </summary>
        private global::System.WeakReference obj89;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj90;
        private global::Microsoft.UI.Xaml.Controls.Border obj91;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj92;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj93;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj95;

        public PosPage_obj89_Bindings()
        {
        }

        // IComponentConnector

        public void Connect(int connectionId, global::System.Object target)
        {
            // Ids 89 to 95 are stored in matching fields, and the casts fail on a target of an
            // unexpected type.
            switch(connectionId)
            {
            case 89:
                this.obj89 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Button)target);
                break;
            case 90:
                this.obj90 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 91:
                this.obj91 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                break;
            case 92:
                this.obj92 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 93:
                this.obj93 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 94:
                this.obj94 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            case 95:
                this.obj95 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                break;
            default:
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        // IDataTemplateComponent

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null NewValue leaves dataRoot and the displayed customer unchanged.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            Recycle();
        }

        /// <summary>
        /// ProcessBindings for a single item
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            // The first phase 0 call unhooks the Button's DataContextChanged handler, so later
            // updates come only through phases.
            if (phase == 0) 
            {
                nextPhase = -1;
                SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    if (this.obj89.Target is global::Microsoft.UI.Xaml.Controls.Button element89)
                    {
                        element89.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                initialized = true;
            }

            // The item is passed as a CustomerHit, or as null for any other type, with the phase's
            // single-bit mask.
            Update_(item as global::Sydavex.ViewModels.CustomerHit, 1 << phase);
        }

        public void Recycle()
        {
        }

        // IPosPage_Bindings

        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }
        
        public void Update()
        {
            Update_(this.dataRoot, NOT_PHASED);

            initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            if (newDataRoot != null)
            {
                // Non-null items replace dataRoot even when the cast yields null, and the method
                // returns true in both cases.
                this.dataRoot = (newDataRoot as global::Sydavex.ViewModels.CustomerHit);
                return true;
            }
            return false;
        }
    }
}

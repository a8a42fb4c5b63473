/*
 * Keeps the PosPage view in step with its PosViewModel. Update_ and Update_Vm push each view-model
 * value into page elements, filtered by a phase bitmask. The nested tracking class subscribes to
 * the view model's PropertyChanged and re-pushes single scalar values as they change. Collection
 * sources are set only during an Update_Vm pass, because change notifications have no case for
 * them. The tracking object reaches the bindings only through a weak reference and holds at most
 * one subscribed view model in cache_Vm. Stopping tracking, swapping the data root and losing the
 * bindings object all unsubscribe through UpdateChildListeners_Vm(null).
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.ViewModels;
using WinRT;

namespace Sydavex.Views;

public sealed partial class PosPage
{
    private partial class PosPage_obj1_Bindings
    {
        // Collection sources are bound once; scalar values follow property changes.
        private const int OneTimePhases = unchecked((int)0x80000001);
        /// <summary>
        /// Both masks share bits 0 and 31, and this one adds bit 30. A phase of 0x40000000
        /// therefore passes only this mask: it refreshes scalar values and leaves collection
        /// sources untouched. A phase with bit 0 or bit 31 set passes both masks.
        /// </summary>
        private const int OneWayPhases = unchecked((int)0xC0000001);

        /// <summary>
        /// Detaches from the current view model and clears the initialized flag. Element values
        /// already pushed stay as they are.
        /// </summary>
        public void StopTracking()
        {
            bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            // Any connection id is rejected, so callers must not expect this to succeed for any
            // element.
            throw new ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Listeners on the old root are dropped before the new root is taken; a null root keeps
        /// the previous root and reports false.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            // Nothing is subscribed here. The new root's view model gets a listener only when
            // Update_Vm next runs and calls UpdateChildListeners_Vm.
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                // Uses the WinRT As<T> projection cast rather than a plain C# cast.
                dataRoot = newDataRoot.As<PosPage>();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The window-activation arguments are ignored; activation only triggers Initialize.
        /// </summary>
        public void Activated(object obj, WindowActivatedEventArgs data)
        {
            Initialize();
        }

        /// <summary>
        /// The loading source and data are ignored; loading only triggers Initialize.
        /// </summary>
        public void Loading(FrameworkElement src, object data)
        {
            Initialize();
        }

        private void Update_(PosPage obj, int phase)
        {
            // OneWayPhases contains every bit of OneTimePhases, so this test admits any phase that
            // either mask would accept. The finer split happens inside Update_Vm.
            if (obj != null && (phase & OneWayPhases) != 0)
            {
                Update_Vm(obj.Vm, phase);
            }
        }

        private void Update_Vm(PosViewModel obj, int phase)
        {
            // This runs before the null check, so a null Vm still unsubscribes from the previously
            // cached view model instead of leaving its handler attached.
            bindingsTracking.UpdateChildListeners_Vm(obj);
            if (obj == null) return;
            // Scalar and collection updates alternate, and each block tests its own mask. A
            // scalar-only phase such as 0x40000000 skips every collection block but runs all
            // scalar ones.
            if ((phase & OneWayPhases) != 0)
            {
                Update_Vm_HasItems(obj.HasItems, phase);
                Update_Vm_TerminalText(obj.TerminalText, phase);
                Update_Vm_HasUpsells(obj.HasUpsells, phase);
            }
            if ((phase & OneTimePhases) != 0)
            {
                Update_Vm_Totals(obj.Totals, phase);
            }
            if ((phase & OneWayPhases) != 0)
            {
                Update_Vm_HasOrderNote(obj.HasOrderNote, phase);
                Update_Vm_TotalText(obj.TotalText, phase);
                Update_Vm_NeedsAddress(obj.NeedsAddress, phase);
                Update_Vm_FeeText(obj.FeeText, phase);
                Update_Vm_OrderNoteText(obj.OrderNoteText, phase);
            }
            if ((phase & OneTimePhases) != 0)
            {
                Update_Vm_Upsells(obj.Upsells, phase);
            }
            if ((phase & OneWayPhases) != 0)
            {
                Update_Vm_IsEmpty(obj.IsEmpty, phase);
            }
            if ((phase & OneTimePhases) != 0)
            {
                Update_Vm_Lines(obj.Lines, phase);
            }
            if ((phase & OneWayPhases) != 0)
            {
                Update_Vm_IsDineIn(obj.IsDineIn, phase);
                Update_Vm_CustomerHint(obj.CustomerHint, phase);
                Update_Vm_HasCustomerHint(obj.HasCustomerHint, phase);
                Update_Vm_HasCashback(obj.HasCashback, phase);
                Update_Vm_IsDelivery(obj.IsDelivery, phase);
                Update_Vm_CashbackText(obj.CashbackText, phase);
                Update_Vm_PhonePlaceholder(obj.PhonePlaceholder, phase);
                Update_Vm_HasCustomer(obj.HasCustomer, phase);
                Update_Vm_TableText(obj.TableText, phase);
                Update_Vm_HeaderText(obj.HeaderText, phase);
            }
            if ((phase & OneTimePhases) != 0)
            {
                Update_Vm_Products(obj.Products, phase);
                Update_Vm_Categories(obj.Categories, phase);
            }
            if ((phase & OneWayPhases) != 0)
            {
                Update_Vm_OpenCountText(obj.OpenCountText, phase);
                Update_Vm_ShiftText(obj.ShiftText, phase);
            }
        }

        /// <summary>
        /// False maps to Collapsed, not Hidden, so hidden elements also give up their layout space.
        /// </summary>
        private static Visibility ToVisibility(bool value) => value ? Visibility.Visible : Visibility.Collapsed;

        private void Update_Vm_HasItems(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
            {
                // One flag enables or disables four separate controls together, so they always
                // share the same enabled state.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj15, obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj16, obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj29, obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj105, obj);
            }
        }

        private void Update_Vm_TerminalText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj17, obj, null);
        }

        private void Update_Vm_HasUpsells(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj25, ToVisibility(obj));
        }

        private void Update_Vm_Totals(ObservableCollection<TotalRow> obj, int phase)
        {
            // The collection instance itself becomes the ItemsSource. Later adds and removes reach
            // the repeater through the collection's own change events, not through this method.
            if ((phase & OneTimePhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj26, obj, null);
        }

        private void Update_Vm_HasOrderNote(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj27, ToVisibility(obj));
        }

        private void Update_Vm_TotalText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj28, obj, null);
        }

        private void Update_Vm_NeedsAddress(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
            {
                // The visibility is computed once and applied to two elements, so they always show
                // or hide together.
                var visibility = ToVisibility(obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj31, visibility);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj63, visibility);
            }
        }

        private void Update_Vm_FeeText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj32, obj, null);
        }

        private void Update_Vm_OrderNoteText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj33, obj, null);
        }

        private void Update_Vm_Upsells(ObservableCollection<ProductTile> obj, int phase)
        {
            if ((phase & OneTimePhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj38, obj, null);
        }

        private void Update_Vm_IsEmpty(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj42, ToVisibility(obj));
        }

        private void Update_Vm_Lines(ObservableCollection<CartLine> obj, int phase)
        {
            if ((phase & OneTimePhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj43, obj, null);
        }

        private void Update_Vm_IsDineIn(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj57, ToVisibility(obj));
        }

        private void Update_Vm_CustomerHint(string obj, int phase)
        {
            // obj60 is also the target of Update_Vm_HasCustomerHint. Its text comes from
            // CustomerHint, while its visibility comes from a separate flag.
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj60, obj, null);
        }

        private void Update_Vm_HasCustomerHint(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj60, ToVisibility(obj));
        }

        private void Update_Vm_HasCashback(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj62, ToVisibility(obj));
        }

        private void Update_Vm_IsDelivery(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj70, ToVisibility(obj));
        }

        private void Update_Vm_CashbackText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj82, obj, null);
        }

        private void Update_Vm_PhonePlaceholder(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_PlaceholderText(obj96, obj, null);
        }

        private void Update_Vm_HasCustomer(bool obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj98, ToVisibility(obj));
        }

        private void Update_Vm_TableText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj103, obj, null);
        }

        private void Update_Vm_HeaderText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj104, obj, null);
        }

        private void Update_Vm_Products(ObservableCollection<ProductTile> obj, int phase)
        {
            if ((phase & OneTimePhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj114, obj, null);
        }

        private void Update_Vm_Categories(ObservableCollection<CategoryChip> obj, int phase)
        {
            if ((phase & OneTimePhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj129, obj, null);
        }

        private void Update_Vm_OpenCountText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj138, obj, null);
        }

        private void Update_Vm_ShiftText(string obj, int phase)
        {
            if ((phase & OneWayPhases) != 0)
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj140, obj, null);
        }

        /// <summary>
        /// Listens for view-model changes on behalf of the bindings without keeping the bindings
        /// object alive.
        /// </summary>
        private class PosPage_obj1_BindingsTracking
        {
            /// <summary>
            /// This is set to null once its target is collected. After that, TryGetBindingObject
            /// returns null on every call without touching the reference again.
            /// </summary>
            private WeakReference<PosPage_obj1_Bindings> weakRefToBindingObj;
            /// <summary>
            /// Holds the one view model currently subscribed to. It lets UpdateChildListeners_Vm
            /// skip repeated subscriptions and know what to unsubscribe.
            /// </summary>
            private PosViewModel cache_Vm;

            public PosPage_obj1_BindingsTracking(PosPage_obj1_Bindings obj)
            {
                weakRefToBindingObj = new WeakReference<PosPage_obj1_Bindings>(obj);
            }

            public PosPage_obj1_Bindings TryGetBindingObject()
            {
                PosPage_obj1_Bindings bindings = null;
                if (weakRefToBindingObj != null)
                {
                    weakRefToBindingObj.TryGetTarget(out bindings);
                    // The bindings object has been collected, so the listener on the view model is
                    // removed here. Without this, the view model would keep calling a handler with
                    // nothing left to update.
                    if (bindings == null)
                    {
                        weakRefToBindingObj = null;
                        ReleaseAllListeners();
                    }
                }
                return bindings;
            }

            public void ReleaseAllListeners()
            {
                UpdateChildListeners_Vm(null);
            }

            public void PropertyChanged_Vm(object sender, PropertyChangedEventArgs e)
            {
                var bindings = TryGetBindingObject();
                // Events arriving after the bindings object is gone, or from a sender that is not
                // a PosViewModel, are dropped.
                if (bindings == null || sender is not PosViewModel vm) return;
                string propName = e.PropertyName;
                // A null or empty property name means the whole object changed. Every scalar value
                // is re-read, but the five collection sources are not rebound.
                if (string.IsNullOrEmpty(propName))
                {
                    bindings.Update_Vm_HasItems(vm.HasItems, DATA_CHANGED);
                    bindings.Update_Vm_TerminalText(vm.TerminalText, DATA_CHANGED);
                    bindings.Update_Vm_HasUpsells(vm.HasUpsells, DATA_CHANGED);
                    bindings.Update_Vm_HasOrderNote(vm.HasOrderNote, DATA_CHANGED);
                    bindings.Update_Vm_TotalText(vm.TotalText, DATA_CHANGED);
                    bindings.Update_Vm_NeedsAddress(vm.NeedsAddress, DATA_CHANGED);
                    bindings.Update_Vm_FeeText(vm.FeeText, DATA_CHANGED);
                    bindings.Update_Vm_OrderNoteText(vm.OrderNoteText, DATA_CHANGED);
                    bindings.Update_Vm_IsEmpty(vm.IsEmpty, DATA_CHANGED);
                    bindings.Update_Vm_IsDineIn(vm.IsDineIn, DATA_CHANGED);
                    bindings.Update_Vm_CustomerHint(vm.CustomerHint, DATA_CHANGED);
                    bindings.Update_Vm_HasCustomerHint(vm.HasCustomerHint, DATA_CHANGED);
                    bindings.Update_Vm_HasCashback(vm.HasCashback, DATA_CHANGED);
                    bindings.Update_Vm_IsDelivery(vm.IsDelivery, DATA_CHANGED);
                    bindings.Update_Vm_CashbackText(vm.CashbackText, DATA_CHANGED);
                    bindings.Update_Vm_PhonePlaceholder(vm.PhonePlaceholder, DATA_CHANGED);
                    bindings.Update_Vm_HasCustomer(vm.HasCustomer, DATA_CHANGED);
                    bindings.Update_Vm_TableText(vm.TableText, DATA_CHANGED);
                    bindings.Update_Vm_HeaderText(vm.HeaderText, DATA_CHANGED);
                    bindings.Update_Vm_OpenCountText(vm.OpenCountText, DATA_CHANGED);
                    bindings.Update_Vm_ShiftText(vm.ShiftText, DATA_CHANGED);
                    return;
                }
                // Names not listed here, including the collection properties, are ignored. A
                // collection replaced on the view model does not reach the view until Update_Vm
                // runs again.
                switch (propName)
                {
                    case "HasItems": bindings.Update_Vm_HasItems(vm.HasItems, DATA_CHANGED); break;
                    case "TerminalText": bindings.Update_Vm_TerminalText(vm.TerminalText, DATA_CHANGED); break;
                    case "HasUpsells": bindings.Update_Vm_HasUpsells(vm.HasUpsells, DATA_CHANGED); break;
                    case "HasOrderNote": bindings.Update_Vm_HasOrderNote(vm.HasOrderNote, DATA_CHANGED); break;
                    case "TotalText": bindings.Update_Vm_TotalText(vm.TotalText, DATA_CHANGED); break;
                    case "NeedsAddress": bindings.Update_Vm_NeedsAddress(vm.NeedsAddress, DATA_CHANGED); break;
                    case "FeeText": bindings.Update_Vm_FeeText(vm.FeeText, DATA_CHANGED); break;
                    case "OrderNoteText": bindings.Update_Vm_OrderNoteText(vm.OrderNoteText, DATA_CHANGED); break;
                    case "IsEmpty": bindings.Update_Vm_IsEmpty(vm.IsEmpty, DATA_CHANGED); break;
                    case "IsDineIn": bindings.Update_Vm_IsDineIn(vm.IsDineIn, DATA_CHANGED); break;
                    case "CustomerHint": bindings.Update_Vm_CustomerHint(vm.CustomerHint, DATA_CHANGED); break;
                    case "HasCustomerHint": bindings.Update_Vm_HasCustomerHint(vm.HasCustomerHint, DATA_CHANGED); break;
                    case "HasCashback": bindings.Update_Vm_HasCashback(vm.HasCashback, DATA_CHANGED); break;
                    case "IsDelivery": bindings.Update_Vm_IsDelivery(vm.IsDelivery, DATA_CHANGED); break;
                    case "CashbackText": bindings.Update_Vm_CashbackText(vm.CashbackText, DATA_CHANGED); break;
                    case "PhonePlaceholder": bindings.Update_Vm_PhonePlaceholder(vm.PhonePlaceholder, DATA_CHANGED); break;
                    case "HasCustomer": bindings.Update_Vm_HasCustomer(vm.HasCustomer, DATA_CHANGED); break;
                    case "TableText": bindings.Update_Vm_TableText(vm.TableText, DATA_CHANGED); break;
                    case "HeaderText": bindings.Update_Vm_HeaderText(vm.HeaderText, DATA_CHANGED); break;
                    case "OpenCountText": bindings.Update_Vm_OpenCountText(vm.OpenCountText, DATA_CHANGED); break;
                    case "ShiftText": bindings.Update_Vm_ShiftText(vm.ShiftText, DATA_CHANGED); break;
                }
            }

            public void UpdateChildListeners_Vm(PosViewModel obj)
            {
                // The same instance passed twice returns early, so the handler is never attached
                // twice. Passing null while nothing is cached is also a no-op.
                if (ReferenceEquals(obj, cache_Vm)) return;
                // The old view model is unsubscribed before the new one is attached, so at most
                // one view model holds this handler at a time.
                if (cache_Vm != null)
                {
                    ((INotifyPropertyChanged)cache_Vm).PropertyChanged -= PropertyChanged_Vm;
                    cache_Vm = null;
                }
                // A null argument leaves cache_Vm empty, which is how ReleaseAllListeners detaches
                // everything.
                if (obj != null)
                {
                    cache_Vm = obj;
                    ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Vm;
                }
            }
        }
    }
}

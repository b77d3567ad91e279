/*
 * Holds the bound data templates for setting groups and setting items, and keeps their elements in
 * step with view-model data. Static setter helpers write one bound value onto one control
 * property, using a fallback string whenever the source value is null. Each per-template binding
 * class first records its template elements through Connect. It then takes a data root from the
 * container item (ProcessBindings) or from DataContextChanged, and refreshes element properties on
 * a full update, on a rendering phase, or on change notifications. A tracking helper moves the
 * PropertyChanged and CollectionChanged subscriptions onto the current data root, and it refers
 * back to its binding object only weakly.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Jaltanix.UI.Features.Common.Resources
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Resources_SettingTemplatesWinRTTypeDetails))]
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]    
        private static partial class XamlBindingSetters
        {
            /// <summary>
            /// Value-typed properties such as bool, double, enums and int take no targetNullValue,
            /// because their source can never be null; the value is written as is.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, global::System.Boolean value) 
            {
                obj.IsEnabled = value;
            }
            /// <summary>
            /// When the bound string is null and a fallback exists, the fallback is used. For
            /// example, a null value with targetNullValue "n/a" sets HelpText to "n/a". If both are
            /// null, null is passed on to SetHelpText.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_HelpText(global::Microsoft.UI.Xaml.DependencyObject obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetHelpText((global::Microsoft.UI.Xaml.DependencyObject) obj, (global::System.String) value);
            }
            public static void Set_FluentIcons_WinUI_FluentIcon_Icon(global::FluentIcons.WinUI.FluentIcon obj, global::FluentIcons.Common.Icon value) 
            {
                obj.Icon = value;
            }
            /// <summary>
            /// The fallback is a string, so XamlBindingHelper.ConvertValue turns it into a
            /// SettingItemViewModel before it is assigned. With no fallback, Setting receives null.
            /// </summary>
            public static void Set_Jaltanix_UI_Features_Common_Controls_SettingBoundControl_Setting(global::Jaltanix.UI.Features.Common.Controls.SettingBoundControl obj, global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = (global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel), targetNullValue);
                }
                obj.Setting = value;
            }
            public static void Set_Microsoft_UI_Xaml_FrameworkElement_MinHeight(global::Microsoft.UI.Xaml.FrameworkElement obj, global::System.Double value) 
            {
                obj.MinHeight = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                // Message is never left null. If both value and fallback are null, the empty
                // string (run through ConvertValue) is assigned instead. For example, null/null
                // yields "", and null/"none" yields "none".
                obj.Message = (global::System.String) (value ?? (global::System.String) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.String), string.Empty));
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj, global::System.Nullable<global::System.Boolean> value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    // The fallback text is converted to Boolean and wrapped as bool?. With no
                    // fallback, IsChecked becomes null, which a ToggleButton shows as its
                    // indeterminate state.
                    value = (global::System.Boolean?) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Boolean), targetNullValue);
                }
                obj.IsChecked = value;
            }
            public static void Set_CommunityToolkit_WinUI_Controls_SettingsCard_HeaderIcon(global::CommunityToolkit.WinUI.Controls.SettingsCard obj, global::Microsoft.UI.Xaml.Controls.IconElement value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    // A null icon with a textual fallback is converted to an IconElement.
                    // Otherwise the null is kept, and the card shows no header icon.
                    value = (global::Microsoft.UI.Xaml.Controls.IconElement) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Controls.IconElement), targetNullValue);
                }
                obj.HeaderIcon = value;
            }
            public static void Set_CommunityToolkit_WinUI_Controls_SettingsCard_ContentAlignment(global::CommunityToolkit.WinUI.Controls.SettingsCard obj, global::CommunityToolkit.WinUI.Controls.ContentAlignment value) 
            {
                obj.ContentAlignment = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Control_HorizontalContentAlignment(global::Microsoft.UI.Xaml.Controls.Control obj, global::Microsoft.UI.Xaml.HorizontalAlignment value) 
            {
                obj.HorizontalContentAlignment = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    // A null command without a fallback clears Command on the button.
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.Command = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::Microsoft.UI.Xaml.Controls.InfoBarSeverity value) 
            {
                obj.Severity = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IconSource(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::Microsoft.UI.Xaml.Controls.IconSource value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Controls.IconSource) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Controls.IconSource), targetNullValue);
                }
                obj.IconSource = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(global::Microsoft.UI.Xaml.Controls.RadioButton obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                // GroupName follows the same double fallback as Message: first targetNullValue,
                // then the empty string. This means a RadioButton never gets a null group name
                // from this path.
                obj.GroupName = (global::System.String) (value ?? (global::System.String) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.String), string.Empty));
            }
            public static void Set_Microsoft_UI_Xaml_Controls_TextBox_Header(global::Microsoft.UI.Xaml.Controls.TextBox obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    // Header is object-typed, so the fallback string is converted to object, and
                    // it reaches the header as text content.
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Header = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_TextBox_Text(global::Microsoft.UI.Xaml.Controls.TextBox obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                // Text falls back first to targetNullValue, then to "", so TextBox.Text never
                // receives null from this setter.
                obj.Text = (global::System.String) (value ?? (global::System.String) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.String), string.Empty));
            }
            public static void Set_Microsoft_UI_Xaml_Controls_ComboBox_Header(global::Microsoft.UI.Xaml.Controls.ComboBox obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Header = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, global::System.Int32 value) 
            {
                // SelectedIndex is written without a range check, and the Selector itself decides
                // how to treat values outside its item range.
                obj.SelectedIndex = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_PasswordBox_Header(global::Microsoft.UI.Xaml.Controls.PasswordBox obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value  == null && targetNullValue != null)
                {
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Header = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_PasswordBox_Password(global::Microsoft.UI.Xaml.Controls.PasswordBox obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                // Password uses the same null fallback chain as Text, ending in the empty string.
                obj.Password = (global::System.String) (value ?? (global::System.String) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.String), string.Empty));
            }
        };
        /// <summary>
        /// Binds a template whose single bound element is a TextBlock (connection 3) to a
        /// SettingsGroup. The TextBlock's Text comes from Key, and its Visibility comes from
        /// HasVisibleItems.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private class SettingTemplates_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {

            // Fields for each {x:Bind} markup extension.
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup dataRoot;
            /// <summary>
            /// Becomes true after a full Update or after phase 0 of ProcessBindings. Initialize
            /// skips its Update while this is set, and StopTracking clears it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks a full update. Every mask checked below includes bit 31, so a full
            /// update refreshes every bound property.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks a change notification. Only the HasVisibleItems masks include it, so
            /// notifications never rewrite Key.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the DataContextChanged handler is detached only once, on the first phase-0
            /// call.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for data bindings.
            private global::System.WeakReference obj3;
            /// <summary>
            /// The tracking helper owns the event subscriptions on the current data root; this
            /// object keeps the only strong reference to it.
            /// </summary>
            private SettingTemplates_obj3_BindingsTracking bindingsTracking;

            public SettingTemplates_obj3_Bindings()
            {
                // The helper receives this object so that its event handlers can call back into
                // the Update_ methods.
                this.bindingsTracking = new SettingTemplates_obj3_BindingsTracking(this);
            }

            // IComponentConnector impl.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Connect(int connectionId, object target)
            {
                // Only connection id 3 is recorded; any other id is ignored without error.
                switch(connectionId)
                {
                case 3:
                    {
                        // Held weakly, so every later use reads Target and skips the write once
                        // the TextBlock has been collected.
                        this.obj3 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.TextBlock)target);
                    }
                    break;
                default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested binding connectors, so callers always receive null.
                return null;
            }

            /// <summary>
            /// A null new data context leaves the previous root and its bound values in place,
            /// because SetDataRoot then returns false and Update is skipped.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                // Single-phase processing through this overload is not supported. Container
                // rendering must go through ProcessBindings instead.
                throw new global::System.NotSupportedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Unpacks the container event arguments and returns the next phase that should be
                // requested, here always -1 (no further phase).
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 takes the container item as data root, and from then on the
            /// DataContextChanged handler no longer replaces it. Other phases only run Update_ with
            /// that phase's bit.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                switch(phase)
                {
                case 0:
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        // The TextBlock may already be collected; in that case there is no handler
                        // left to remove, but the flag still stays set.
                        global::Microsoft.UI.Xaml.Controls.TextBlock element3 = this.obj3.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (element3 != null)
                        {
                            element3.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                    break;
                default:
                    break;
                }
                // The phase number becomes a bit. Phase 0 gives 1, which matches the bit-0 masks
                // and refreshes Key and Visibility. Phase 2 gives 4, which matches no mask, so
                // only the listener wiring is refreshed.
                this.Update_(global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup>(item), 1 << phase);
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Recycle()
            {
                // Drops the event subscriptions when the container is recycled. dataRoot itself is
                // kept until the next SetDataRoot or Update_.
                this.bindingsTracking.ReleaseAllListeners();

            }

            // Data Bindings interfaces.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Initialize()
            {
                // Runs a full Update only if neither Update nor phase 0 has run since construction
                // or the last StopTracking.
                if(!initialized)
                {
                    
                    Update();
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Update()
            {
                // Uses the stored root with NOT_PHASED, so Key and Visibility are both rewritten.
                // A null root only releases listeners.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();

                // Clearing the flag makes the next Initialize call perform a full Update again.
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that load on demand, so any request to disconnect
                // one is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners on the old root are released before the root is replaced, even when
                // the new root is null and false is returned.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // As<T> performs the WinRT-aware cast of the incoming object to SettingsGroup.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup>(newDataRoot);
                    return true;
                }
                return false;
            }
            // Update methods for each path node used in binding steps.
            private void Update_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup obj, int phase)
            {
                // Moves the subscriptions to obj and stores obj as dataRoot. With a null obj it
                // only unsubscribes, and nothing else below runs.
                this.bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    // Key is written only on a full update or phase 0. Change notifications carry
                    // DATA_CHANGED, which is not in this mask.
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_Key(obj.Key, phase);
                    }
                    // HasVisibleItems refreshes on a full update (bit 31), a change notification
                    // (bit 30) or phase 0 (bit 0), so phased rendering also sets the header
                    // visibility.
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_HasVisibleItems(obj.HasVisibleItems, phase);
                    }
                }
            }
            /// <summary>
            /// Passes a null targetNullValue, so a null Key reaches the TextBlock's Text unchanged.
            /// </summary>
            private void Update_Key(global::System.String obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                if(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj, null);
                }
                }
            }
            private void Update_HasVisibleItems(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    {
                        // Maps the boolean to Visibility: true becomes Visible and false becomes
                        // Collapsed, so an empty group's header takes no layout space.
                        this.Update_HasVisibleItems_Cast_HasVisibleItems_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                    }
                }
            }
            private void Update_HasVisibleItems_Cast_HasVisibleItems_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                if(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                {
                    // Writes Visibility on the same TextBlock that shows Key, skipping the write
                    // if the element has been collected.
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj);
                }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class SettingTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// Held weakly, so the view model's event subscriptions do not keep the binding
                /// object, and through it the template, alive.
                /// </summary>
                global::System.WeakReference<SettingTemplates_obj3_Bindings> weakRefToBindingObj;
                public SettingTemplates_obj3_BindingsTracking(SettingTemplates_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SettingTemplates_obj3_Bindings>(obj);
                }
                public SettingTemplates_obj3_Bindings TryGetBindingObject()
                {
                    SettingTemplates_obj3_Bindings bindingObj = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);

                        // Once the binding object is collected, the reference is cleared so that
                        // later calls return null without another lookup.
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }

                    return bindingObj;
                }
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// A null or empty property name is treated as "everything changed" and re-reads
                /// HasVisibleItems. The name "HasVisibleItems" does the same. Every other name, Key
                /// included, is ignored.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingTemplates_obj3_Bindings binding;
                    if((binding = this.TryGetBindingObject()) != null)
                    {
                        string propName = e.PropertyName;
                        global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup eventData = sender as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup;

                        // Senders that are not a SettingsGroup are ignored in both branches,
                        // because eventData is then null.
                        if(string.IsNullOrEmpty(propName))
                        {
                            if(eventData != null)
                            {
                                binding.Update_HasVisibleItems(eventData.HasVisibleItems, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                            case "HasVisibleItems":
                                {
                                    if(eventData != null)
                                    {
                                        binding.Update_HasVisibleItems(eventData.HasVisibleItems, DATA_CHANGED);
                                    }
                                }
                                break;
                            default:
                                break;
                            }

                        }
                    }
                }

                /// <summary>
                /// Any collection change re-reads HasVisibleItems. For example, removing the last
                /// visible item, which turns it false, collapses the header TextBlock.
                /// </summary>
                public void CollectionChanged_(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    SettingTemplates_obj3_Bindings binding;
                    if((binding = this.TryGetBindingObject()) != null)
                    {
                        global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup eventData = sender as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup;

                        if(eventData != null)
                        {
                            binding.Update_HasVisibleItems(eventData.HasVisibleItems, DATA_CHANGED);
                        }
                    }
                }

                /// <summary>
                /// Unsubscribes from the current root before subscribing to obj. Passing the same
                /// root again therefore never attaches duplicate handlers. Both casts require
                /// SettingsGroup to implement INotifyPropertyChanged and INotifyCollectionChanged,
                /// and a root that lacks either causes an InvalidCastException.
                /// </summary>
                public void UpdateChildListeners_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingsGroup obj)
                {
                    SettingTemplates_obj3_Bindings binding;
                    if((binding = this.TryGetBindingObject()) != null)
                    {
                        if(binding.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)binding.dataRoot).PropertyChanged -= PropertyChanged_;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)binding.dataRoot).CollectionChanged -= CollectionChanged_;
                        }

                        if(obj != null)
                        {
                            // This is the place where Update_ actually stores the new root, so
                            // dataRoot and the subscribed object stay the same instance.
                            binding.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_;
                        }
                    }
                }
            }
        };
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj15_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {
            /// <summary>
            /// Binds the template for a single SettingItemViewModel. Only obj15 is held through a
            /// WeakReference; obj16 to obj33 are held directly. Each element field is paired with
            /// one or more fields that hold one value per bound property of that element.
            /// </summary>
            private System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new System.Collections.Generic.Queue<int>();
            private global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();


            // Fields for each {x:Bind} markup extension.
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataRoot;
            /// <summary>
            /// Same meaning as in the group template: set after the first full update and checked
            /// by Initialize.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The same bit flags as in the group template: bit 31 for a full update and bit 30 for
            /// a change notification.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            // Fields for data bindings.
            private global::System.WeakReference obj15;
            /// <summary>
            /// Visibility value kept for the weakly held obj15, next to its WeakReference.
            /// </summary>
            private global::Microsoft.UI.Xaml.Visibility obj15VisibilityDeferredValue;
            /// <summary>
            /// The SettingsCard element. Its Load, IsEnabled, CornerRadius, MinHeight and Padding
            /// values are each kept in the fields that follow.
            /// </summary>
            private global::CommunityToolkit.WinUI.Controls.SettingsCard obj16;
            private global::System.Boolean obj16LoadDeferredValue;
            private global::System.Boolean obj16IsEnabledDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj16CornerRadiusDeferredValue;
            private global::System.Double obj16MinHeightDeferredValue;
            private global::Microsoft.UI.Xaml.Thickness obj16PaddingDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj17;
            private global::System.Boolean obj17LoadDeferredValue;
            private global::System.Boolean obj17IsEnabledDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsPanel obj18;
            private global::System.Boolean obj18LoadDeferredValue;
            /// <summary>
            /// OptionMatrix value kept for the TechnicalDetailsPanel in obj18, alongside its
            /// expansion state, label, corner radius and two commands.
            /// </summary>
            private global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix obj18MatrixDeferredValue;
            private global::System.Boolean obj18IsExpandedDeferredValue;
            private global::System.String obj18HeaderLabelDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj18BarCornerRadiusDeferredValue;
            private global::System.Windows.Input.ICommand obj18ToggleCommandDeferredValue;
            private global::System.Windows.Input.ICommand obj18RegeditCommandDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj19;
            private global::System.Boolean obj19LoadDeferredValue;
            private global::System.Object obj19ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj20;
            private global::System.Object obj20ItemsSourceDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar obj21;
            private global::System.Boolean obj21LoadDeferredValue;
            private global::System.String obj21MessageDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.CheckBox obj22;
            private global::System.Object obj22ContentDeferredValue;
            /// <summary>
            /// Nullable bool, matching ToggleButton.IsChecked, so a null (indeterminate) value can
            /// be stored here.
            /// </summary>
            private global::System.Nullable<global::System.Boolean> obj22IsCheckedDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj23;
            private global::System.String obj23TextDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingTileSelection obj24;
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj24SettingDeferredValue;
            private global::System.Boolean obj24IsEnabledDeferredValue;
            private global::CommunityToolkit.WinUI.Controls.SettingsCard obj25;
            private global::System.Boolean obj25IsEnabledDeferredValue;
            private global::System.Object obj25ToolTipDeferredValue;
            private global::System.String obj25AutomationIdDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.IconElement obj25HeaderIconDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj25CornerRadiusDeferredValue;
            private global::System.Double obj25MinHeightDeferredValue;
            private global::CommunityToolkit.WinUI.Controls.ContentAlignment obj25ContentAlignmentDeferredValue;
            private global::Microsoft.UI.Xaml.HorizontalAlignment obj25HorizontalContentAlignmentDeferredValue;
            private global::Microsoft.UI.Xaml.Thickness obj25PaddingDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj26;
            private global::System.Boolean obj26LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj27;
            private global::System.Object obj27ContentDeferredValue;
            private global::System.Boolean obj27LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj28;
            private global::System.Boolean obj28IsActiveDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges obj29;
            private global::System.Boolean obj29LoadDeferredValue;
            private global::System.String obj29DescriptionTextDeferredValue;
            private global::Jaltanix.UI.Features.Common.Helpers.DescriptionLinkSpec obj29LinkDeferredValue;
            /// <summary>
            /// Badge list for the description element. A separate flag in
            /// obj29ShowBadgesDeferredValue records whether badges are shown.
            /// </summary>
            private global::System.Collections.Generic.IReadOnlyList<global::Jaltanix.Core.Features.Common.Models.BadgePillState> obj29BadgeRowDeferredValue;
            private global::System.Boolean obj29ShowBadgesDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj30;
            private global::System.String obj30TextDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj31;
            private global::System.Boolean obj31LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj32;
            private global::System.String obj32TextDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem obj33;
            /// <summary>
            /// The SettingsCardItem receives the whole SettingItemViewModel, plus an IsEnabled flag
            /// and a help text stored next to it.
            /// </summary>
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj33SettingDeferredValue;
            private global::System.Boolean obj33IsEnabledDeferredValue;
            private global::System.String obj33HelpTextDeferredValue;
            /// <summary>
            /// Owns the subscriptions on the current SettingItemViewModel root, in the same way as
            /// in the group template.
            /// </summary>
            private SettingTemplates_obj15_BindingsTracking bindingsTracking;

            public SettingTemplates_obj15_Bindings()
            {
                // The tracking helper is created with a reference back to this object before any
                // Connect or ProcessBindings call can reach it.
                this.bindingsTracking = new SettingTemplates_obj15_BindingsTracking(this);
            }
        };
    }
}

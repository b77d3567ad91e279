/*
 * Keeps the controls of a setting-item data template in step with a SettingItemViewModel. A
 * tracker for the obj47 bindings holds its bindings object only through a weak reference and
 * subscribes to the view model's PropertyChanged. It forwards each named change to the matching
 * Update_ method, or every one of them when the name is null or empty, and then calls
 * CompleteUpdate. The obj73 bindings class receives template elements from Connect by connection
 * id and writes previously saved values into those that have them. DisconnectUnloadedObject reads
 * values back into deferred fields when an element unloads, so the values survive an unload and
 * reload. Item containers drive the class through phased ProcessBindings calls, standalone use
 * goes through the DataContextChanged handler, Initialize and Update, and Recycle and StopTracking
 * call ReleaseAllListeners on the tracker.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;
using Windows.UI.Xaml.Interop;
using WinRT;
namespace Jaltanix.UI.Features.Common.Resources
{
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class SettingTemplates_obj47_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {
            private partial class SettingTemplates_obj47_BindingsTracking
            {
                /// <summary>
                /// Holds the bindings object only through a weak reference. The view model's event
                /// and the control callbacks keep a reference to this tracker, and that chain does
                /// not by itself keep the bindings object alive.
                /// </summary>
                public SettingTemplates_obj47_BindingsTracking(SettingTemplates_obj47_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SettingTemplates_obj47_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object, or null once it has been collected or the
                /// reference has already been cleared. Every caller in this class checks for null
                /// and skips its work in that case.
                /// </summary>
                public SettingTemplates_obj47_Bindings TryGetBindingObject()
                {
                    SettingTemplates_obj47_Bindings bindingObject = null;
                    // After the reference has been cleared below, later calls skip straight to
                    // returning null.
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The field is cleared before ReleaseAllListeners runs. That call
                            // reaches UpdateChildListeners_, which calls back into this method.
                            // Because the field is already null, the nested call returns null at
                            // once instead of recursing again.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null to UpdateChildListeners_ unhooks PropertyChanged_ from the current
                /// data root without attaching a new one. It leaves bindings.dataRoot holding its
                /// previous value.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handles PropertyChanged raised by the data root. It first resolves the bindings
                /// object and does nothing at all if that object is gone. For a named property it
                /// refreshes only that one binding: a change to "IsLocked" calls only
                /// Update_IsLocked with the new IsLocked value. Every path that finds the bindings
                /// object ends with CompleteUpdate, including unknown names and senders of another
                /// type.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingTemplates_obj47_Bindings bindings = TryGetBindingObject();
                    if (null != bindings)
                    {
                        string propName = e.PropertyName;
                        // The sender is cast with "as", so an event from any other type yields
                        // null. In that case no individual Update_ call runs, although
                        // CompleteUpdate still does.
                        global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj47ViewModelData = sender as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel;
                        // A null or empty property name is the INotifyPropertyChanged signal that
                        // any property may have changed. Every binding handled in the switch below
                        // is therefore refreshed from the sender in one pass.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj47ViewModelData != null)
                            {
                                // Each refresh passes the DATA_CHANGED flag in the place where a
                                // template phase would otherwise go.
                                bindings.Update_EffectiveIsVisible(obj47ViewModelData.EffectiveIsVisible, DATA_CHANGED);
                                bindings.Update_HasRows(obj47ViewModelData.HasRows, DATA_CHANGED);
                                bindings.Update_EffectiveIsEnabled(obj47ViewModelData.EffectiveIsEnabled, DATA_CHANGED);
                                bindings.Update_HasFields(obj47ViewModelData.HasFields, DATA_CHANGED);
                                bindings.Update_ShowTechnicalDetailsBar(obj47ViewModelData.ShowTechnicalDetailsBar, DATA_CHANGED);
                                bindings.Update_TechnicalDetailMatrix(obj47ViewModelData.TechnicalDetailMatrix, DATA_CHANGED);
                                bindings.Update_IsTechnicalDetailsExpanded(obj47ViewModelData.IsTechnicalDetailsExpanded, DATA_CHANGED);
                                bindings.Update_TechnicalDetailsLabel(obj47ViewModelData.TechnicalDetailsLabel, DATA_CHANGED);
                                bindings.Update_TechnicalDetailsToggleCornerRadius(obj47ViewModelData.TechnicalDetailsToggleCornerRadius, DATA_CHANGED);
                                bindings.Update_HasStatusBanner(obj47ViewModelData.HasStatusBanner, DATA_CHANGED);
                                bindings.Update_HasReviewBanners(obj47ViewModelData.HasReviewBanners, DATA_CHANGED);
                                bindings.Update_ShowWallpaperExportBanner(obj47ViewModelData.ShowWallpaperExportBanner, DATA_CHANGED);
                                // Unlike its neighbours, the ShowsCardBanners refresh receives no
                                // value from this handler, only the phase flag.
                                bindings.Update_M_ShowsCardBanners_1634623530(DATA_CHANGED);
                                bindings.Update_RowPadding(obj47ViewModelData.RowPadding, DATA_CHANGED);
                                bindings.Update_FieldRows(obj47ViewModelData.FieldRows, DATA_CHANGED);
                                bindings.Update_IsLocked(obj47ViewModelData.IsLocked, DATA_CHANGED);
                                bindings.Update_ShowFieldsError(obj47ViewModelData.ShowFieldsError, DATA_CHANGED);
                                bindings.Update_ShowFieldButtons(obj47ViewModelData.ShowFieldButtons, DATA_CHANGED);
                                bindings.Update_CanApplyFields(obj47ViewModelData.CanApplyFields, DATA_CHANGED);
                                bindings.Update_ShowPasswordBanner(obj47ViewModelData.ShowPasswordBanner, DATA_CHANGED);
                                bindings.Update_SavePasswordsNote(obj47ViewModelData.SavePasswordsNote, DATA_CHANGED);
                                bindings.Update_SavePasswordsLabel(obj47ViewModelData.SavePasswordsLabel, DATA_CHANGED);
                                bindings.Update_SavePasswords(obj47ViewModelData.SavePasswords, DATA_CHANGED);
                                bindings.Update_IsIncluded(obj47ViewModelData.IsIncluded, DATA_CHANGED);
                                bindings.Update_DisabledReason(obj47ViewModelData.DisabledReason, DATA_CHANGED);
                                bindings.Update_CardPadding(obj47ViewModelData.CardPadding, DATA_CHANGED);
                                bindings.Update_IsApplying(obj47ViewModelData.IsApplying, DATA_CHANGED);
                                bindings.Update_ShowIncludeCheckbox(obj47ViewModelData.ShowIncludeCheckbox, DATA_CHANGED);
                                bindings.Update_ShowNewBadge(obj47ViewModelData.ShowNewBadge, DATA_CHANGED);
                                bindings.Update_StatusBannerMessage(obj47ViewModelData.StatusBannerMessage, DATA_CHANGED);
                                bindings.Update_GroupPolicyLink(obj47ViewModelData.GroupPolicyLink, DATA_CHANGED);
                                bindings.Update_BadgeRow(obj47ViewModelData.BadgeRow, DATA_CHANGED);
                                bindings.Update_ShowInfoBadge(obj47ViewModelData.ShowInfoBadge, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names are matched exactly and case-sensitively. A name that is not
                            // listed falls to the default branch and triggers no individual
                            // refresh.
                            switch (propName)
                            {
                                case "EffectiveIsVisible":
                                // The null check is repeated in each case because a matching
                                // property name does not prove that the sender was a
                                // SettingItemViewModel.
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_EffectiveIsVisible(obj47ViewModelData.EffectiveIsVisible, DATA_CHANGED);
                                }
                                break;
                                case "HasRows":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_HasRows(obj47ViewModelData.HasRows, DATA_CHANGED);
                                }
                                break;
                                case "EffectiveIsEnabled":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_EffectiveIsEnabled(obj47ViewModelData.EffectiveIsEnabled, DATA_CHANGED);
                                }
                                break;
                                case "HasFields":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_HasFields(obj47ViewModelData.HasFields, DATA_CHANGED);
                                }
                                break;
                                case "ShowTechnicalDetailsBar":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowTechnicalDetailsBar(obj47ViewModelData.ShowTechnicalDetailsBar, DATA_CHANGED);
                                }
                                break;
                                case "TechnicalDetailMatrix":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_TechnicalDetailMatrix(obj47ViewModelData.TechnicalDetailMatrix, DATA_CHANGED);
                                }
                                break;
                                case "IsTechnicalDetailsExpanded":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_IsTechnicalDetailsExpanded(obj47ViewModelData.IsTechnicalDetailsExpanded, DATA_CHANGED);
                                }
                                break;
                                case "TechnicalDetailsLabel":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_TechnicalDetailsLabel(obj47ViewModelData.TechnicalDetailsLabel, DATA_CHANGED);
                                }
                                break;
                                case "TechnicalDetailsToggleCornerRadius":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_TechnicalDetailsToggleCornerRadius(obj47ViewModelData.TechnicalDetailsToggleCornerRadius, DATA_CHANGED);
                                }
                                break;
                                case "HasStatusBanner":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_HasStatusBanner(obj47ViewModelData.HasStatusBanner, DATA_CHANGED);
                                }
                                break;
                                case "HasReviewBanners":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_HasReviewBanners(obj47ViewModelData.HasReviewBanners, DATA_CHANGED);
                                }
                                break;
                                case "ShowWallpaperExportBanner":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowWallpaperExportBanner(obj47ViewModelData.ShowWallpaperExportBanner, DATA_CHANGED);
                                }
                                break;
                                case "RowPadding":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_RowPadding(obj47ViewModelData.RowPadding, DATA_CHANGED);
                                }
                                break;
                                case "FieldRows":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_FieldRows(obj47ViewModelData.FieldRows, DATA_CHANGED);
                                }
                                break;
                                case "IsLocked":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_IsLocked(obj47ViewModelData.IsLocked, DATA_CHANGED);
                                }
                                break;
                                case "ShowFieldsError":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowFieldsError(obj47ViewModelData.ShowFieldsError, DATA_CHANGED);
                                }
                                break;
                                case "ShowFieldButtons":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowFieldButtons(obj47ViewModelData.ShowFieldButtons, DATA_CHANGED);
                                }
                                break;
                                case "CanApplyFields":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_CanApplyFields(obj47ViewModelData.CanApplyFields, DATA_CHANGED);
                                }
                                break;
                                case "ShowPasswordBanner":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowPasswordBanner(obj47ViewModelData.ShowPasswordBanner, DATA_CHANGED);
                                }
                                break;
                                case "SavePasswordsNote":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_SavePasswordsNote(obj47ViewModelData.SavePasswordsNote, DATA_CHANGED);
                                }
                                break;
                                case "SavePasswordsLabel":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_SavePasswordsLabel(obj47ViewModelData.SavePasswordsLabel, DATA_CHANGED);
                                }
                                break;
                                case "SavePasswords":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_SavePasswords(obj47ViewModelData.SavePasswords, DATA_CHANGED);
                                }
                                break;
                                case "IsIncluded":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_IsIncluded(obj47ViewModelData.IsIncluded, DATA_CHANGED);
                                }
                                break;
                                case "DisabledReason":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_DisabledReason(obj47ViewModelData.DisabledReason, DATA_CHANGED);
                                }
                                break;
                                case "CardPadding":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_CardPadding(obj47ViewModelData.CardPadding, DATA_CHANGED);
                                }
                                break;
                                case "IsApplying":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_IsApplying(obj47ViewModelData.IsApplying, DATA_CHANGED);
                                }
                                break;
                                case "ShowIncludeCheckbox":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowIncludeCheckbox(obj47ViewModelData.ShowIncludeCheckbox, DATA_CHANGED);
                                }
                                break;
                                case "GroupPolicyLink":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_GroupPolicyLink(obj47ViewModelData.GroupPolicyLink, DATA_CHANGED);
                                }
                                break;
                                case "BadgeRow":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_BadgeRow(obj47ViewModelData.BadgeRow, DATA_CHANGED);
                                }
                                break;
                                case "ShowInfoBadge":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowInfoBadge(obj47ViewModelData.ShowInfoBadge, DATA_CHANGED);
                                }
                                break;
                                case "ShowNewBadge":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_ShowNewBadge(obj47ViewModelData.ShowNewBadge, DATA_CHANGED);
                                }
                                break;
                                case "StatusBannerMessage":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_StatusBannerMessage(obj47ViewModelData.StatusBannerMessage, DATA_CHANGED);
                                }
                                break;
                                // This is the same ShowsCardBanners refresh as in the full pass:
                                // the case is chosen by property name, but the call carries only
                                // the phase flag.
                                case "ShowsCardBanners":
                                if (obj47ViewModelData != null)
                                {
                                    bindings.Update_M_ShowsCardBanners_1634623530(DATA_CHANGED);
                                }
                                break;
                                default:
                                break;
                            }
                        }
                        // Runs once per event after whichever refreshes were chosen, provided the
                        // bindings object is still alive.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the current data root to obj and
                /// records obj as the new data root. The old handler is removed before the new one
                /// is added. As a result, calling this twice with the same view model leaves one
                /// subscription from this tracker rather than two. With obj null the old
                /// subscription is removed and nothing replaces it.
                /// </summary>
                public void UpdateChildListeners_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj)
                {
                    // If the bindings object has been collected, nothing is unhooked or attached.
                    SettingTemplates_obj47_Bindings bindings = TryGetBindingObject();
                    if(null != bindings)
                    {
                        if (bindings.dataRoot != null)
                        {
                            (bindings.dataRoot as INotifyPropertyChanged).PropertyChanged -= PropertyChanged_;
                        }
                        // dataRoot is replaced only when a non-null view model is supplied.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            (obj as INotifyPropertyChanged).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Watches the CheckBox's IsChecked dependency property so that a user toggle is
                /// pushed back through UpdateTwoWay_62_IsChecked. The callback captures this
                /// tracker, not the bindings object. On each firing it looks the bindings object up
                /// through the weak reference and does nothing once that object is gone.
                /// </summary>
                public void RegisterTwoWayListener_62(global::Microsoft.UI.Xaml.Controls.CheckBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        SettingTemplates_obj47_Bindings bindings = TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_62_IsChecked();
                        }
                    });
                }
            }

            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj73_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {
            /// <summary>
            /// The SettingItemViewModel currently bound to this template instance. Update hands it
            /// to Update_ together with NOT_PHASED for a full refresh.
            /// </summary>
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataRoot;
            /// <summary>
            /// Phase-0 ProcessBindings and Update set this flag, and StopTracking clears it.
            /// Initialize checks it so that a template already filled by either path is not
            /// refreshed again.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31 is the int sign bit, so this equals int.MinValue (-2147483648). It marks a
            /// full refresh that belongs to no container phase. It cannot collide with the phase
            /// bits built in ProcessBindings, where phase 0 becomes 1 and phase 2 becomes 4.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30, value 1073741824, is a flag distinct from both NOT_PHASED and the low phase
            /// bits.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Ensures that the DataContextChanged handler is detached from the root panel only
            /// once, on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj73;
            /// <summary>
            /// Strong references to the connected controls. Connect sets each one, and
            /// DisconnectUnloadedObject sets it back to null while its element is unloaded.
            /// </summary>
            private global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar obj74;
            private bool obj74LoadDeferredValue;
            /// <summary>
            /// Holds the Severity, Message and IconSource of obj74. DisconnectUnloadedObject saves
            /// them when the element unloads, and Connect(74) writes them back. Whatever values are
            /// stored here at connect time are written, even on the first connect.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.InfoBarSeverity obj74SeverityDeferredValue;
            private string obj74MessageDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.IconSource obj74IconSourceDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar obj75;
            private bool obj75LoadDeferredValue;
            private string obj75MessageDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar obj76;
            private bool obj76LoadDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar obj77;
            private bool obj77LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj78;
            private string obj78TextDeferredValue;
            /// <summary>
            /// Each RadioButton has three deferred values: Content, GroupName and IsChecked.
            /// IsChecked is bool? because a ToggleButton can be indeterminate, and that null is
            /// saved and restored as it is.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj79;
            private object obj79ContentDeferredValue;
            private string obj79GroupNameDeferredValue;
            private bool? obj79IsCheckedDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj80;
            private object obj80ContentDeferredValue;
            private string obj80GroupNameDeferredValue;
            private bool? obj80IsCheckedDeferredValue;
            /// <summary>
            /// Deferred text for obj81. With obj78, it belongs to a group that
            /// DisconnectUnloadedObject disconnects together with its containing info bar.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj81;
            private string obj81TextDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj82;
            private object obj82ContentDeferredValue;
            private string obj82GroupNameDeferredValue;
            private bool? obj82IsCheckedDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj83;
            private object obj83ContentDeferredValue;
            private string obj83GroupNameDeferredValue;
            private bool? obj83IsCheckedDeferredValue;

            // Queue of operations to update unloaded elements.
            private global::System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new global::System.Collections.Generic.Queue<int>();

            /// <summary>
            /// The tracker owns the view-model subscription and the RadioButton two-way callbacks,
            /// and it refers back to this object only weakly.
            /// </summary>
            private SettingTemplates_obj73_BindingsTracking bindingsTracking;

            public SettingTemplates_obj73_Bindings()
            {
                // Created here so that it already exists when Connect registers the RadioButton
                // listeners through it.
                bindingsTracking = new SettingTemplates_obj73_BindingsTracking(this);
            }

            /// <summary>
            /// Receives template elements by connection id. Each control that has deferred values
            /// gets them written as soon as its field is assigned, so an element reconnected after
            /// DisconnectUnloadedObject shows its earlier values again. Ids that are not listed are
            /// ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 73:
                    {
                        // Unlike the other controls, the root StackPanel is held weakly.
                        // ProcessBindings later reads it through Target, which returns null once
                        // the panel has been collected.
                        this.obj73 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    }
                    break;
                    case 74:
                    {
                        this.obj74 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar>(target);
                        // Each setter is guarded by a null check of the field, so a target that
                        // does not cast to the expected control leaves the deferred values
                        // untouched.
                        if(this.obj74 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(this.obj74, obj74SeverityDeferredValue);
                        }
                        if(this.obj74 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj74, obj74MessageDeferredValue, null);
                        }
                        if(this.obj74 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IconSource(this.obj74, obj74IconSourceDeferredValue, null);
                        }
                    }
                    break;
                    case 75:
                    {
                        this.obj75 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar>(target);
                        if(this.obj75 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj75, obj75MessageDeferredValue, null);
                        }
                    }
                    break;
                    case 76:
                    {
                        // Only the reference is stored for obj76. Its children 81, 82 and 83
                        // connect separately, and disconnecting 76 cascades to them.
                        this.obj76 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar>(target);
                    }
                    break;
                    case 77:
                    {
                        this.obj77 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar>(target);
                    }
                    break;
                    case 78:
                    {
                        this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        if(this.obj78 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj78, obj78TextDeferredValue, null);
                        }
                    }
                    break;
                    case 79:
                    {
                        this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        if(this.obj79 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj79, obj79ContentDeferredValue, null);
                        }
                        if(this.obj79 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(this.obj79, obj79GroupNameDeferredValue, null);
                        }
                        if(this.obj79 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj79, obj79IsCheckedDeferredValue, null);
                        }
                        // The listener is added after the saved IsChecked has been written, so
                        // that write is not reported by this newly registered callback.
                        bindingsTracking.RegisterTwoWayListener_79(this.obj79);
                    }
                    break;
                    case 80:
                    {
                        this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        if(this.obj80 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj80, obj80ContentDeferredValue, null);
                        }
                        if(this.obj80 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(this.obj80, obj80GroupNameDeferredValue, null);
                        }
                        if(this.obj80 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj80, obj80IsCheckedDeferredValue, null);
                        }
                        bindingsTracking.RegisterTwoWayListener_80(this.obj80);
                    }
                    break;
                    case 81:
                    {
                        this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        if(this.obj81 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj81, obj81TextDeferredValue, null);
                        }
                    }
                    break;
                    case 82:
                    {
                        this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        if(this.obj82 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj82, obj82ContentDeferredValue, null);
                        }
                        if(this.obj82 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(this.obj82, obj82GroupNameDeferredValue, null);
                        }
                        if(this.obj82 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj82, obj82IsCheckedDeferredValue, null);
                        }
                        bindingsTracking.RegisterTwoWayListener_82(this.obj82);
                    }
                    break;
                    case 83:
                    {
                        this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        if(this.obj83 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj83, obj83ContentDeferredValue, null);
                        }
                        if(this.obj83 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(this.obj83, obj83GroupNameDeferredValue, null);
                        }
                        if(this.obj83 != null)
                        {
                            SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj83, obj83IsCheckedDeferredValue, null);
                        }
                        bindingsTracking.RegisterTwoWayListener_83(this.obj83);
                    }
                    break;
                    default:
                    break;
                }
            }

            /// <summary>
            /// Returns null for every connection id, so no element in this template is given a
            /// separate connector by this method.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Used when the template is not driven by a container. A new DataContext is offered to
            /// SetDataRoot, and a full Update runs only when that call returns true.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Adapter for ContainerContentChanging that forwards the item, index and phase. It
            /// returns the phase the container should call back for. The inner overload leaves
            /// nextPhase at -1 on every path, so this always returns -1, meaning no further phase
            /// is requested.
            /// </summary>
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

            /// <summary>
            /// In phase 0 it binds the item as the data root, detaches the DataContextChanged
            /// handler the first time, and marks the template initialized. Every phase then calls
            /// Update_ with the item and a one-bit mask of the phase.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    // The return value of SetDataRoot is ignored here, unlike in
                    // DataContextChangedHandler, because Update_ runs below regardless.
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // obj73 is a weak reference, so the panel may already have been collected.
                        // In that case there is no handler left to remove.
                        var templatedParent = obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (templatedParent != null)
                        {
                           // After this, a DataContext change on the panel no longer reaches
                           // DataContextChangedHandler, and the container's phase calls supply the
                           // data instead.
                           templatedParent.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // The phase is turned into a single bit: phase 1 gives 1 << 1 = 2, and phase 3
                // gives 1 << 3 = 8. This keeps it apart from NOT_PHASED and DATA_CHANGED.
                Update_(global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel>(item), 1 << (int)phase);
            }

            /// <summary>
            /// Called through ResetTemplate when a container reuses the template. It releases the
            /// tracker's listeners but, unlike StopTracking, leaves initialized as it is.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full Update only if neither phase 0 nor an earlier Update has filled the
            /// template since construction or since the last StopTracking.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Refreshes every binding from the stored data root using NOT_PHASED instead of a
            /// phase bit, then marks the template initialized.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Releases the listeners and clears initialized, so the next Initialize performs a
            /// full Update again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// Called when an element unloads. For controls with bound values, the current values
            /// are read back into the deferred fields before the reference is dropped, so Connect
            /// can restore them later. Containers cascade: 76 also disconnects 81, 82 and 83, and
            /// 77 also disconnects 78, 79 and 80.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                switch(connectionId)
                {
                    case 74:
                    // If the element was never connected or is already disconnected, nothing is
                    // read and the deferred values keep their earlier contents.
                    if(obj74 != null)
                    {
                        this.obj74SeverityDeferredValue = this.obj74.Severity;
                        this.obj74MessageDeferredValue = this.obj74.Message;
                        this.obj74IconSourceDeferredValue = this.obj74.IconSource;
                    }
                    this.obj74 = null;
                    break;
                    case 75:
                    if(obj75 != null)
                    {
                        this.obj75MessageDeferredValue = this.obj75.Message;
                    }
                    this.obj75 = null;
                    break;
                    case 76:
                    this.obj76 = null;
                    // The children are disconnected along with their container, so each child's
                    // current values are captured before the whole group goes away.
                    DisconnectUnloadedObject(81);
                    DisconnectUnloadedObject(82);
                    DisconnectUnloadedObject(83);
                    break;
                    case 77:
                    this.obj77 = null;
                    DisconnectUnloadedObject(78);
                    DisconnectUnloadedObject(79);
                    DisconnectUnloadedObject(80);
                    break;
                    case 78:
                    if(obj78 != null)
                    {
                        this.obj78TextDeferredValue = this.obj78.Text;
                    }
                    this.obj78 = null;
                    break;
                    case 79:
                    if(obj79 != null)
                    {
                        // The values are read from the control rather than from the view model, so
                        // a choice the user made on screen is what gets restored later.
                        this.obj79ContentDeferredValue = this.obj79.Content;
                        this.obj79GroupNameDeferredValue = this.obj79.GroupName;
                        this.obj79IsCheckedDeferredValue = this.obj79.IsChecked;
                    }
                    this.obj79 = null;
                    break;
                    case 80:
                    if(obj80 != null)
                    {
                        this.obj80ContentDeferredValue = this.obj80.Content;
                        this.obj80GroupNameDeferredValue = this.obj80.GroupName;
                        this.obj80IsCheckedDeferredValue = this.obj80.IsChecked;
                    }
                    this.obj80 = null;
                    break;
                    case 81:
                    if(obj81 != null)
                    {
                        this.obj81TextDeferredValue = this.obj81.Text;
                    }
                    this.obj81 = null;
                    break;
                    case 82:
                    if(obj82 != null)
                    {
                        this.obj82ContentDeferredValue = this.obj82.Content;
                        this.obj82GroupNameDeferredValue = this.obj82.GroupName;
                        this.obj82IsCheckedDeferredValue = this.obj82.IsChecked;
                    }
                    this.obj82 = null;
                    break;
                    case 83:
                    if(obj83 != null)
                    {
                        this.obj83ContentDeferredValue = this.obj83.Content;
                        this.obj83GroupNameDeferredValue = this.obj83.GroupName;
                        this.obj83IsCheckedDeferredValue = this.obj83.IsChecked;
                    }
                    this.obj83 = null;
                    break;
                    default:
                        // Unlike Connect, which ignores unknown ids, this method throws. That
                        // includes 73, the root panel, which has no case here.
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
        }
    }
}

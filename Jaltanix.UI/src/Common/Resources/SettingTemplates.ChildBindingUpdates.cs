/*
 * Keeps the visual tree of the per-item setting template in step with a SettingItemViewModel.
 * Update_ reads each view-model member and passes it to an updater for that member. The updater
 * writes the value onto the realized element, or stores it in a matching DeferredValue field when
 * the element does not exist yet. Elements declared for deferred loading are realized with
 * FindName or removed with XamlMarkupHelper.UnloadObject based on boolean members, and each
 * decision is also stored in an objNNLoadDeferredValue flag so UpdateUnloadedElement can apply it
 * again later. The ShowsCardBanners function binding is queued by any of its three inputs and
 * evaluated once in CompleteUpdate, which then drains UnloadedElementsToUpdate.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.TechnicalDetails;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.Common.Resources
{
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class SettingTemplates_obj15_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.ISettingTemplates_Bindings
        {
            /// <summary>
            /// Applies the last recorded load decision again for one deferred element. A true flag
            /// realizes the element by name under the root StackPanel. A false flag unloads any
            /// live instance and then passes the id to DisconnectUnloadedObject. Only ids 16, 17,
            /// 18, 19, 21, 26, 27, 29 and 31 are handled; any other id, such as 20 or 22, throws
            /// ArgumentException, so only these ids may be queued in UnloadedElementsToUpdate.
            /// </summary>
            private void UpdateUnloadedElement(int connectionId)
            {
                switch (connectionId)
                {
                    case 16:
                        // The flag holds the value last taken from ShowsOptionTiles; when it is
                        // true the tiles card is realized and nothing is unloaded.
                        if (obj16LoadDeferredValue)
                        {
                            // FindName on the root realizes a deferred element by its name; the
                            // returned object is not used here.
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildTilesCard");
                            break;
                        }
                        // The cast only names the declared element type; the null test skips
                        // unloading when the button was never realized or has already been
                        // removed.
                        if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj16);
                        }
                        // Called even when obj16 was null, so id 16 reaches
                        // DisconnectUnloadedObject whether or not anything was unloaded.
                        DisconnectUnloadedObject(16);
                        break;
                    case 17:
                        // Follows the last HasRows value for the rows card, with the same
                        // realize-or-unload rule as id 16.
                        if (obj17LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildRowsCard");
                            break;
                        }
                        if (obj17 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj17);
                        }
                        DisconnectUnloadedObject(17);
                        break;
                    case 18:
                        // Follows the last ShowTechnicalDetailsBar value for the technical details
                        // panel.
                        if (obj18LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildTechnicalDetails");
                            break;
                        }
                        if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj18);
                        }
                        DisconnectUnloadedObject(18);
                        break;
                    case 19:
                        // The flag for obj19 is set only by Invoke_M_ShowsCardBanners_1634623530
                        // in these methods, so the banners card follows the combined
                        // ShowsCardBanners result rather than any single banner property.
                        if (obj19LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildCardBanners");
                            break;
                        }
                        if (obj19 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj19);
                        }
                        DisconnectUnloadedObject(19);
                        break;
                    case 21:
                        // Follows the last ShowPasswordBanner value for the password InfoBar.
                        if (obj21LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildPasswordBanner");
                            break;
                        }
                        if ((global::Microsoft.UI.Xaml.Controls.InfoBar)obj21 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj21);
                        }
                        DisconnectUnloadedObject(21);
                        break;
                    case 26:
                        // Same realize-or-unload rule, applied to the element named
                        // ChildApplyingOverlay; the cases for 27, 29 and 31 repeat it for their
                        // own names.
                        if (obj26LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildApplyingOverlay");
                            break;
                        }
                        if (obj26 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj26);
                        }
                        DisconnectUnloadedObject(26);
                        break;
                    case 27:
                        if (obj27LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildIncludeBox");
                            break;
                        }
                        if (obj27 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj27);
                        }
                        DisconnectUnloadedObject(27);
                        break;
                    case 29:
                        if (obj29LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildDescription");
                            break;
                        }
                        if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj29 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj29);
                        }
                        DisconnectUnloadedObject(29);
                        break;
                    case 31:
                        if (obj31LoadDeferredValue)
                        {
                            global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildNewBadge");
                            break;
                        }
                        if (obj31 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj31);
                        }
                        DisconnectUnloadedObject(31);
                        break;
                    default:
                        // An id outside the handled set surfaces as an exception instead of being
                        // silently ignored.
                        throw new System.ArgumentException("Invalid connectionId.");
                }
            }

            /// <summary>
            /// Releases every listener attached for the previous data root first, so the old view
            /// model stops driving this template even when the new root is null. A non-null root is
            /// cast through WinRT to SettingItemViewModel and stored, and the method returns true.
            /// A null root returns false and leaves dataRoot at its previous value, although that
            /// value's listeners are already released.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot is not null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Reads HasStatusBanner through TryGet_. A null data root gives false with a false
            /// return, which makes the function binding skip the view-model call instead of passing
            /// it a default.
            /// </summary>
            private bool TryGet_HasStatusBanner(out bool val)
            {
                if (TryGet_(out global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel _x) && _x is not null)
                {
                    val = _x.HasStatusBanner; return true;
                }
                else
                {
                    val = false; return false;
                }
            }
            /// <summary>
            /// Always succeeds and returns dataRoot as stored, which may be null; every caller
            /// performs the null test itself.
            /// </summary>
            private bool TryGet_(out global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel val)
            {
                val = dataRoot; return true;
            }
            /// <summary>
            /// Same pattern as TryGet_HasStatusBanner, for HasReviewBanners.
            /// </summary>
            private bool TryGet_HasReviewBanners(out bool val)
            {
                if (TryGet_(out global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel _x) && _x is not null)
                {
                    val = _x.HasReviewBanners; return true;
                }
                else
                {
                    val = false; return false;
                }
            }
            /// <summary>
            /// Same pattern, for ShowWallpaperExportBanner, the third input of ShowsCardBanners.
            /// </summary>
            private bool TryGet_ShowWallpaperExportBanner(out bool val)
            {
                if (TryGet_(out global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel _x) && _x is not null)
                {
                    val = _x.ShowWallpaperExportBanner; return true;
                }
                else
                {
                    val = false; return false;
                }
            }
            /// <summary>
            /// Evaluates dataRoot.ShowsCardBanners with the three current banner flags and applies
            /// the result to the load state of ChildCardBanners (obj19). A read can fail only when
            /// dataRoot is null; in that case the method returns before calling the view model and
            /// the card keeps its current state. For example, HasStatusBanner false,
            /// HasReviewBanners true and ShowWallpaperExportBanner false are passed as (false,
            /// true, false), and the boolean the view model returns decides whether the card is
            /// realized.
            /// </summary>
            private void Invoke_M_ShowsCardBanners_1634623530(int phase)
            {
                if (!TryGet_HasStatusBanner(out bool x)) { return; }
                if (!TryGet_HasReviewBanners(out bool x1)) { return; }
                if (!TryGet_ShowWallpaperExportBanner(out bool x2)) { return; }

                // Safe to dereference here because the three TryGet checks have just shown
                // dataRoot to be non-null.
                bool val = dataRoot.ShowsCardBanners(x, x1, x2);
                // The result is computed on every pass, but only NOT_PHASED, DATA_CHANGED or
                // phase-0 passes act on it.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Stored before acting, so a later UpdateUnloadedElement(19) applies the same
                    // decision.
                    obj19LoadDeferredValue = val;
                    if (val)
                    {
                        // Returning after realizing means a true result never reaches the unload
                        // path.
                        global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildCardBanners");
                        return;
                    }
                    if (obj19 is not null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj19);
                    }
                    // Reached for a false result, whether or not obj19 had been realized.
                    DisconnectUnloadedObject(19);
                }
            }
            /// <summary>
            /// Finishes an update pass. Every function binding queued during the pass runs once
            /// with the pass's phase, and then each queued deferred element id is replayed through
            /// UpdateUnloadedElement. A binding queued several times under one key is stored once
            /// in the dictionary, so it runs once: three changed banner inputs still mean a single
            /// ShowsCardBanners call.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                Dictionary<string, InvokeFunctionDelegate> activeFunctionBindings = PendingFunctionBindings;
                // The pending set is swapped for a fresh dictionary before enumeration. Any
                // binding queued while the delegates run goes into the new dictionary instead of
                // changing the one being enumerated, which would make the foreach throw
                // InvalidOperationException. Those late entries wait for the next CompleteUpdate.
                PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate functionDelegate in activeFunctionBindings.Values)
                {
                    functionDelegate.Invoke(phase);
                }
                // Drained after the function bindings because they can change load flags such as
                // obj19LoadDeferredValue, which UpdateUnloadedElement reads. The Count test also
                // picks up ids enqueued while the loop runs.
                while (UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }
            /// <summary>
            /// Pushes every bound member of the view model to its updater, then the bindings that
            /// take the whole item, then completes the pass. Blocks masked with NOT_PHASED |
            /// DATA_CHANGED | phase 0 also run on data-change passes. Blocks masked with NOT_PHASED
            /// | phase 0 are skipped on a DATA_CHANGED pass, so SettingId, Rows and the two
            /// commands, among others, are not read again then. With a null obj no member is read,
            /// but the whole-item bindings still receive null and CompleteUpdate still runs.
            /// </summary>
            private void Update_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj, int phase)
            {
                // Runs before the null test, so the tracker is given the new object, including
                // null, on every pass regardless of phase.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // EffectiveIsVisible controls the root panel itself, so it is applied
                        // before the members that target its children.
                        Update_EffectiveIsVisible(obj.EffectiveIsVisible, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // ShowsOptionTiles decides whether ChildTilesCard (obj16) is loaded. It
                        // comes before the IsIncluded, corner radius, height and padding updaters
                        // that target obj16, so those reach the button directly if realizing it
                        // has already filled obj16.
                        Update_ShowsOptionTiles(obj.ShowsOptionTiles, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsIncluded(obj.IsIncluded, phase);
                        Update_BrowseRowCornerRadius(obj.BrowseRowCornerRadius, phase);
                        Update_ChildMinHeight(obj.ChildMinHeight, phase);
                        Update_ChildCardPadding(obj.ChildCardPadding, phase);
                        // HasRows loads ChildRowsCard (obj17) before EffectiveIsEnabled writes to
                        // it. ShowTechnicalDetailsBar likewise loads obj18 before the matrix,
                        // expansion state, label and corner radius are sent to it.
                        Update_HasRows(obj.HasRows, phase);
                        Update_EffectiveIsEnabled(obj.EffectiveIsEnabled, phase);
                        Update_ShowTechnicalDetailsBar(obj.ShowTechnicalDetailsBar, phase);
                        Update_TechnicalDetailMatrix(obj.TechnicalDetailMatrix, phase);
                        Update_IsTechnicalDetailsExpanded(obj.IsTechnicalDetailsExpanded, phase);
                        Update_TechnicalDetailsLabel(obj.TechnicalDetailsLabel, phase);
                        Update_TechnicalDetailsToggleCornerRadius(obj.TechnicalDetailsToggleCornerRadius, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // Commands are refreshed only on full or phase-0 passes.
                        Update_ToggleTechnicalDetailsCommand(obj.ToggleTechnicalDetailsCommand, phase);
                        Update_OpenRegeditCommand(obj.OpenRegeditCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Each of these three schedules the ShowsCardBanners function binding, and
                        // the direct call below schedules it again. All four writes use the same
                        // dictionary key, so CompleteUpdate evaluates the function only once.
                        Update_HasStatusBanner(obj.HasStatusBanner, phase);
                        Update_HasReviewBanners(obj.HasReviewBanners, phase);
                        Update_ShowWallpaperExportBanner(obj.ShowWallpaperExportBanner, phase);
                        Update_M_ShowsCardBanners_1634623530(phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // Rows are bound to obj20 only on full or phase-0 passes, so a
                        // DATA_CHANGED pass keeps the current collection.
                        Update_Rows(obj.Rows, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // ShowPasswordBanner decides whether the InfoBar (obj21) is loaded ahead
                        // of SavePasswordsNote, which becomes that InfoBar's Message.
                        Update_ShowPasswordBanner(obj.ShowPasswordBanner, phase);
                        Update_SavePasswordsNote(obj.SavePasswordsNote, phase);
                        Update_SavePasswordsLabel(obj.SavePasswordsLabel, phase);
                        Update_SavePasswords(obj.SavePasswords, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_BrowseRowHeader(obj.BrowseRowHeader, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_DisabledReason(obj.DisabledReason, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_SettingId(obj.SettingId, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ChildHeaderIcon(obj.ChildHeaderIcon, phase);
                        Update_ChildCornerRadius(obj.ChildCornerRadius, phase);
                        Update_ChildContentAlignment(obj.ChildContentAlignment, phase);
                        Update_ChildContentHorizontalAlignment(obj.ChildContentHorizontalAlignment, phase);
                        Update_IsApplying(obj.IsApplying, phase);
                        Update_ShowIncludeCheckbox(obj.ShowIncludeCheckbox, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ShowsChildDescription(obj.ShowsChildDescription, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ChildDescriptionText(obj.ChildDescriptionText, phase);
                        Update_GroupPolicyLink(obj.GroupPolicyLink, phase);
                        Update_BadgeRow(obj.BadgeRow, phase);
                        Update_ShowInfoBadge(obj.ShowInfoBadge, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ChildHeader(obj.ChildHeader, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ShowNewBadge(obj.ShowNewBadge, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_NewBadgeText(obj.NewBadgeText, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_StatusBannerMessage(obj.StatusBannerMessage, phase);
                    }
                }
                // The bindings that take the item itself sit outside the null test, so a null item
                // is written to obj19, obj24, obj27 and obj33, or to their deferred fields, just
                // as a real one would be. They are skipped on DATA_CHANGED passes.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj19 is not null)
                    {
                        // ChildCardBanners receives the whole item as its Content.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj19, obj, null);
                    }
                    else
                    {
                        // Stored while obj19 is not realized.
                        obj19ContentDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj24 is not null)
                    {
                        // The SettingBoundControl at obj24 receives the whole item through its
                        // Setting property.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingBoundControl_Setting(obj24, obj, null);
                    }
                    else
                    {
                        obj24SettingDeferredValue = obj;
                    }
                    if (obj27 is not null)
                    {
                        // The include box at obj27 also takes the whole item as its Content.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj27, obj, null);
                    }
                    else
                    {
                        obj27ContentDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj33 is not null)
                    {
                        // The SettingsCardItem at obj33 gets the whole item through its Setting
                        // property.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingsCardItem_Setting(obj33, obj, null);
                    }
                    else
                    {
                        obj33SettingDeferredValue = obj;
                    }
                }
                // Always called, including for a null item, so queued function bindings and
                // unloaded elements are processed on every pass.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Converts the flag for the root panel: true gives Visible, and false gives Collapsed,
            /// which removes the panel from layout instead of leaving empty space.
            /// </summary>
            private void Update_EffectiveIsVisible(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            /// <summary>
            /// Writes the Visibility to the root StackPanel held by obj15. When obj15.Target yields
            /// no StackPanel, the value is stored in obj15VisibilityDeferredValue instead.
            /// </summary>
            private void Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, obj);
                    }
                    else
                    {
                        obj15VisibilityDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Loads or unloads ChildTilesCard (obj16) and records the choice in
            /// obj16LoadDeferredValue for UpdateUnloadedElement. Unlike most load flags here, it is
            /// refreshed only on NOT_PHASED or phase-0 passes, not on DATA_CHANGED.
            /// </summary>
            private void Update_ShowsOptionTiles(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    obj16LoadDeferredValue = obj;
                    if (obj)
                    {
                        global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildTilesCard");
                        // Returning after FindName skips the unload path, so a true value never
                        // disconnects id 16.
                        return;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj16);
                    }
                    // Reached for a false value, whether or not obj16 existed.
                    DisconnectUnloadedObject(16);
                }
            }
            /// <summary>
            /// Sends IsEnabled to both obj16 and obj25, so an item that is not included disables
            /// the tile button and the button at obj25 alike. Each button falls back to its own
            /// deferred field when it is absent.
            /// </summary>
            private void Update_IsIncluded(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj16, obj);
                    }
                    else
                    {
                        obj16IsEnabledDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj25 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj25, obj);
                    }
                    else
                    {
                        obj25IsEnabledDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Only obj16 takes this corner radius; obj25 gets no corner radius from this updater.
            /// </summary>
            private void Update_BrowseRowCornerRadius(global::Microsoft.UI.Xaml.CornerRadius obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_CornerRadius(obj16, obj);
                    }
                    else
                    {
                        obj16CornerRadiusDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The same MinHeight goes to obj16 and obj25, each deferred on its own when not
            /// realized.
            /// </summary>
            private void Update_ChildMinHeight(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_MinHeight(obj16, obj);
                    }
                    else
                    {
                        obj16MinHeightDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj25 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_MinHeight(obj25, obj);
                    }
                    else
                    {
                        obj25MinHeightDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The same Padding goes to both buttons, with separate deferred fields.
            /// </summary>
            private void Update_ChildCardPadding(global::Microsoft.UI.Xaml.Thickness obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj16 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding(obj16, obj);
                    }
                    else
                    {
                        obj16PaddingDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj25 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding(obj25, obj);
                    }
                    else
                    {
                        obj25PaddingDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Loads ChildRowsCard when the item has rows, or unloads it and disconnects id 17. The
            /// choice is kept in obj17LoadDeferredValue.
            /// </summary>
            private void Update_HasRows(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj17LoadDeferredValue = obj;
                    if (obj)
                    {
                        global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildRowsCard");
                        return;
                    }
                    if (obj17 is not null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj17);
                    }
                    DisconnectUnloadedObject(17);
                }
            }
            /// <summary>
            /// Sends one enabled state to the rows card, the SettingBoundControl and the
            /// SettingsCardItem. Each is checked on its own, so a realized obj24 is updated even
            /// while obj17 is still waiting in its deferred field.
            /// </summary>
            private void Update_EffectiveIsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj17 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj17, obj);
                    }
                    else
                    {
                        obj17IsEnabledDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj24 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj24, obj);
                    }
                    else
                    {
                        obj24IsEnabledDeferredValue = obj;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj33 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj33, obj);
                    }
                    else
                    {
                        obj33IsEnabledDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Loads or unloads the technical details panel (obj18) and records the choice in
            /// obj18LoadDeferredValue.
            /// </summary>
            private void Update_ShowTechnicalDetailsBar(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj18LoadDeferredValue = obj;
                    if (obj)
                    {
                        global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildTechnicalDetails");
                        return;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj18);
                    }
                    DisconnectUnloadedObject(18);
                }
            }
            /// <summary>
            /// Hands the option matrix to the technical details panel, or stores it in
            /// obj18MatrixDeferredValue while the panel is not realized.
            /// </summary>
            private void Update_TechnicalDetailMatrix(global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_Matrix(obj18, obj, null);
                    }
                    else
                    {
                        obj18MatrixDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Like the matrix, the expansion state, header label and bar corner radius below
            /// target only obj18, and each falls back to its own deferred field.
            /// </summary>
            private void Update_IsTechnicalDetailsExpanded(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_IsExpanded(obj18, obj);
                    }
                    else
                    {
                        obj18IsExpandedDeferredValue = obj;
                    }
                }
            }
            private void Update_TechnicalDetailsLabel(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_HeaderLabel(obj18, obj, null);
                    }
                    else
                    {
                        obj18HeaderLabelDeferredValue = obj;
                    }
                }
            }
            private void Update_TechnicalDetailsToggleCornerRadius(global::Microsoft.UI.Xaml.CornerRadius obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_BarCornerRadius(obj18, obj);
                    }
                    else
                    {
                        obj18BarCornerRadiusDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Commands are wired only on NOT_PHASED or phase-0 passes, so a DATA_CHANGED pass
            /// leaves the panel's toggle command as it was.
            /// </summary>
            private void Update_ToggleTechnicalDetailsCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_ToggleCommand(obj18, obj, null);
                    }
                    else
                    {
                        obj18ToggleCommandDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The regedit command is typed IRelayCommand&lt;string&gt; and goes to the same panel
            /// under the same phase rule.
            /// </summary>
            private void Update_OpenRegeditCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj18 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_RegeditCommand(obj18, obj, null);
                    }
                    else
                    {
                        obj18RegeditCommandDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The incoming value is not used. The change only schedules ShowsCardBanners, which
            /// reads all three inputs from dataRoot again when it runs.
            /// </summary>
            private void Update_HasStatusBanner(bool obj, int phase)
            {
                Update_M_ShowsCardBanners_1634623530(phase);
            }
            private void Update_HasReviewBanners(bool obj, int phase)
            {
                Update_M_ShowsCardBanners_1634623530(phase);
            }
            private void Update_ShowWallpaperExportBanner(bool obj, int phase)
            {
                Update_M_ShowsCardBanners_1634623530(phase);
            }
            /// <summary>
            /// Registers Invoke_M_ShowsCardBanners_1634623530 under a fixed key instead of calling
            /// it, so several input changes in one pass collapse into a single evaluation in
            /// CompleteUpdate. Outside the phase mask nothing is queued.
            /// </summary>
            private void Update_M_ShowsCardBanners_1634623530(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["M_ShowsCardBanners_1634623530"] = Invoke_M_ShowsCardBanners_1634623530;
                }
            }
            /// <summary>
            /// Passes the ObservableCollection itself as ItemsSource, so the list follows additions
            /// and removals through its change notifications. The collection is replaced only on
            /// full or phase-0 passes.
            /// </summary>
            private void Update_Rows(global::System.Collections.ObjectModel.ObservableCollection<global::Jaltanix.UI.Features.Common.ViewModels.ListRowViewModel> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj20 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj20, obj, null);
                    }
                    else
                    {
                        obj20ItemsSourceDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Loads the password InfoBar (obj21) when ShowPasswordBanner is true, or unloads it
            /// and disconnects id 21, and keeps the choice in obj21LoadDeferredValue.
            /// </summary>
            private void Update_ShowPasswordBanner(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj21LoadDeferredValue = obj;
                    if (obj)
                    {
                        global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.FrameworkElement>(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ChildPasswordBanner");
                        return;
                    }
                    if ((global::Microsoft.UI.Xaml.Controls.InfoBar)obj21 is not null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((global::Microsoft.UI.Xaml.DependencyObject)obj21);
                    }
                    DisconnectUnloadedObject(21);
                }
            }
            /// <summary>
            /// The note becomes the InfoBar's Message, or waits in obj21MessageDeferredValue while
            /// the banner is not loaded.
            /// </summary>
            private void Update_SavePasswordsNote(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.InfoBar)obj21 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj21, obj, null);
                    }
                    else
                    {
                        obj21MessageDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// SavePasswordsLabel and SavePasswords both target obj22, as its Content and its
            /// IsChecked state.
            /// </summary>
            private void Update_SavePasswordsLabel(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj22 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj22, obj, null);
                    }
                    else
                    {
                        obj22ContentDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The bool is written to IsChecked, so the checkbox is always either checked or
            /// unchecked here, never indeterminate.
            /// </summary>
            private void Update_SavePasswords(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj22 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj22, obj, null);
                    }
                    else
                    {
                        obj22IsCheckedDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The header text for obj23 is refreshed only on full or phase-0 passes.
            /// </summary>
            private void Update_BrowseRowHeader(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj23 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj23, obj, null);
                    }
                    else
                    {
                        obj23TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The same obj25 that IsIncluded can disable shows DisabledReason as its tooltip, or
            /// stores it in obj25ToolTipDeferredValue while the button is absent.
            /// </summary>
            private void Update_DisabledReason(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)obj25 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj25, obj, null);
                    }
                    else
                    {
                        obj25ToolTipDeferredValue = obj;
                    }
                }
            }
        }
    }
}

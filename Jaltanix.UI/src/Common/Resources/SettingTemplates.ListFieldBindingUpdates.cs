/*
 * Pushes values from a SettingItemViewModel into the elements of one setting-card template, and
 * writes the save-passwords check box state back to the data root. Update_ is the entry point. It
 * refreshes the change listeners, then sends each view-model property to its own update method,
 * gated by bits of the phase argument. Next it sets the bindings that take the whole item, and
 * finally calls CompleteUpdate. Each per-property method either sets a property on its target
 * element or, when that element is absent, stores the value in a matching DeferredValue field;
 * boolean methods realize a named element through FindName or unload it. The three banner inputs
 * only queue ShowsCardBanners in PendingFunctionBindings, and CompleteUpdate runs it once after
 * every property is pushed, then drains UnloadedElementsToUpdate.
 */
#pragma warning disable 1591

namespace Jaltanix.UI.Features.Common.Resources
{
    /// <summary>
    /// SettingTemplates
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Resources_SettingTemplatesWinRTTypeDetails))]
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary
        , global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// SettingTemplates_obj47_Bindings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj47_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ISettingTemplates_Bindings
        {
            // Function M_ShowsCardBanners_1634623530 : ShowsCardBanners(Boolean, Boolean, Boolean)
            private void Invoke_M_ShowsCardBanners_1634623530(int phase)
            {
                // Reads the three inputs through the TryGet_ helpers instead of taking values
                // passed down, so the function sees all three together at the moment it runs. If
                // any single read fails, the method returns at once and leaves both the
                // CardBanners element and obj52LoadDeferredValue as they were.
                bool __hasStatusBanner;
                if (!TryGet_HasStatusBanner(out __hasStatusBanner))
                {
                    return;
                }
                bool __hasReviewBanners;
                if (!TryGet_HasReviewBanners(out __hasReviewBanners))
                {
                    return;
                }
                bool __showWallpaperExportBanner;
                if (!TryGet_ShowWallpaperExportBanner(out __showWallpaperExportBanner))
                {
                    return;
                }

                // The inputs go to dataRoot.ShowsCardBanners in a fixed order (status, review,
                // wallpaper export); for example false, true, false is passed as exactly those
                // three arguments, and whatever boolean comes back decides whether CardBanners
                // exists.
                bool __computed = (bool)(dataRoot.ShowsCardBanners(__hasStatusBanner, __hasReviewBanners, __showWallpaperExportBanner));
                // The mask passes when phase has bit 0, bit 30 or bit 31 set. For example phase 2
                // alone still computes the value above but changes nothing, while phase 1 or 1 <<
                // 30 applies it.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj52LoadDeferredValue = __computed;
                    // For true, the template root Grid (obj47.Target) is asked for the element
                    // named CardBanners; FindName realizes a deferred element of that name, and
                    // the returned object is not used. obj52LoadDeferredValue above records the
                    // requested state in both branches.
                    if (__computed)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("CardBanners");
                    }
                    else
                    {
                        // UnloadObject runs only when element 52 has been realized, but
                        // DisconnectUnloadedObject runs either way, so the link to element 52 is
                        // dropped even if it was never loaded.
                        if ((this).obj52 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj52);
                        }
                        (this).DisconnectUnloadedObject(52);
                    }
                }
            }

            /// <summary>
            /// Runs as the last step of every Update_ pass. The pending dictionary is swapped for a
            /// fresh one before it is enumerated, so a function queued while another runs lands in
            /// the next pass, and the loop never enumerates a dictionary being changed. Because
            /// entries are keyed by name, repeated queuing collapses: one Update_ pass queues
            /// M_ShowsCardBanners four times (three inputs plus a direct call), yet it is invoked
            /// once here.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, SettingTemplates_obj47_Bindings.InvokeFunctionDelegate> pendingFunctionBindings = (this).PendingFunctionBindings;
                (this).PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, SettingTemplates_obj47_Bindings.InvokeFunctionDelegate>();
                foreach (SettingTemplates_obj47_Bindings.InvokeFunctionDelegate invokeFunction in pendingFunctionBindings.Values)
                {
                    // Each queued function receives the same phase as the Update_ pass that led
                    // here, so its own phase mask is checked against that value.
                    invokeFunction(phase);
                }

                // Dequeues one element at a time and hands it to UpdateUnloadedElement until the
                // queue is empty. This loop comes after the function bindings, so anything they
                // add to the queue in this pass is handled too.
                while ((this).UnloadedElementsToUpdate.Count > 0)
                {
                    (this).UpdateUnloadedElement((this).UnloadedElementsToUpdate.Dequeue());
                }
            }

            // Update method for setting item node '<using:Microsoft.UI.Xaml.Data:Bind>'.
            private void Update_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj, int phase)
            {
                // Listener refresh happens before the null check, so switching to a null item
                // still updates what is tracked. With a null item every property update below is
                // skipped, but the whole-item bindings after the if block still run and receive
                // null.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Properties are gated by one of two masks: 1 | 1 << 30 | 1 << 31, or 1 | 1 <<
                    // 31 without bit 30. For example phase 1 << 30 refreshes visibility,
                    // enablement and the technical-details values here but skips the commands in
                    // the next block.
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_EffectiveIsVisible(obj.EffectiveIsVisible, phase);
                        Update_HasRows(obj.HasRows, phase);
                        Update_EffectiveIsEnabled(obj.EffectiveIsEnabled, phase);
                        Update_HasFields(obj.HasFields, phase);
                        Update_ShowTechnicalDetailsBar(obj.ShowTechnicalDetailsBar, phase);
                        Update_TechnicalDetailMatrix(obj.TechnicalDetailMatrix, phase);
                        Update_IsTechnicalDetailsExpanded(obj.IsTechnicalDetailsExpanded, phase);
                        Update_TechnicalDetailsLabel(obj.TechnicalDetailsLabel, phase);
                        Update_TechnicalDetailsToggleCornerRadius(obj.TechnicalDetailsToggleCornerRadius, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        // Commands use the narrower mask, so they are only pushed when phase has
                        // bit 0 or bit 31, never on a phase made only of bit 30.
                        Update_ToggleTechnicalDetailsCommand(obj.ToggleTechnicalDetailsCommand, phase);
                        Update_OpenRegeditCommand(obj.OpenRegeditCommand, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        // Each of these three calls ignores the value it is given and only queues
                        // the ShowsCardBanners function; the function later reads all three inputs
                        // itself.
                        Update_HasStatusBanner(obj.HasStatusBanner, phase);
                        Update_HasReviewBanners(obj.HasReviewBanners, phase);
                        Update_ShowWallpaperExportBanner(obj.ShowWallpaperExportBanner, phase);
                        // Queues the banner function again under the same key as the three calls
                        // above, so it still runs once per pass in CompleteUpdate.
                        Update_M_ShowsCardBanners_1634623530(phase);
                        Update_RowPadding(obj.RowPadding, phase);
                        // FieldRows goes to element 54 and Rows (further down) goes to element 60,
                        // so the two lists feed separate items controls.
                        Update_FieldRows(obj.FieldRows, phase);
                        Update_IsLocked(obj.IsLocked, phase);
                        Update_ShowFieldsError(obj.ShowFieldsError, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_FieldsErrorText(obj.FieldsErrorText, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ShowFieldButtons(obj.ShowFieldButtons, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_ApplyFieldsText(obj.ApplyFieldsText, phase);
                        Update_ApplyFieldsCommand(obj.ApplyFieldsCommand, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_CanApplyFields(obj.CanApplyFields, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_CancelFieldsText(obj.CancelFieldsText, phase);
                        Update_CancelFieldsCommand(obj.CancelFieldsCommand, phase);
                        Update_Rows(obj.Rows, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        // ShowPasswordBanner runs before SavePasswordsNote, so the banner's load
                        // state is set before its message is written or deferred.
                        Update_ShowPasswordBanner(obj.ShowPasswordBanner, phase);
                        Update_SavePasswordsNote(obj.SavePasswordsNote, phase);
                        Update_SavePasswordsLabel(obj.SavePasswordsLabel, phase);
                        Update_SavePasswords(obj.SavePasswords, phase);
                        Update_IsIncluded(obj.IsIncluded, phase);
                        Update_DisabledReason(obj.DisabledReason, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_SettingId(obj.SettingId, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_CardPadding(obj.CardPadding, phase);
                        Update_IsApplying(obj.IsApplying, phase);
                        Update_ShowIncludeCheckbox(obj.ShowIncludeCheckbox, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_Name(obj.Name, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ShowNewBadge(obj.ShowNewBadge, phase);
                    }
                    if ((phase & (1 | (1 << 31))) != 0)
                    {
                        Update_NewBadgeText(obj.NewBadgeText, phase);
                    }
                    if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_StatusBannerMessage(obj.StatusBannerMessage, phase);
                    }
                    // This gate also admits bit 1 (value 2). Update_Description then checks 2 | 1
                    // << 31, so phase 1 passes here but sets no description text, while phase 2
                    // sets it.
                    if ((phase & (1 | 2 | (1 << 31))) != 0)
                    {
                        Update_Description(obj.Description, phase);
                    }
                    // With phase 2 alone, only this block and the Description block above do any
                    // work; every earlier gate lacks bit 1.
                    if ((phase & (1 | 2 | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_GroupPolicyLink(obj.GroupPolicyLink, phase);
                        Update_BadgeRow(obj.BadgeRow, phase);
                        Update_ShowInfoBadge(obj.ShowInfoBadge, phase);
                    }
                }
                // This block is outside the null check, so a null item clears element 52 and 65
                // content, sends null through the icon converter and sets a null Setting on
                // element 71.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj52 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                    {
                        // The whole item becomes element 52's content; if element 52 is not
                        // realized the item is kept in obj52ContentDeferredValue instead.
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((this).obj52, obj, null);
                    }
                    else
                    {
                        (this).obj52ContentDeferredValue = obj;
                    }
                    // The item itself, not one of its properties, goes to the converter registered
                    // as IconConverter with target type IconElement. The result is cast to
                    // IconElement, so a null result passes through but a non-null object of
                    // another type makes the cast throw.
                    SettingTemplates.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_HeaderIcon((this).obj63, (global::Microsoft.UI.Xaml.Controls.IconElement)(object)LookupConverter("IconConverter").Convert((global::System.Object)(obj), typeof(global::Microsoft.UI.Xaml.Controls.IconElement), default(global::System.Object), default(global::System.String)), null);
                    if ((this).obj65 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                    {
                        // Element 65 gets the whole item as content in the same way as element 52,
                        // with obj65ContentDeferredValue as its fallback.
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((this).obj65, obj, null);
                    }
                    else
                    {
                        (this).obj65ContentDeferredValue = obj;
                    }
                    // Element 71 is set without a null check, here and in the IsEnabled and
                    // HelpText updates, so it has to exist whenever these run.
                    SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingsCardItem_Setting((this).obj71, obj, null);
                }

                // CompleteUpdate must come last: the queued banner function reads its inputs only
                // after every property in this pass has been pushed.
                this.CompleteUpdate(phase);
            }

            // Update method for binding node 'EffectiveIsVisible'.
            private void Update_EffectiveIsVisible(bool obj, int phase)
            {
                // Maps the flag to Visibility: true becomes Visible, false becomes Collapsed. The
                // mask repeats the one already checked in Update_, so this call is a no-op only
                // when invoked from elsewhere with another phase.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }

            // Update method for binding node 'EffectiveIsVisible Cast EffectiveIsVisible To Visibility'.
            private void Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                // Element 48 is set directly with no deferred fallback, so it is expected to exist
                // whenever the item is bound.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((this).obj48, obj);
                }
            }

            // Update method for binding node 'HasRows'.
            private void Update_HasRows(bool obj, int phase)
            {
                // Same load pattern as the banner function, for element 49 (RowsCard). For example
                // HasRows false while RowsCard is loaded calls UnloadObject(obj49) then
                // DisconnectUnloadedObject(49); if it was never loaded, only the disconnect runs.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj49LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("RowsCard");
                    }
                    else
                    {
                        if ((this).obj49 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj49);
                        }
                        (this).DisconnectUnloadedObject(49);
                    }
                }
            }

            // Update method for binding node 'EffectiveIsEnabled'.
            private void Update_EffectiveIsEnabled(bool obj, int phase)
            {
                // One flag feeds three elements. Elements 49 and 50 each fall back to their own
                // IsEnabledDeferredValue field, while element 71 is set directly. For example with
                // FieldsCard unloaded, false goes to obj50IsEnabledDeferredValue but reaches
                // element 71 at once.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj49 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj49, obj);
                    }
                    else
                    {
                        (this).obj49IsEnabledDeferredValue = obj;
                    }
                    if ((this).obj50 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj50, obj);
                    }
                    else
                    {
                        (this).obj50IsEnabledDeferredValue = obj;
                    }
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj71, obj);
                }
            }

            // Update method for binding node 'HasFields'.
            private void Update_HasFields(bool obj, int phase)
            {
                // Realizes FieldsCard (element 50) when HasFields is true, otherwise unloads and
                // disconnects it; obj50LoadDeferredValue holds the latest requested state.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj50LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("FieldsCard");
                    }
                    else
                    {
                        if ((this).obj50 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj50);
                        }
                        (this).DisconnectUnloadedObject(50);
                    }
                }
            }

            // Update method for binding node 'ShowTechnicalDetailsBar'.
            private void Update_ShowTechnicalDetailsBar(bool obj, int phase)
            {
                // Controls the TechnicalDetails element (51, a UserControl). The next six update
                // methods all target element 51 and fall back to their own deferred fields while
                // it is not realized.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj51LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("TechnicalDetails");
                    }
                    else
                    {
                        if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj51);
                        }
                        (this).DisconnectUnloadedObject(51);
                    }
                }
            }

            // Update method for binding node 'TechnicalDetailMatrix'.
            private void Update_TechnicalDetailMatrix(global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix obj, int phase)
            {
                // The option matrix, including null, goes to the panel's Matrix property or to
                // obj51MatrixDeferredValue.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_Matrix((this).obj51, obj, null);
                    }
                    else
                    {
                        (this).obj51MatrixDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'IsTechnicalDetailsExpanded'.
            private void Update_IsTechnicalDetailsExpanded(bool obj, int phase)
            {
                // The expanded flag is kept in obj51IsExpandedDeferredValue while the panel is
                // absent.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_IsExpanded((this).obj51, obj);
                    }
                    else
                    {
                        (this).obj51IsExpandedDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'TechnicalDetailsLabel'.
            private void Update_TechnicalDetailsLabel(global::System.String obj, int phase)
            {
                // The label string, null included, is passed through unchanged.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_HeaderLabel((this).obj51, obj, null);
                    }
                    else
                    {
                        (this).obj51HeaderLabelDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'TechnicalDetailsToggleCornerRadius'.
            private void Update_TechnicalDetailsToggleCornerRadius(global::Microsoft.UI.Xaml.CornerRadius obj, int phase)
            {
                // CornerRadius is a struct, so the deferred field always holds a value, never
                // null.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_BarCornerRadius((this).obj51, obj);
                    }
                    else
                    {
                        (this).obj51BarCornerRadiusDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'ToggleTechnicalDetailsCommand'.
            private void Update_ToggleTechnicalDetailsCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                // Uses the narrower mask, so phase 1 << 30 alone does not reset the toggle
                // command.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_ToggleCommand((this).obj51, obj, null);
                    }
                    else
                    {
                        (this).obj51ToggleCommandDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'OpenRegeditCommand'.
            private void Update_OpenRegeditCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                // The regedit command takes a string parameter; like the toggle command, it is
                // deferred in its own field while element 51 is absent.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj51 != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_RegeditCommand((this).obj51, obj, null);
                    }
                    else
                    {
                        (this).obj51RegeditCommandDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'HasStatusBanner'.
            private void Update_HasStatusBanner(bool obj, int phase)
            {
                // The incoming value is not used; this only queues the banner function, which
                // re-reads all three inputs when CompleteUpdate runs it.
                this.Update_M_ShowsCardBanners_1634623530(phase);
            }

            // Update method for binding node 'HasReviewBanners'.
            private void Update_HasReviewBanners(bool obj, int phase)
            {
                // Same as the status banner input: only queues ShowsCardBanners.
                this.Update_M_ShowsCardBanners_1634623530(phase);
            }

            // Update method for binding node 'ShowWallpaperExportBanner'.
            private void Update_ShowWallpaperExportBanner(bool obj, int phase)
            {
                // Same as the other two banner inputs: only queues ShowsCardBanners.
                this.Update_M_ShowsCardBanners_1634623530(phase);
            }

            // Update method for function node 'ShowsCardBanners' as used by 'M_ShowsCardBanners_1634623530'
            private void Update_M_ShowsCardBanners_1634623530(int phase)
            {
                // Stores the delegate through the indexer under a fixed key. Assigning an existing
                // key overwrites the entry, whereas Add would throw, so queuing many times in one
                // pass keeps a single entry.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).PendingFunctionBindings["M_ShowsCardBanners_1634623530"] = Invoke_M_ShowsCardBanners_1634623530;
                }
            }

            // Update method for binding node 'RowPadding'.
            private void Update_RowPadding(global::Microsoft.UI.Xaml.Thickness obj, int phase)
            {
                // One Thickness feeds two button elements, 53 and 59, and each has its own
                // PaddingDeferredValue field, so one can be set while the other is deferred.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj53 != default(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding((this).obj53, obj);
                    }
                    else
                    {
                        (this).obj53PaddingDeferredValue = obj;
                    }
                    if ((this).obj59 != default(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding((this).obj59, obj);
                    }
                    else
                    {
                        (this).obj59PaddingDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'FieldRows'.
            private void Update_FieldRows(global::System.Collections.Generic.IReadOnlyList<global::Jaltanix.UI.Features.Common.ViewModels.ListRowViewModel> obj, int phase)
            {
                // The read-only list becomes element 54's ItemsSource as given; a null list is
                // passed through.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj54 != default(global::Microsoft.UI.Xaml.Controls.ItemsControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource((this).obj54, obj, null);
                    }
                    else
                    {
                        (this).obj54ItemsSourceDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'IsLocked'.
            private void Update_IsLocked(bool obj, int phase)
            {
                // The flag passes through the converter registered as InverseBooleanConverter
                // before it becomes element 54's IsEnabled. The converter runs in both branches,
                // and the cast to bool throws if it returns anything other than a boolean.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj54 != default(global::Microsoft.UI.Xaml.Controls.ItemsControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj54, (bool)(LookupConverter("InverseBooleanConverter").Convert((global::System.Object)(obj), typeof(global::System.Boolean), default(global::System.Object), default(global::System.String))));
                    }
                    else
                    {
                        (this).obj54IsEnabledDeferredValue = (bool)(LookupConverter("InverseBooleanConverter").Convert((global::System.Object)(obj), typeof(global::System.Boolean), default(global::System.Object), default(global::System.String)));
                    }
                }
            }

            // Update method for binding node 'ShowFieldsError'.
            private void Update_ShowFieldsError(bool obj, int phase)
            {
                // Realizes FieldsError (element 55, a TextBlock) for true, otherwise unloads and
                // disconnects it; its text is set separately by Update_FieldsErrorText.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj55LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("FieldsError");
                    }
                    else
                    {
                        if ((this).obj55 != default(global::Microsoft.UI.Xaml.Controls.TextBlock))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj55);
                        }
                        (this).DisconnectUnloadedObject(55);
                    }
                }
            }

            // Update method for binding node 'FieldsErrorText'.
            private void Update_FieldsErrorText(global::System.String obj, int phase)
            {
                // Error text uses the narrower mask and defers into obj55TextDeferredValue while
                // the TextBlock is absent.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj55 != default(global::Microsoft.UI.Xaml.Controls.TextBlock))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((this).obj55, obj, null);
                    }
                    else
                    {
                        (this).obj55TextDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'ShowFieldButtons'.
            private void Update_ShowFieldButtons(bool obj, int phase)
            {
                // Realizes or unloads FieldButtons (element 56, a StackPanel);
                // obj56LoadDeferredValue records the requested state either way.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj56LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("FieldButtons");
                    }
                    else
                    {
                        if ((this).obj56 != default(global::Microsoft.UI.Xaml.Controls.StackPanel))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj56);
                        }
                        (this).DisconnectUnloadedObject(56);
                    }
                }
            }

            // Update method for binding node 'ApplyFieldsText'.
            private void Update_ApplyFieldsText(global::System.String obj, int phase)
            {
                // The apply label becomes element 57's content, or is stored in
                // obj57ContentDeferredValue.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj57 != default(global::Microsoft.UI.Xaml.Controls.Button))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((this).obj57, obj, null);
                    }
                    else
                    {
                        (this).obj57ContentDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'ApplyFieldsCommand'.
            private void Update_ApplyFieldsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // The async apply command is bound as element 57's Command; it uses the narrower
                // mask like the other commands.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj57 != default(global::Microsoft.UI.Xaml.Controls.Button))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command((this).obj57, obj, null);
                    }
                    else
                    {
                        (this).obj57CommandDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'CanApplyFields'.
            private void Update_CanApplyFields(bool obj, int phase)
            {
                // CanApplyFields sets element 57's IsEnabled under the wider mask, so it is
                // refreshed on phase 1 << 30 while the button's command and text are not.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj57 != default(global::Microsoft.UI.Xaml.Controls.Button))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj57, obj);
                    }
                    else
                    {
                        (this).obj57IsEnabledDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'CancelFieldsText'.
            private void Update_CancelFieldsText(global::System.String obj, int phase)
            {
                // The cancel label becomes element 58's content, deferred when that button is
                // absent.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj58 != default(global::Microsoft.UI.Xaml.Controls.Button))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((this).obj58, obj, null);
                    }
                    else
                    {
                        (this).obj58ContentDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'CancelFieldsCommand'.
            private void Update_CancelFieldsCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                // The cancel command is bound to element 58, with obj58CommandDeferredValue as its
                // fallback.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj58 != default(global::Microsoft.UI.Xaml.Controls.Button))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command((this).obj58, obj, null);
                    }
                    else
                    {
                        (this).obj58CommandDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'Rows'.
            private void Update_Rows(global::System.Collections.ObjectModel.ObservableCollection<global::Jaltanix.UI.Features.Common.ViewModels.ListRowViewModel> obj, int phase)
            {
                // The observable collection becomes element 60's ItemsSource; this update is
                // skipped on a phase made only of bit 30.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj60 != default(global::Microsoft.UI.Xaml.Controls.ItemsControl))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource((this).obj60, obj, null);
                    }
                    else
                    {
                        (this).obj60ItemsSourceDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'ShowPasswordBanner'.
            private void Update_ShowPasswordBanner(bool obj, int phase)
            {
                // Realizes or unloads PasswordBanner (element 61, an InfoBar); its message and the
                // element 62 check box are set by the next updates.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj61LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("PasswordBanner");
                    }
                    else
                    {
                        if ((this).obj61 != default(global::Microsoft.UI.Xaml.Controls.InfoBar))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj61);
                        }
                        (this).DisconnectUnloadedObject(61);
                    }
                }
            }

            // Update method for binding node 'SavePasswordsNote'.
            private void Update_SavePasswordsNote(global::System.String obj, int phase)
            {
                // The note string becomes the InfoBar's Message, or is kept in
                // obj61MessageDeferredValue.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj61 != default(global::Microsoft.UI.Xaml.Controls.InfoBar))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message((this).obj61, obj, null);
                    }
                    else
                    {
                        (this).obj61MessageDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'SavePasswordsLabel'.
            private void Update_SavePasswordsLabel(global::System.String obj, int phase)
            {
                // The label becomes the check box's content, or is kept in
                // obj62ContentDeferredValue.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj62 != default(global::Microsoft.UI.Xaml.Controls.CheckBox))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((this).obj62, obj, null);
                    }
                    else
                    {
                        (this).obj62ContentDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'SavePasswords'.
            private void Update_SavePasswords(bool obj, int phase)
            {
                // The bool is widened to Nullable<bool>, so the value pushed always holds true or
                // false; for example false is set as IsChecked = false.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((this).obj62 != default(global::Microsoft.UI.Xaml.Controls.CheckBox))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked((this).obj62, (global::System.Nullable<global::System.Boolean>)(obj), null);
                    }
                    else
                    {
                        (this).obj62IsCheckedDeferredValue = (global::System.Nullable<global::System.Boolean>)(obj);
                    }
                }
            }

            // Update method for binding node 'IsIncluded'.
            private void Update_IsIncluded(bool obj, int phase)
            {
                // IsIncluded drives element 63's IsEnabled directly, with no deferred fallback.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this).obj63, obj);
                }
            }

            // Update method for binding node 'DisabledReason'.
            private void Update_DisabledReason(global::System.String obj, int phase)
            {
                // The disabled reason becomes element 63's tooltip; a null string is passed as is.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip((this).obj63, obj, null);
                }
            }

            // Update method for binding node 'SettingId'.
            private void Update_SettingId(global::System.String obj, int phase)
            {
                // SettingId becomes element 63's AutomationId and is only refreshed under the
                // narrower mask.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId((this).obj63, obj, null);
                }
            }

            // Update method for binding node 'CardPadding'.
            private void Update_CardPadding(global::Microsoft.UI.Xaml.Thickness obj, int phase)
            {
                // CardPadding sets element 63's Padding directly.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding((this).obj63, obj);
                }
            }

            // Update method for binding node 'IsApplying'.
            private void Update_IsApplying(bool obj, int phase)
            {
                // One flag has two effects: it realizes or unloads ApplyingOverlay (element 64)
                // and sets element 66's IsActive.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj64LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("ApplyingOverlay");
                    }
                    else
                    {
                        if ((this).obj64 != default(global::Microsoft.UI.Xaml.Controls.Border))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj64);
                        }
                        (this).DisconnectUnloadedObject(64);
                    }
                    // Element 66 is handled separately from element 64: its IsActive is set, or
                    // stored in obj66IsActiveDeferredValue, whatever happened to the overlay
                    // above.
                    if ((this).obj66 != default(global::Microsoft.UI.Xaml.Controls.ProgressRing))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive((this).obj66, obj);
                    }
                    else
                    {
                        (this).obj66IsActiveDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'ShowIncludeCheckbox'.
            private void Update_ShowIncludeCheckbox(bool obj, int phase)
            {
                // Realizes or unloads IncludeBox (element 65), whose content is the whole item set
                // in Update_.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj65LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("IncludeBox");
                    }
                    else
                    {
                        if ((this).obj65 != default(global::Microsoft.UI.Xaml.Controls.ContentControl))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj65);
                        }
                        (this).DisconnectUnloadedObject(65);
                    }
                }
            }

            // Update method for binding node 'Description'.
            private void Update_Description(global::System.String obj, int phase)
            {
                // Only bit 1 or bit 31 pass this gate; bit 0 alone does not, even though the
                // caller's gate admits it.
                if ((phase & (2 | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_DescriptionText((this).obj67, obj, null);
                }
            }

            // Update method for binding node 'GroupPolicyLink'.
            private void Update_GroupPolicyLink(global::Jaltanix.UI.Features.Common.Helpers.DescriptionLinkSpec obj, int phase)
            {
                // The link spec goes to element 67 under a mask of bits 1, 30 and 31.
                if ((phase & (2 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_Link((this).obj67, obj, null);
                }
            }

            // Update method for binding node 'BadgeRow'.
            private void Update_BadgeRow(global::System.Collections.Generic.IReadOnlyList<global::Jaltanix.Core.Features.Common.Models.BadgePillState> obj, int phase)
            {
                // The badge list goes to element 67 as given; a null list is passed through.
                if ((phase & (2 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_BadgeRow((this).obj67, obj, null);
                }
            }

            // Update method for binding node 'ShowInfoBadge'.
            private void Update_ShowInfoBadge(bool obj, int phase)
            {
                // The show-badges flag is set on element 67 directly, with no deferred fallback.
                if ((phase & (2 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_ShowBadges((this).obj67, obj);
                }
            }

            // Update method for binding node 'Name'.
            private void Update_Name(global::System.String obj, int phase)
            {
                // Name goes to element 68's Text directly and is only refreshed under the narrower
                // mask.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((this).obj68, obj, null);
                }
            }

            // Update method for binding node 'ShowNewBadge'.
            private void Update_ShowNewBadge(bool obj, int phase)
            {
                // Realizes or unloads NewBadge (element 69); its text is on element 70, set by the
                // next method.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    (this).obj69LoadDeferredValue = obj;
                    if (obj)
                    {
                        (this.obj47.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("NewBadge");
                    }
                    else
                    {
                        if ((this).obj69 != default(global::Microsoft.UI.Xaml.Controls.Border))
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject((this).obj69);
                        }
                        (this).DisconnectUnloadedObject(69);
                    }
                }
            }

            // Update method for binding node 'NewBadgeText'.
            private void Update_NewBadgeText(global::System.String obj, int phase)
            {
                // The badge text is deferred into obj70TextDeferredValue while element 70 is
                // absent.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    if ((this).obj70 != default(global::Microsoft.UI.Xaml.Controls.TextBlock))
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((this).obj70, obj, null);
                    }
                    else
                    {
                        (this).obj70TextDeferredValue = obj;
                    }
                }
            }

            // Update method for binding node 'StatusBannerMessage'.
            private void Update_StatusBannerMessage(global::System.String obj, int phase)
            {
                // StatusBannerMessage becomes element 71's automation help text, not visible text.
                if ((phase & (1 | (1 << 30) | (1 << 31))) != 0)
                {
                    SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_HelpText((this).obj71, obj, null);
                }
            }

            // Two-way update for binding node 'SavePasswords'.
            private void UpdateTwoWay_62_IsChecked()
            {
                // The two-way write back does nothing until initialized is true, and nothing when
                // there is no data root.
                if ((this).initialized)
                {
                    if (dataRoot != null)
                    {
                        // Element 62 is cast to ToggleButton to read IsChecked. Nullable.Value
                        // throws InvalidOperationException if IsChecked is null, so this write
                        // back expects the check box to hold true or false.
                        dataRoot.SavePasswords = ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)(obj62)).IsChecked.Value;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class SettingTemplates_obj47_BindingsTracking
            {
                /// <summary>
                /// The reference back to the bindings object is weak, so holding it here does not
                /// keep that object from being collected.
                /// </summary>
                private global::System.WeakReference<SettingTemplates_obj47_Bindings> weakRefToBindingObj;
            }
        }
    }
}

#pragma warning restore 1591

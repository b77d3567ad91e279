    /*
     * Keeps the controls of two setting item templates in step with a SettingItemViewModel. In the
     * obj73 template, Update_ pushes each view model value into its control, or into a deferred
     * field while that control is not realized. Four boolean flags load or unload the banner
     * elements 74 to 77 inside the obj73 panel. The tracking class listens to PropertyChanged,
     * sends each named property to its Update_ method with DATA_CHANGED, then drains the
     * unloaded-element queue. Four radio buttons write IsChecked back through property-changed
     * callbacks, and the obj85 template wires a panel, a check box and an icon by connection id.
     */
    #nullable disable
    namespace Jaltanix.UI.Features.Common.Resources
    {
        public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
        {
        /// <summary>
        /// SettingTemplates_obj73_Bindings.
        /// </summary>
        private partial class SettingTemplates_obj73_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {

            /// <summary>
            /// Loads or unloads the deferred element with the given connection id.
            /// </summary>
            /// <param name="connectionId">
            /// Target item ID.
            /// </param>
            private void UpdateUnloadedElement(int connectionId)
            {
                // Each case repeats the decision already stored by the matching Update_ method in
                // its LoadDeferredValue flag. A true flag realizes the named child of the obj73
                // panel through FindName. A false flag unloads the element if it was realized,
                // then disconnects the id. For example, after Update_HasReviewDiff(false) a queued
                // 76 unloads ReviewDiffBanner again and disconnects 76.
                switch(connectionId)
                {
                case 74:
                    {
                        // FindName is used for its side effect of realizing the deferred element,
                        // so its return value is discarded.
                        if(obj74LoadDeferredValue)
                        {
                            (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("StatusBanner");
                        }
                        else
                        {
                            // obj74 is null while the banner has never been realized or has
                            // already been disconnected, so there is nothing to unload in that
                            // case.
                            if(obj74 is not null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj74 as global::Microsoft.UI.Xaml.DependencyObject);
                            }
                            // The disconnect runs whether or not an element was unloaded, so the
                            // id ends up disconnected on every false flag.
                            DisconnectUnloadedObject(connectionId);
                        }
                    }
                    break;
                case 75:
                    {
                        if(obj75LoadDeferredValue)
                        {
                            (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("WallpaperExportBanner");
                        }
                        else
                        {
                            if(obj75 is not null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj75 as global::Microsoft.UI.Xaml.DependencyObject);
                            }
                            DisconnectUnloadedObject(connectionId);
                        }
                    }
                    break;
                case 76:
                    {
                        if(obj76LoadDeferredValue)
                        {
                            (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ReviewDiffBanner");
                        }
                        else
                        {
                            if(obj76 is not null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj76 as global::Microsoft.UI.Xaml.DependencyObject);
                            }
                            DisconnectUnloadedObject(connectionId);
                        }
                    }
                    break;
                case 77:
                    {
                        if(obj77LoadDeferredValue)
                        {
                            (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ReviewActionBanner");
                        }
                        else
                        {
                            if(obj77 is not null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj77 as global::Microsoft.UI.Xaml.DependencyObject);
                            }
                            DisconnectUnloadedObject(connectionId);
                        }
                    }
                    break;
                default:
                    // Only ids 74 to 77 have deferred elements. Any other id from the queue throws
                    // out of CompleteUpdate and stops its loop, which leaves the later ids still
                    // queued.
                    throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }

            /// <summary>
            /// IDataTemplateExtension::SetDataRoot
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // The current data root's PropertyChanged handler is detached first, so the old
                // view model stops driving the controls even when the new root is null.
                bindingsTracking.ReleaseAllListeners();
                // For a null root the method returns false and dataRoot keeps pointing at the old,
                // now detached view model. No new subscription is made here.
                if(newDataRoot is not null)
                {
                    // The WinRT cast turns the incoming object into the view model type. The
                    // PropertyChanged subscription for it is made later, when Update_ calls
                    // UpdateChildListeners_.
                    dataRoot = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Execute deferred Updates for all UnloadedElements on Phases 1, 2, 3
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // Process all elements that went through Update.
                while(UnloadedElementsToUpdate.Count > 0)
                {
                    // Ids are taken in FIFO order. Count is checked again before each pass, so the
                    // queue is empty on return unless an id throws.
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }

            /// <summary>
            /// Update all of the DependencyObject's bindings.
            /// </summary>
            /// <param name="obj">
            /// The source data object for the current update.
            /// </param>
            /// <param name="phase">
            /// Current update phase.
            /// </param>
            private void Update_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj, int phase)
            {
                // The handler is detached from the previous root and attached to obj before any
                // value is pushed. When obj is null this only detaches, no values are pushed, and
                // the queue is still drained below.
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj is not null)
                {
                    // The phase is a bit mask. NOT_PHASED is 1<<31 (int.MinValue) and DATA_CHANGED
                    // is 1<<30 (1073741824). A PropertyChanged refresh passes phase = 1073741824,
                    // and 1073741824 & (int.MinValue | 1073741824 | 1) is nonzero, so these
                    // bindings run on full updates, on phase 1 and on data changes. Each banner's
                    // load flag comes before the values shown inside that banner.
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_HasStatusBanner(obj.HasStatusBanner, phase);
                        Update_StatusBannerSeverity(obj.StatusBannerSeverity, phase);
                        Update_StatusBannerMessage(obj.StatusBannerMessage, phase);
                        Update_StatusBannerIconSource(obj.StatusBannerIconSource, phase);
                        Update_ShowWallpaperExportBanner(obj.ShowWallpaperExportBanner, phase);
                        Update_WallpaperExportNote(obj.WallpaperExportNote, phase);
                        Update_HasReviewDiff(obj.HasReviewDiff, phase);
                        Update_HasReviewAction(obj.HasReviewAction, phase);
                        Update_ReviewActionMessage(obj.ReviewActionMessage, phase);
                        Update_ReviewApplyLabel(obj.ReviewApplyLabel, phase);
                    }
                    // This mask leaves out DATA_CHANGED, so ReviewActionGroupName is set only on a
                    // full or phase-1 update. A data-change pass with phase 1073741824 gives 0
                    // here and skips it, and PropertyChanged_ has no case for that name.
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ReviewActionGroupName(obj.ReviewActionGroupName, phase);
                    }
                    // The order of these blocks matches the order in which the properties are
                    // read, so one-time and refreshable bindings are interleaved but checked
                    // against their own masks.
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsReviewActionApproved(obj.IsReviewActionApproved, phase);
                        Update_ReviewDontApplyLabel(obj.ReviewDontApplyLabel, phase);
                        Update_IsReviewActionRejected(obj.IsReviewActionRejected, phase);
                        Update_ReviewDiffMessage(obj.ReviewDiffMessage, phase);
                    }
                    // SettingId is also bound once. Later changes to it are not pushed until the
                    // next full Update_.
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_SettingId(obj.SettingId, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsReviewApproved(obj.IsReviewApproved, phase);
                        Update_IsReviewRejected(obj.IsReviewRejected, phase);
                    }
                }
                // Element ids waiting in the queue are processed after all values have been
                // pushed, whether or not obj was null.
                CompleteUpdate(phase);
            }


            // Update_ methods for each path node used in binding steps.
            private void Update_HasStatusBanner(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The flag is stored first so that a later UpdateUnloadedElement(74) from the
                    // queue repeats the same load or unload decision.
                    obj74LoadDeferredValue = obj;
                    if(obj)
                    {
                        (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("StatusBanner");
                    }
                    else
                    {
                        if(obj74 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj74 as global::Microsoft.UI.Xaml.DependencyObject);
                        }
                        // The literal 74 is the same connection id that UpdateUnloadedElement
                        // handles in its first case.
                        DisconnectUnloadedObject(74);
                    }
                }
            }
            private void Update_StatusBannerSeverity(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // A null obj74 means the status banner is not realized. The severity is then
                    // kept in obj74SeverityDeferredValue instead of being dropped, and each later
                    // call overwrites it.
                    if(obj74 is not null)
                    {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(obj74, obj);
                    }
                    else
                    {
                        obj74SeverityDeferredValue = obj;
                    }
                }
            }
            private void Update_StatusBannerMessage(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj74 is not null)
                    {
                        // The status message goes into the Message of the InfoBar at obj74. A null
                        // string is passed through unchanged.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj74, obj, null);
                    }
                    else
                    {
                        obj74MessageDeferredValue = obj;
                    }
                }
            }
            private void Update_StatusBannerIconSource(global::Microsoft.UI.Xaml.Controls.IconSource obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj74 is not null)
                    {
                            // The icon source is applied to the same InfoBar as severity and
                            // message, or parked in its own deferred field while the banner is
                            // unloaded.
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IconSource(obj74, obj, null);
                    }
                    else
                    {
                        obj74IconSourceDeferredValue = obj;
                    }
                }
            }
            private void Update_ShowWallpaperExportBanner(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // This has the same load pattern as HasStatusBanner but for connection 75 and
                    // the WallpaperExportBanner element.
                    obj75LoadDeferredValue = obj;
                    if(obj)
                    {
                        (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("WallpaperExportBanner");
                    }
                    else
                    {
                        if(obj75 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj75 as global::Microsoft.UI.Xaml.DependencyObject);
                        }
                        DisconnectUnloadedObject(75);
                    }
                }
            }
            private void Update_WallpaperExportNote(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj75 is not null)
                    {
                        // The export note becomes the Message of the InfoBar at obj75. Unlike the
                        // status banner, no severity or icon is bound for it here.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj75, obj, null);
                    }
                    else
                    {
                        obj75MessageDeferredValue = obj;
                    }
                }
            }
            private void Update_HasReviewDiff(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The ReviewDiffBanner for connection 76 follows HasReviewDiff. Its text at
                    // obj81 is set separately by Update_ReviewDiffMessage.
                    obj76LoadDeferredValue = obj;
                    if(obj)
                    {
                        (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ReviewDiffBanner");
                    }
                    else
                    {
                        if(obj76 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj76 as global::Microsoft.UI.Xaml.DependencyObject);
                        }
                        DisconnectUnloadedObject(76);
                    }
                }
            }
            private void Update_HasReviewAction(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The ReviewActionBanner for connection 77 follows HasReviewAction.
                    obj77LoadDeferredValue = obj;
                    if(obj)
                    {
                        (obj73.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).FindName("ReviewActionBanner");
                    }
                    else
                    {
                        if(obj77 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj77 as global::Microsoft.UI.Xaml.DependencyObject);
                        }
                        DisconnectUnloadedObject(77);
                    }
                }
            }
            private void Update_ReviewActionMessage(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // obj78 is a TextBlock, so the message is written to its Text, or kept in
                    // obj78TextDeferredValue while obj78 is null.
                    if(obj78 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj78, obj, null);
                    }
                    else
                    {
                        obj78TextDeferredValue = obj;
                    }
                }
            }
            private void Update_ReviewApplyLabel(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj79 is not null)
                    {
                        // One label feeds two controls: the Content of obj79 and of obj82. Each
                        // target falls back to its own deferred field independently, so one may be
                        // set while the other is parked.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj79, obj, null);
                    }
                    else
                    {
                        obj79ContentDeferredValue = obj;
                    }
                    if(obj82 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj82, obj, null);
                    }
                    else
                    {
                        obj82ContentDeferredValue = obj;
                    }
                }
            }
            private void Update_ReviewActionGroupName(global::System.String obj, int phase)
            {
                // One-time mask, the same as in Update_. obj79 and obj80 share this group name,
                // which makes them one mutually exclusive radio pair.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if(obj79 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(obj79, obj, null);
                    }
                    else
                    {
                        obj79GroupNameDeferredValue = obj;
                    }
                    if(obj80 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(obj80, obj, null);
                    }
                    else
                    {
                        obj80GroupNameDeferredValue = obj;
                    }
                }
            }
            private void Update_IsReviewActionApproved(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj79 is not null)
                    {
                        // IsChecked is a nullable bool, so the value is wrapped. Values sent from
                        // this method are only true or false, never null.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj79, new global::System.Nullable<global::System.Boolean>(obj), null);
                    }
                    else
                    {
                        // While obj79 is not connected, the wrapped value waits in
                        // obj79IsCheckedDeferredValue.
                        obj79IsCheckedDeferredValue = new global::System.Nullable<global::System.Boolean>(obj);
                    }
                }
            }
            private void Update_ReviewDontApplyLabel(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj80 is not null)
                    {
                        // The don't-apply label is mirrored into obj80 and obj83, in the same way
                        // the apply label goes to obj79 and obj82.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj80, obj, null);
                    }
                    else
                    {
                        obj80ContentDeferredValue = obj;
                    }
                    if(obj83 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj83, obj, null);
                    }
                    else
                    {
                        obj83ContentDeferredValue = obj;
                    }
                }
            }
            private void Update_IsReviewActionRejected(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj80 is not null)
                    {
                        // Setting obj80.IsChecked can fire the callback registered in
                        // RegisterTwoWayListener_80, which writes the value back to
                        // IsReviewActionRejected.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj80, new global::System.Nullable<global::System.Boolean>(obj), null);
                    }
                    else
                    {
                        obj80IsCheckedDeferredValue = new global::System.Nullable<global::System.Boolean>(obj);
                    }
                }
            }
            private void Update_ReviewDiffMessage(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj81 is not null)
                    {
                        // The diff text goes to the TextBlock at obj81, or to
                        // obj81TextDeferredValue while obj81 is null.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj81, obj, null);
                    }
                    else
                    {
                        obj81TextDeferredValue = obj;
                    }
                }
            }
            private void Update_SettingId(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if(obj82 is not null)
                    {
                        // The setting id becomes the group name of obj82 and obj83. For example,
                        // with SettingId "A" both buttons join group "A", so checking one unchecks
                        // the other, and items with other ids form separate groups.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(obj82, obj, null);
                    }
                    else
                    {
                        obj82GroupNameDeferredValue = obj;
                    }
                    if(obj83 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_RadioButton_GroupName(obj83, obj, null);
                    }
                    else
                    {
                        obj83GroupNameDeferredValue = obj;
                    }
                }
            }
            private void Update_IsReviewApproved(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj82 is not null)
                    {
                        // obj82 reflects IsReviewApproved and obj83 reflects IsReviewRejected.
                        // Each is pushed on its own, so the view model decides whether both can be
                        // true.
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj82, new global::System.Nullable<global::System.Boolean>(obj), null);
                    }
                    else
                    {
                        obj82IsCheckedDeferredValue = new global::System.Nullable<global::System.Boolean>(obj);
                    }
                }
            }
            private void Update_IsReviewRejected(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj83 is not null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj83, new global::System.Nullable<global::System.Boolean>(obj), null);
                    }
                    else
                    {
                        obj83IsCheckedDeferredValue = new global::System.Nullable<global::System.Boolean>(obj);
                    }
                }
            }
            private void UpdateTwoWay_79_IsChecked()
            {
                // Writes back are skipped until initialized is true and a data root exists.
                // Changes to IsChecked made before then do not reach the view model.
                if (initialized && dataRoot != null)
                {
                    // IsChecked.Value is read directly, so this relies on the radio button holding
                    // true or false rather than null at this point.
                    dataRoot.IsReviewActionApproved = obj79.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_80_IsChecked()
            {
                if (initialized && dataRoot != null)
                {
                    // This mirrors UpdateTwoWay_79_IsChecked for the reject button of the action
                    // pair.
                    dataRoot.IsReviewActionRejected = obj80.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_82_IsChecked()
            {
                if (initialized && dataRoot != null)
                {
                    // This is the write-back for obj82 of the pair grouped by SettingId.
                    dataRoot.IsReviewApproved = obj82.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_83_IsChecked()
            {
                if (initialized && dataRoot != null)
                {
                    // This is the write-back for obj83 of the pair grouped by SettingId.
                    dataRoot.IsReviewRejected = obj83.IsChecked.Value;
                }
            }

            /// <summary>
            /// Sits between the view model and the bindings object. The view model's
            /// PropertyChanged and the radio button callbacks hold this tracker, while the tracker
            /// holds the bindings only weakly, so those subscriptions alone do not keep the
            /// bindings alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class SettingTemplates_obj73_BindingsTracking
            {
                /// <summary>
                /// This becomes null once the bindings object has been collected. After that every
                /// lookup returns null and all handlers turn into no-ops.
                /// </summary>
                private global::System.WeakReference<SettingTemplates_obj73_Bindings> weakRefToBindingObj; 

                public SettingTemplates_obj73_BindingsTracking(SettingTemplates_obj73_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SettingTemplates_obj73_Bindings>(obj);
                }

                public SettingTemplates_obj73_Bindings TryGetBindingObject()
                {
                    SettingTemplates_obj73_Bindings bindingObject = null;
                    // The null check also stops recursion. ReleaseAllListeners calls back into
                    // this method, and because the reference was just cleared, that nested call
                    // returns null at once.
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The reference is cleared before the listeners are released, so the
                            // nested call through ReleaseAllListeners takes the null path.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject; 
                }

                public void ReleaseAllListeners()
                {
                    // Passing null detaches the handler from the current data root but leaves
                    // dataRoot assigned, because UpdateChildListeners_ only reassigns it for a
                    // non-null object.
                    UpdateChildListeners_(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The bindings are resolved on every event. If they have been collected, the
                    // event is ignored entirely and the queue is not drained.
                    SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings is not null)
                    {
                        string propName = e.PropertyName;
                        global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataSource = sender as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel;
                        // An empty or null property name is handled as "everything changed". Every
                        // property refreshable on data change is re-pushed, but
                        // ReviewActionGroupName and SettingId are not.
                        if (string.IsNullOrEmpty(propName))
                        {
                            // If the sender is not a SettingItemViewModel, the cast gives null and
                            // no values are pushed, but the queue is still drained below.
                            if (dataSource != null)
                            {
                                bindings.Update_HasStatusBanner(dataSource.HasStatusBanner, DATA_CHANGED);
                                bindings.Update_StatusBannerSeverity(dataSource.StatusBannerSeverity, DATA_CHANGED);
                                bindings.Update_StatusBannerMessage(dataSource.StatusBannerMessage, DATA_CHANGED);
                                bindings.Update_StatusBannerIconSource(dataSource.StatusBannerIconSource, DATA_CHANGED);
                                bindings.Update_ShowWallpaperExportBanner(dataSource.ShowWallpaperExportBanner, DATA_CHANGED);
                                bindings.Update_WallpaperExportNote(dataSource.WallpaperExportNote, DATA_CHANGED);
                                bindings.Update_HasReviewDiff(dataSource.HasReviewDiff, DATA_CHANGED);
                                bindings.Update_HasReviewAction(dataSource.HasReviewAction, DATA_CHANGED);
                                bindings.Update_ReviewActionMessage(dataSource.ReviewActionMessage, DATA_CHANGED);
                                bindings.Update_ReviewApplyLabel(dataSource.ReviewApplyLabel, DATA_CHANGED);
                                bindings.Update_IsReviewActionApproved(dataSource.IsReviewActionApproved, DATA_CHANGED);
                                bindings.Update_ReviewDontApplyLabel(dataSource.ReviewDontApplyLabel, DATA_CHANGED);
                                bindings.Update_IsReviewActionRejected(dataSource.IsReviewActionRejected, DATA_CHANGED);
                                bindings.Update_ReviewDiffMessage(dataSource.ReviewDiffMessage, DATA_CHANGED);
                                bindings.Update_IsReviewApproved(dataSource.IsReviewApproved, DATA_CHANGED);
                                bindings.Update_IsReviewRejected(dataSource.IsReviewRejected, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each name maps to exactly one Update_ call with phase DATA_CHANGED,
                            // so that call passes its mask check.
                            switch (propName)
                            {
                                case "HasStatusBanner":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_HasStatusBanner(dataSource.HasStatusBanner, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StatusBannerSeverity":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_StatusBannerSeverity(dataSource.StatusBannerSeverity, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StatusBannerMessage":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_StatusBannerMessage(dataSource.StatusBannerMessage, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StatusBannerIconSource":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_StatusBannerIconSource(dataSource.StatusBannerIconSource, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ShowWallpaperExportBanner":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_ShowWallpaperExportBanner(dataSource.ShowWallpaperExportBanner, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "WallpaperExportNote":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_WallpaperExportNote(dataSource.WallpaperExportNote, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "HasReviewDiff":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_HasReviewDiff(dataSource.HasReviewDiff, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "HasReviewAction":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_HasReviewAction(dataSource.HasReviewAction, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ReviewActionMessage":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_ReviewActionMessage(dataSource.ReviewActionMessage, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ReviewApplyLabel":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_ReviewApplyLabel(dataSource.ReviewApplyLabel, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsReviewActionApproved":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsReviewActionApproved(dataSource.IsReviewActionApproved, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ReviewDontApplyLabel":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_ReviewDontApplyLabel(dataSource.ReviewDontApplyLabel, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsReviewActionRejected":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsReviewActionRejected(dataSource.IsReviewActionRejected, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ReviewDiffMessage":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_ReviewDiffMessage(dataSource.ReviewDiffMessage, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsReviewApproved":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsReviewApproved(dataSource.IsReviewApproved, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsReviewRejected":
                                {
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsReviewRejected(dataSource.IsReviewRejected, DATA_CHANGED);
                                    }
                                }
                                break;
                            // Names with no case, including ReviewActionGroupName and SettingId,
                            // change nothing.
                            default:
                                break;
                            }
                        }
                        // This runs after any recognized or unrecognized name, so element ids
                        // queued so far are processed before the event returns.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

            public void UpdateChildListeners_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj)
            {
                SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                if (bindings is not null)
                {
                    // The handler is detached from the previous root before the root is replaced,
                    // so switching roots leaves the old view model without this tracker's handler.
                    if (bindings.dataRoot != null)
                    {
                        bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                    }
                    // For a null obj, dataRoot is left as it was. Only a non-null object replaces
                    // it and receives the handler.
                    if (obj is not null)
                    {
                        bindings.dataRoot = obj;
                        obj.PropertyChanged += PropertyChanged_;
                    }
                }
            }
            public void RegisterTwoWayListener_79(
                global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject
            )
            {
                // The callback fires on every IsChecked change, whether it comes from the user or
                // from Update_IsReviewActionApproved. It resolves the bindings weakly and does
                // nothing once they have been collected.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                {
                    SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings is not null)
                    {
                        bindings.UpdateTwoWay_79_IsChecked();
                    }
                });
            }
            public void RegisterTwoWayListener_80(
                global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject
            )
            {
                // This is the same pattern as listener 79, feeding UpdateTwoWay_80_IsChecked.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                {
                    SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings is not null)
                    {
                        bindings.UpdateTwoWay_80_IsChecked();
                    }
                });
            }
            public void RegisterTwoWayListener_82(
                global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject
            )
            {
                // This is the same pattern, feeding the write-back of obj82 to IsReviewApproved.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                {
                    SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings is not null)
                    {
                        bindings.UpdateTwoWay_82_IsChecked();
                    }
                });
            }
            public void RegisterTwoWayListener_83(
                global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject
            )
            {
                // This is the same pattern, feeding the write-back of obj83 to IsReviewRejected.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                {
                    SettingTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings is not null)
                    {
                        bindings.UpdateTwoWay_83_IsChecked();
                    }
                });
            }
            }
        }

        /// <summary>
        /// SettingTemplates_obj85_Bindings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj85_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISettingTemplates_Bindings
        {
            /// <summary>
            /// This is the view model currently bound to the obj85 template, and it is the object
            /// the check box's two-way listener writes into.
            /// </summary>
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataRoot;

            private bool initialized = false;
            /// <summary>
            /// Both flag bits sit above any small phase number. 1&lt;&lt;31 is int.MinValue
            /// (-2147483648) and 1&lt;&lt;30 is 1073741824, so they can be combined with phase bits
            /// such as 1&lt;&lt;0 without clashing.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// This starts as null, so no local resource dictionary exists until one is assigned.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            private bool removedDataContextHandler;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj85;
            /// <summary>
            /// The check box is held by a strong reference, while the panel at obj85 is held only
            /// weakly.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.CheckBox obj86;
            private global::FluentIcons.WinUI.FluentIcon obj87;

            // Field for tracking the binding object
            private SettingTemplates_obj85_BindingsTracking bindingsTracking;

            /// <summary>
            /// SettingTemplates_obj85_Bindings Constructor.
            /// </summary>
            public SettingTemplates_obj85_Bindings()
            {
                // The tracker receives this object and keeps only a weak reference to it, so
                // creating it here does not tie the two lifetimes together.
                bindingsTracking = new SettingTemplates_obj85_BindingsTracking(this);
            }

            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // Ids 85 to 87 map to the panel, the check box and the icon. Connecting the check
                // box also registers its two-way IsChecked listener, so each connect of id 86 adds
                // another callback.
                switch(connectionId)
                {
                // StackPanel
                case 85: 
                    // The panel is wrapped in a weak reference, so the template root can be
                    // collected independently of these bindings.
                    obj85 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target))
                        ;
                    break;
                // CheckBox
                case 86: 
                    obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.CheckBox>(target)
                        ;
                    bindingsTracking.RegisterTwoWayListener_86(obj86);
                    break;
                // FluentIcon
                case 87: 
                    obj87 = global::WinRT.CastExtensions.As<global::FluentIcons.WinUI.FluentIcon>(target)
                        ;
                    break;
                // Unknown ids are ignored here, unlike UpdateUnloadedElement in the obj73
                // bindings, which throws for them.
                default:
                    break;
                }
            }

            /// <summary>
            /// GetBindingConnector
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No child element gets its own binding connector, so callers always receive null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// DataContextChangedHandler.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Update runs only when SetDataRoot reports true. Otherwise the controls keep
                // their previous values.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
        }
        }
    }

#pragma warning disable 1591

namespace Jaltanix.UI.Features.Common.Resources
{
    /// <summary>
    /// SettingTemplates
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Resources_SettingTemplatesWinRTTypeDetails))]
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// SettingTemplates_obj9_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj9_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector , SettingTemplates.ISettingTemplates_Bindings
        {
            /// <summary>
            /// Connect(Int32, Object)
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 9:
                    {
                        this.obj9 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    }
                    break;
                case 10:
                    {
                        this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        if (!UnloadedElementsToUpdate.Contains(11))
                        {
                            UnloadedElementsToUpdate.Enqueue(11);
                        }
                        if (!UnloadedElementsToUpdate.Contains(12))
                        {
                            UnloadedElementsToUpdate.Enqueue(12);
                        }
                        if (!UnloadedElementsToUpdate.Contains(13))
                        {
                            UnloadedElementsToUpdate.Enqueue(13);
                        }
                        if (!UnloadedElementsToUpdate.Contains(35))
                        {
                            UnloadedElementsToUpdate.Enqueue(35);
                        }
                        if (!UnloadedElementsToUpdate.Contains(36))
                        {
                            UnloadedElementsToUpdate.Enqueue(36);
                        }
                    }
                    break;
                case 11:
                    {
                        this.obj11 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsPanel>(target);
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_Matrix(this.obj11, this.obj11MatrixDeferredValue, null);
                        }
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_IsExpanded(this.obj11, this.obj11IsExpandedDeferredValue);
                        }
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_HeaderLabel(this.obj11, this.obj11HeaderLabelDeferredValue, null);
                        }
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_BarCornerRadius(this.obj11, this.obj11BarCornerRadiusDeferredValue);
                        }
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_ToggleCommand(this.obj11, this.obj11ToggleCommandDeferredValue, null);
                        }
                        if ((this.obj11) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_RegeditCommand(this.obj11, this.obj11RegeditCommandDeferredValue, null);
                        }
                    }
                    break;
                case 12:
                    {
                        this.obj12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((this.obj12) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj12, this.obj12ContentDeferredValue, null);
                        }
                    }
                    break;
                case 13:
                    {
                        this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        if ((this.obj13) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj13, this.obj13ItemsSourceDeferredValue, null);
                        }
                    }
                    break;
                case 34:
                    {
                        this.obj34 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.ClickableSettingsCard>(target);
                        this.obj34Invoked = (sender, e) =>
                        {
                            if(dataRoot != null)
                            {
                                dataRoot.ToggleExpander();
                            }
                        };
                        global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.ClickableSettingsCard>(target).Invoked += this.obj34Invoked;
                        if (!UnloadedElementsToUpdate.Contains(45))
                        {
                            UnloadedElementsToUpdate.Enqueue(45);
                        }
                    }
                    break;
                case 35:
                    {
                        this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    }
                    break;
                case 36:
                    {
                        this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((this.obj36) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj36, this.obj36ContentDeferredValue, null);
                        }
                    }
                    break;
                case 37:
                    {
                        this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        if ((this.obj37) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj37, this.obj37IsActiveDeferredValue);
                        }
                    }
                    break;
                case 38:
                    {
                        this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.IconSourceElement>(target);
                    }
                    break;
                case 39:
                    {
                        this.obj39 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges>(target);
                    }
                    break;
                case 40:
                    {
                        this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        if (!UnloadedElementsToUpdate.Contains(42))
                        {
                            UnloadedElementsToUpdate.Enqueue(42);
                        }
                    }
                    break;
                case 41:
                    {
                        this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    }
                    break;
                case 42:
                    {
                        this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    }
                    break;
                case 43:
                    {
                        this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        if ((this.obj43) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj43, this.obj43TextDeferredValue, null);
                        }
                    }
                    break;
                case 44:
                    {
                        this.obj44 = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem>(target);
                    }
                    break;
                case 45:
                    {
                        this.obj45 = global::WinRT.CastExtensions.As<global::FluentIcons.WinUI.FluentIcon>(target);
                        if ((this.obj45) != null)
                        {
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_FluentIcons_WinUI_FluentIcon_Icon(this.obj45, this.obj45IconDeferredValue);
                        }
                    }
                    break;
                }
            }

            /// <summary>
            /// GetBindingConnector(Int32, Object)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// DataContextChangedHandler(FrameworkElement, DataContextChangedEventArgs)
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                    Update();
            }

            /// <summary>
            /// ProcessBindings(ContainerContentChangingEventArgs)
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// ProcessBindings(Object, Int32, Int32, Int32&amp;)
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch (phase)
                {
                    case 0:
                        nextPhase = 1;
                        SetDataRoot(item);

                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            var rootElement = obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (rootElement != null)
                            {
                                rootElement.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;

                    case 1:
                        global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ResumeRendering(obj38);
                        global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ResumeRendering(obj39);
                        nextPhase = -1;
                        break;

                }

                Update_(WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel>(item), (1 << phase));
            }

            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();

                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SuspendRendering(obj38);
                global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SuspendRendering(obj39);
            }

            /// <summary>
            /// Initialize()
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Update()
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// StopTracking()
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject(Int32)
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                switch (connectionId)
                {
                case 11:
                    if ((this.obj11) != null)
                    {
                        this.obj11MatrixDeferredValue = this.obj11.Matrix;
                        this.obj11IsExpandedDeferredValue = this.obj11.IsExpanded;
                        this.obj11HeaderLabelDeferredValue = this.obj11.HeaderLabel;
                        this.obj11BarCornerRadiusDeferredValue = this.obj11.BarCornerRadius;
                        this.obj11ToggleCommandDeferredValue = this.obj11.ToggleCommand;
                        this.obj11RegeditCommandDeferredValue = this.obj11.RegeditCommand;
                        this.obj11 = null;
                    }
                    break;
                case 12:
                    if ((this.obj12) != null)
                    {
                        this.obj12ContentDeferredValue = this.obj12.Content;
                        this.obj12 = null;
                    }
                    break;
                case 13:
                    if ((this.obj13) != null)
                    {
                        this.obj13ItemsSourceDeferredValue = this.obj13.ItemsSource;
                        this.obj13 = null;
                    }
                    break;
                case 35:
                    if ((this.obj35) != null)
                    {
                        this.obj35 = null;
                    }
                    DisconnectUnloadedObject(37);
                    break;
                case 36:
                    if ((this.obj36) != null)
                    {
                        this.obj36ContentDeferredValue = this.obj36.Content;
                        this.obj36 = null;
                    }
                    break;
                case 37:
                    if ((this.obj37) != null)
                    {
                        this.obj37IsActiveDeferredValue = this.obj37.IsActive;
                        this.obj37 = null;
                    }
                    break;
                case 42:
                    if ((this.obj42) != null)
                    {
                        this.obj42 = null;
                    }
                    DisconnectUnloadedObject(43);
                    break;
                case 43:
                    if ((this.obj43) != null)
                    {
                        this.obj43TextDeferredValue = this.obj43.Text;
                        this.obj43 = null;
                    }
                    break;
                case 45:
                    if ((this.obj45) != null)
                    {
                        this.obj45IconDeferredValue = this.obj45.Icon;
                        this.obj45 = null;
                    }
                    break;
                default:
                    throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }

            private void UpdateUnloadedElement(int connectionId)
            {
                switch (connectionId)
                {
                case 11:
                    if (this.obj11LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("TechnicalDetails");
                    }
                    else
                    {
                        if ((this.obj11) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj11);
                        }
                        DisconnectUnloadedObject(11);
                    }
                    break;
                case 12:
                    if (this.obj12LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("CardBanners");
                    }
                    else
                    {
                        if ((this.obj12) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj12);
                        }
                        DisconnectUnloadedObject(12);
                    }
                    break;
                case 13:
                    if (this.obj13LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("ChildCards");
                    }
                    else
                    {
                        if ((this.obj13) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj13);
                        }
                        DisconnectUnloadedObject(13);
                    }
                    break;
                case 35:
                    if (this.obj35LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("ApplyingOverlay");
                    }
                    else
                    {
                        if ((this.obj35) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj35);
                        }
                        DisconnectUnloadedObject(35);
                    }
                    break;
                case 36:
                    if (this.obj36LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("IncludeBox");
                    }
                    else
                    {
                        if ((this.obj36) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj36);
                        }
                        DisconnectUnloadedObject(36);
                    }
                    break;
                case 42:
                    if (this.obj42LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("NewBadge");
                    }
                    else
                    {
                        if ((this.obj42) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj42);
                        }
                        DisconnectUnloadedObject(42);
                    }
                    break;
                case 45:
                    if (this.obj45LoadDeferredValue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("ExpanderChevron");
                    }
                    else
                    {
                        if ((this.obj45) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj45);
                        }
                        DisconnectUnloadedObject(45);
                    }
                    break;
                default:
                    throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }

            /// <summary>
            /// SetDataRoot(Object)
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// SetConverterLookupRoot(Microsoft.UI.Xaml.ResourceDictionary)
            /// </summary>
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }

            /// <summary>
            /// LookupConverter(String)
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            private bool TryGet_HasStatusBanner(out global::System.Boolean val)
            {
                global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj;
                if (TryGet_(out obj) && (obj) != null)
                {
                    val = obj.HasStatusBanner;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_(out global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_HasReviewBanners(out global::System.Boolean val)
            {
                global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj;
                if (TryGet_(out obj) && (obj) != null)
                {
                    val = obj.HasReviewBanners;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ShowWallpaperExportBanner(out global::System.Boolean val)
            {
                global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj;
                if (TryGet_(out obj) && (obj) != null)
                {
                    val = obj.ShowWallpaperExportBanner;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_IsExpanderExpanded(out global::System.Boolean val)
            {
                global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj;
                if (TryGet_(out obj) && (obj) != null)
                {
                    val = obj.IsExpanderExpanded;
                    return true;
                }
                val = default;
                return false;
            }

            private void Invoke_M_ShowsCardBanners_1634623530(int phase)
            {
                global::System.Boolean arg7;
                global::System.Boolean arg8;
                global::System.Boolean arg9;
                bool cacheArg7 = TryGet_HasStatusBanner(out arg7);
                if(!cacheArg7)
                {
                    return; // Early out. One of the arguments is null or did not check out.
                }
                bool cacheArg8 = TryGet_HasReviewBanners(out arg8);
                if(!cacheArg8)
                {
                    return; // Early out. One of the arguments is null or did not check out.
                }
                bool cacheArg9 = TryGet_ShowWallpaperExportBanner(out arg9);
                if(!cacheArg9)
                {
                    return; // Early out. One of the arguments is null or did not check out.
                }
                // Cache and update the deferred part.
                var _bvalue = dataRoot.ShowsCardBanners(arg7, arg8, arg9);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj12LoadDeferredValue = _bvalue;
                    if (_bvalue)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("CardBanners");
                    }
                    else
                    {
                        if ((this.obj12) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj12);
                        }
                        DisconnectUnloadedObject(12);
                    }
                }

            }

            private void Invoke_Jaltanix_UI_Features_Common_Helpers_ExpandChevron_M_For_398760906(int phase)
            {
                global::System.Boolean arg10;
                bool cacheArg10 = TryGet_IsExpanderExpanded(out arg10);
                if(!cacheArg10)
                {
                    return; // Early out. One of the arguments is null or did not check out.
                }
                // Cache and update the deferred part.
                var _bvalue = global::Jaltanix.UI.Features.Common.Helpers.ExpandChevron.For(arg10);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((this.obj45) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_FluentIcons_WinUI_FluentIcon_Icon(this.obj45, _bvalue);
                    }
                    else
                    {
                        obj45IconDeferredValue = _bvalue;
                    }
                }

            }

            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, SettingTemplates_obj9_Bindings.InvokeFunctionDelegate> cachedPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, SettingTemplates_obj9_Bindings.InvokeFunctionDelegate>();
                foreach(var kvp in cachedPendingFunctionBindings.Values)
                {
                    kvp(phase);
                }
                while(UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }

            private void Update_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if((obj) != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_EffectiveIsVisible(obj.EffectiveIsVisible, phase);
                        this.Update_ShowTechnicalDetailsBar(obj.ShowTechnicalDetailsBar, phase);
                        this.Update_TechnicalDetailMatrix(obj.TechnicalDetailMatrix, phase);
                        this.Update_IsTechnicalDetailsExpanded(obj.IsTechnicalDetailsExpanded, phase);
                        this.Update_TechnicalDetailsLabel(obj.TechnicalDetailsLabel, phase);
                        this.Update_TechnicalDetailsToggleCornerRadius(obj.TechnicalDetailsToggleCornerRadius, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_ToggleTechnicalDetailsCommand(obj.ToggleTechnicalDetailsCommand, phase);
                        this.Update_OpenRegeditCommand(obj.OpenRegeditCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_HasStatusBanner(obj.HasStatusBanner, phase);
                        this.Update_HasReviewBanners(obj.HasReviewBanners, phase);
                        this.Update_ShowWallpaperExportBanner(obj.ShowWallpaperExportBanner, phase);
                        this.Update_M_ShowsCardBanners_1634623530(phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_Children(obj.Children, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsExpanderExpanded(obj.IsExpanderExpanded, phase);
                        this.Update_HasVisibleChildren(obj.HasVisibleChildren, phase);
                        this.Update_DisabledReason(obj.DisabledReason, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_Name(obj.Name, phase);
                        this.Update_SettingId(obj.SettingId, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ParentCornerRadius(obj.ParentCornerRadius, phase);
                        this.Update_CardPadding(obj.CardPadding, phase);
                        this.Update_IsApplying(obj.IsApplying, phase);
                        this.Update_ShowIncludeCheckbox(obj.ShowIncludeCheckbox, phase);
                        this.Update_ShowNewBadge(obj.ShowNewBadge, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_NewBadgeText(obj.NewBadgeText, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_EffectiveIsEnabled(obj.EffectiveIsEnabled, phase);
                        this.Update_StatusBannerMessage(obj.StatusBannerMessage, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 1) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsIncluded(obj.IsIncluded, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 1) | NOT_PHASED)) != 0)
                    {
                        this.Update_Description(obj.Description, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 1) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_GroupPolicyLink(obj.GroupPolicyLink, phase);
                        this.Update_BadgeRow(obj.BadgeRow, phase);
                        this.Update_ShowInfoBadge(obj.ShowInfoBadge, phase);
                    }
                }

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if ((this.obj12) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj12, obj, null);
                    }
                    else
                    {
                        obj12ContentDeferredValue = obj;
                    }
                    if ((this.obj36) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj36, obj, null);
                    }
                    else
                    {
                        obj36ContentDeferredValue = obj;
                    }
                    global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingsCardItem_Setting(this.obj44, obj, null);
                }
                if ((phase & ((1 << 1) | NOT_PHASED)) != 0)
                {
                    global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconSourceElement_IconSource(this.obj38, (global::Microsoft.UI.Xaml.Controls.IconSource)this.LookupConverter("IconConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Controls.IconSource), null, null), null);
                }
                this.Update_Jaltanix_UI_Features_Common_Helpers_ExpandChevron_M_For_398760906(phase);
                CompleteUpdate(phase);
            }
            private void Update_EffectiveIsVisible(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_EffectiveIsVisible_Cast_EffectiveIsVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj10, obj);
                }
            }
            private void Update_ShowTechnicalDetailsBar(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.obj11LoadDeferredValue = obj;
                    if (obj)
                    {
                        (obj9.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("TechnicalDetails");
                    }
                    else
                    {
                        if ((this.obj11) != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj11);
                        }
                        DisconnectUnloadedObject(11);
                    }
                }
            }
            private void Update_TechnicalDetailMatrix(global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((this.obj11) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_Matrix(this.obj11, obj, null);
                    }
                    else
                    {
                        this.obj11MatrixDeferredValue = obj;
                    }
                }
            }
            private void Update_IsTechnicalDetailsExpanded(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((this.obj11) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_IsExpanded(this.obj11, obj);
                    }
                    else
                    {
                        this.obj11IsExpandedDeferredValue = obj;
                    }
                }
            }
            private void Update_TechnicalDetailsLabel(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((this.obj11) != null)
                    {
                        global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_HeaderLabel(this.obj11, obj, null);
                    }
                    else
                    {
                        this.obj11HeaderLabelDeferredValue = obj;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591

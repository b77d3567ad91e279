#pragma warning disable 1591

namespace Jaltanix.UI.Features.Common.Resources
{
    /// <summary>
    /// SettingTemplates.
    /// </summary>
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class SettingTemplates_obj15_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ISettingTemplates_Bindings
        {
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataRoot;
            private bool initialized = false;
            private global::System.WeakReference obj15;
            private global::Microsoft.UI.Xaml.Controls.CheckBox obj22;
            private global::CommunityToolkit.WinUI.Controls.SettingsCard obj25;
            // Value: (string) SettingId
            // Debug Info: Line 286|27
            private string obj25AutomationIdDeferredValue;
            // Value: (Microsoft.UI.Xaml.Controls.IconElement) ChildHeaderIcon
            // Debug Info: Line 287|27
            private global::Microsoft.UI.Xaml.Controls.IconElement obj25HeaderIconDeferredValue;
            // Value: (Microsoft.UI.Xaml.CornerRadius) ChildCornerRadius
            // Debug Info: Line 294|27
            private global::Microsoft.UI.Xaml.CornerRadius obj25CornerRadiusDeferredValue;
            // Value: (CommunityToolkit.WinUI.Controls.ContentAlignment) ChildContentAlignment
            // Debug Info: Line 295|27
            private global::CommunityToolkit.WinUI.Controls.ContentAlignment obj25ContentAlignmentDeferredValue;
            // Value: (Microsoft.UI.Xaml.HorizontalAlignment) ChildContentHorizontalAlignment
            // Debug Info: Line 296|27
            private global::Microsoft.UI.Xaml.HorizontalAlignment obj25HorizontalContentAlignmentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj26;
            private bool obj26LoadDeferredValue = false; // Value: (IsApplying)
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj27;
            private bool obj27LoadDeferredValue = false; // Value: (ShowIncludeCheckbox)
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj28;
            // Value: (bool) IsApplying
            // Debug Info: Line 309|9
            private bool obj28IsActiveDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges obj29;
            private bool obj29LoadDeferredValue = false; // Value: (ShowsChildDescription)
            // Value: (string) ChildDescriptionText
            // Debug Info: Line 313|19
            private string obj29DescriptionTextDeferredValue;
            // Value: (Jaltanix.UI.Features.Common.Helpers.DescriptionLinkSpec) GroupPolicyLink
            // Debug Info: Line 314|19
            private global::Jaltanix.UI.Features.Common.Helpers.DescriptionLinkSpec obj29LinkDeferredValue;
            // Value: (System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Models.BadgePillState>) BadgeRow
            // Debug Info: Line 315|19
            private global::System.Collections.Generic.IReadOnlyList<global::Jaltanix.Core.Features.Common.Models.BadgePillState> obj29BadgeRowDeferredValue;
            // Value: (bool) ShowInfoBadge
            // Debug Info: Line 316|19
            private bool obj29ShowBadgesDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj30;
            // Value: (string) ChildHeader
            // Debug Info: Line 328|17
            private string obj30TextDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj31;
            private bool obj31LoadDeferredValue = false; // Value: (ShowNewBadge)
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj32;
            // Value: (string) NewBadgeText
            // Debug Info: Line 330|17
            private string obj32TextDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem obj33;
            // Value: (string) StatusBannerMessage
            // Debug Info: Line 382|15
            private string obj33HelpTextDeferredValue;
            private void Update_SettingId(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj25 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId((global::Microsoft.UI.Xaml.DependencyObject)obj25, obj, null);
                    }
                    else
                    {
                        obj25AutomationIdDeferredValue = obj;
                    }
                }
            }
            private void Update_ChildHeaderIcon(global::Microsoft.UI.Xaml.Controls.IconElement obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj25 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_HeaderIcon(obj25, obj, null);
                    }
                    else
                    {
                        obj25HeaderIconDeferredValue = obj;
                    }
                }
            }
            private void Update_ChildCornerRadius(global::Microsoft.UI.Xaml.CornerRadius obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj25 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_CornerRadius(obj25, obj);
                    }
                    else
                    {
                        obj25CornerRadiusDeferredValue = obj;
                    }
                }
            }
            private void Update_ChildContentAlignment(global::CommunityToolkit.WinUI.Controls.ContentAlignment obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj25 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_ContentAlignment(obj25, obj);
                    }
                    else
                    {
                        obj25ContentAlignmentDeferredValue = obj;
                    }
                }
            }
            private void Update_ChildContentHorizontalAlignment(global::Microsoft.UI.Xaml.HorizontalAlignment obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj25 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_HorizontalContentAlignment(obj25, obj);
                    }
                    else
                    {
                        obj25HorizontalContentAlignmentDeferredValue = obj;
                    }
                }
            }
            // IsApplying
            private void Update_IsApplying(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj26LoadDeferredValue = obj;
                    if (obj)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel)).FindName("ChildApplyingOverlay");
                    }
                    else
                    {
                        if (obj26 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj26);
                        }
                        DisconnectUnloadedObject(26);
                    }
                    if (obj28 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj28, obj);
                    }
                    else
                    {
                        obj28IsActiveDeferredValue = obj;
                    }
                }
            }
            private void Update_ShowIncludeCheckbox(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj27LoadDeferredValue = obj;
                    if (obj)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel)).FindName("ChildIncludeBox");
                    }
                    else
                    {
                        if (obj27 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj27);
                        }
                        DisconnectUnloadedObject(27);
                    }
                }
            }
            private void Update_ShowsChildDescription(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    obj29LoadDeferredValue = obj;
                    if (obj)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel)).FindName("ChildDescription");
                    }
                    else
                    {
                        if (obj29 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj29);
                        }
                        DisconnectUnloadedObject(29);
                    }
                }
            }
            private void Update_ChildDescriptionText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj29 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_DescriptionText(obj29, obj, null);
                    }
                    else
                    {
                        obj29DescriptionTextDeferredValue = obj;
                    }
                }
            }
            private void Update_GroupPolicyLink(global::Jaltanix.UI.Features.Common.Helpers.DescriptionLinkSpec obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj29 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_Link(obj29, obj, null);
                    }
                    else
                    {
                        obj29LinkDeferredValue = obj;
                    }
                }
            }
            private void Update_BadgeRow(global::System.Collections.Generic.IReadOnlyList<global::Jaltanix.Core.Features.Common.Models.BadgePillState> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj29 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_BadgeRow(obj29, obj, null);
                    }
                    else
                    {
                        obj29BadgeRowDeferredValue = obj;
                    }
                }
            }
            private void Update_ShowInfoBadge(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj29 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_ShowBadges(obj29, obj);
                    }
                    else
                    {
                        obj29ShowBadgesDeferredValue = obj;
                    }
                }
            }
            private void Update_ChildHeader(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj30 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj30, obj, null);
                    }
                    else
                    {
                        obj30TextDeferredValue = obj;
                    }
                }
            }
            private void Update_ShowNewBadge(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj31LoadDeferredValue = obj;
                    if (obj)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)(obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel)).FindName("ChildNewBadge");
                    }
                    else
                    {
                        if (obj31 is not null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj31);
                        }
                        DisconnectUnloadedObject(31);
                    }
                }
            }
            private void Update_NewBadgeText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj32 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj32, obj, null);
                    }
                    else
                    {
                        obj32TextDeferredValue = obj;
                    }
                }
            }
            // StatusBannerMessage
            private void Update_StatusBannerMessage(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj33 is not null)
                    {
                        SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_HelpText(obj33, obj, null);
                    }
                    else
                    {
                        obj33HelpTextDeferredValue = obj;
                    }
                }
            }
            private void UpdateTwoWay_22_IsChecked()
            {
                if (initialized && dataRoot is not null)
                {
                    dataRoot.SavePasswords = obj22.IsChecked.Value; // 'IsChecked' property value
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class SettingTemplates_obj15_BindingsTracking
            {
                private global::System.WeakReference<SettingTemplates_obj15_Bindings> weakRefToBindingObj;
                public SettingTemplates_obj15_BindingsTracking(SettingTemplates_obj15_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SettingTemplates.SettingTemplates_obj15_Bindings>(obj);
                }
                public SettingTemplates_obj15_Bindings TryGetBindingObject()
                {
                    SettingTemplates_obj15_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingTemplates_obj15_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        string propName = e.PropertyName;
                        global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel sourceObj = sender as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sourceObj != null)
                            {
                                bindingObject.Update_EffectiveIsVisible(sourceObj.EffectiveIsVisible, DATA_CHANGED);
                                bindingObject.Update_IsIncluded(sourceObj.IsIncluded, DATA_CHANGED);
                                bindingObject.Update_BrowseRowCornerRadius(sourceObj.BrowseRowCornerRadius, DATA_CHANGED);
                                bindingObject.Update_ChildMinHeight(sourceObj.ChildMinHeight, DATA_CHANGED);
                                bindingObject.Update_ChildCardPadding(sourceObj.ChildCardPadding, DATA_CHANGED);
                                bindingObject.Update_HasRows(sourceObj.HasRows, DATA_CHANGED);
                                bindingObject.Update_EffectiveIsEnabled(sourceObj.EffectiveIsEnabled, DATA_CHANGED);
                                bindingObject.Update_ShowTechnicalDetailsBar(sourceObj.ShowTechnicalDetailsBar, DATA_CHANGED);
                                bindingObject.Update_TechnicalDetailMatrix(sourceObj.TechnicalDetailMatrix, DATA_CHANGED);
                                bindingObject.Update_IsTechnicalDetailsExpanded(sourceObj.IsTechnicalDetailsExpanded, DATA_CHANGED);
                                bindingObject.Update_TechnicalDetailsLabel(sourceObj.TechnicalDetailsLabel, DATA_CHANGED);
                                bindingObject.Update_TechnicalDetailsToggleCornerRadius(sourceObj.TechnicalDetailsToggleCornerRadius, DATA_CHANGED);
                                bindingObject.Update_HasStatusBanner(sourceObj.HasStatusBanner, DATA_CHANGED);
                                bindingObject.Update_HasReviewBanners(sourceObj.HasReviewBanners, DATA_CHANGED);
                                bindingObject.Update_ShowWallpaperExportBanner(sourceObj.ShowWallpaperExportBanner, DATA_CHANGED);
                                bindingObject.Update_M_ShowsCardBanners_1634623530(DATA_CHANGED);
                                bindingObject.Update_ShowPasswordBanner(sourceObj.ShowPasswordBanner, DATA_CHANGED);
                                bindingObject.Update_SavePasswordsNote(sourceObj.SavePasswordsNote, DATA_CHANGED);
                                bindingObject.Update_SavePasswordsLabel(sourceObj.SavePasswordsLabel, DATA_CHANGED);
                                bindingObject.Update_SavePasswords(sourceObj.SavePasswords, DATA_CHANGED);
                                bindingObject.Update_DisabledReason(sourceObj.DisabledReason, DATA_CHANGED);
                                bindingObject.Update_ChildHeaderIcon(sourceObj.ChildHeaderIcon, DATA_CHANGED);
                                bindingObject.Update_ChildCornerRadius(sourceObj.ChildCornerRadius, DATA_CHANGED);
                                bindingObject.Update_ChildContentAlignment(sourceObj.ChildContentAlignment, DATA_CHANGED);
                                bindingObject.Update_ChildContentHorizontalAlignment(sourceObj.ChildContentHorizontalAlignment, DATA_CHANGED);
                                bindingObject.Update_IsApplying(sourceObj.IsApplying, DATA_CHANGED);
                                bindingObject.Update_ShowIncludeCheckbox(sourceObj.ShowIncludeCheckbox, DATA_CHANGED);
                                bindingObject.Update_ChildDescriptionText(sourceObj.ChildDescriptionText, DATA_CHANGED);
                                bindingObject.Update_GroupPolicyLink(sourceObj.GroupPolicyLink, DATA_CHANGED);
                                bindingObject.Update_BadgeRow(sourceObj.BadgeRow, DATA_CHANGED);
                                bindingObject.Update_ShowInfoBadge(sourceObj.ShowInfoBadge, DATA_CHANGED);
                                bindingObject.Update_ShowNewBadge(sourceObj.ShowNewBadge, DATA_CHANGED);
                                bindingObject.Update_StatusBannerMessage(sourceObj.StatusBannerMessage, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "EffectiveIsVisible":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_EffectiveIsVisible(sourceObj.EffectiveIsVisible, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsIncluded":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_IsIncluded(sourceObj.IsIncluded, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "BrowseRowCornerRadius":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_BrowseRowCornerRadius(sourceObj.BrowseRowCornerRadius, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildMinHeight":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildMinHeight(sourceObj.ChildMinHeight, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildCardPadding":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildCardPadding(sourceObj.ChildCardPadding, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "HasRows":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_HasRows(sourceObj.HasRows, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "EffectiveIsEnabled":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_EffectiveIsEnabled(sourceObj.EffectiveIsEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowTechnicalDetailsBar":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowTechnicalDetailsBar(sourceObj.ShowTechnicalDetailsBar, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "TechnicalDetailMatrix":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_TechnicalDetailMatrix(sourceObj.TechnicalDetailMatrix, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsTechnicalDetailsExpanded":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_IsTechnicalDetailsExpanded(sourceObj.IsTechnicalDetailsExpanded, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "TechnicalDetailsLabel":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_TechnicalDetailsLabel(sourceObj.TechnicalDetailsLabel, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "TechnicalDetailsToggleCornerRadius":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_TechnicalDetailsToggleCornerRadius(sourceObj.TechnicalDetailsToggleCornerRadius, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "HasStatusBanner":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_HasStatusBanner(sourceObj.HasStatusBanner, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "HasReviewBanners":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_HasReviewBanners(sourceObj.HasReviewBanners, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowWallpaperExportBanner":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowWallpaperExportBanner(sourceObj.ShowWallpaperExportBanner, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowPasswordBanner":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowPasswordBanner(sourceObj.ShowPasswordBanner, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SavePasswordsNote":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_SavePasswordsNote(sourceObj.SavePasswordsNote, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SavePasswordsLabel":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_SavePasswordsLabel(sourceObj.SavePasswordsLabel, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SavePasswords":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_SavePasswords(sourceObj.SavePasswords, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "DisabledReason":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_DisabledReason(sourceObj.DisabledReason, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildHeaderIcon":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildHeaderIcon(sourceObj.ChildHeaderIcon, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildCornerRadius":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildCornerRadius(sourceObj.ChildCornerRadius, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildContentAlignment":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildContentAlignment(sourceObj.ChildContentAlignment, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildContentHorizontalAlignment":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildContentHorizontalAlignment(sourceObj.ChildContentHorizontalAlignment, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsApplying":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_IsApplying(sourceObj.IsApplying, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowIncludeCheckbox":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowIncludeCheckbox(sourceObj.ShowIncludeCheckbox, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ChildDescriptionText":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ChildDescriptionText(sourceObj.ChildDescriptionText, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "GroupPolicyLink":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_GroupPolicyLink(sourceObj.GroupPolicyLink, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "BadgeRow":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_BadgeRow(sourceObj.BadgeRow, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowInfoBadge":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowInfoBadge(sourceObj.ShowInfoBadge, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowNewBadge":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_ShowNewBadge(sourceObj.ShowNewBadge, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "StatusBannerMessage":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_StatusBannerMessage(sourceObj.StatusBannerMessage, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ShowsCardBanners":
                                    {
                                        if (sourceObj != null)
                                        {
                                            bindingObject.Update_M_ShowsCardBanners_1634623530(DATA_CHANGED);
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        bindingObject.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel obj)
                {
                    SettingTemplates_obj15_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        if (bindingObject.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObject.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObject.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void RegisterTwoWayListener_22(global::Microsoft.UI.Xaml.Controls.CheckBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(
                        global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
                        (sender, prop) =>
                        {
                            SettingTemplates_obj15_Bindings bindingObject = TryGetBindingObject();
                            if (bindingObject != null)
                            {
                                bindingObject.UpdateTwoWay_22_IsChecked();
                            }
                        }
                    );
                }
            }
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj9_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ISettingTemplates_Bindings
        {
            private global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private global::System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new global::System.Collections.Generic.Queue<int>();
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            private bool removedDataContextHandler = false;
            private global::System.WeakReference obj9;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj10;
            private global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsPanel obj11;
            private bool obj11LoadDeferredValue = false; // Value: (ShowTechnicalDetailsBar)
            // Value: (global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix) TechnicalDetailMatrix
            // Debug Info: Line 244|36
            private global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix obj11MatrixDeferredValue;
            // Value: (bool) IsTechnicalDetailsExpanded
            // Debug Info: Line 245|43
            private bool obj11IsExpandedDeferredValue;
            // Value: (string) TechnicalDetailsLabel
            // Debug Info: Line 246|40
            private string obj11HeaderLabelDeferredValue;
            // Value: (Microsoft.UI.Xaml.CornerRadius) TechnicalDetailsToggleCornerRadius
            // Debug Info: Line 247|36
            private global::Microsoft.UI.Xaml.CornerRadius obj11BarCornerRadiusDeferredValue;
            // Value: (System.Windows.Input.ICommand) TechnicalDetailsToggleCommand
            // Debug Info: Line 248|35
            private global::System.Windows.Input.ICommand obj11ToggleCommandDeferredValue;
            // Value: (System.Windows.Input.ICommand) OpenRegEditCommand
            // Debug Info: Line 249|30
            private global::System.Windows.Input.ICommand obj11RegeditCommandDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj12;
            private bool obj12LoadDeferredValue = false; // Value: (HasStatusBanner)
            // Value: (object) StatusBanner
            // Debug Info: Line 257|31
            private object obj12ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj13;
            // Value: (object) ReviewBannerCards
            // Debug Info: Line 259|35
            private object obj13ItemsSourceDeferredValue;
            private bool obj13LoadDeferredValue = false; // Value: (HasReviewBanners)
            private global::Jaltanix.UI.Features.Common.Controls.ClickableSettingsCard obj34;
            // Value: (Microsoft.UI.Xaml.RoutedEventHandler) match_any(ShowsCardBanners, value:False && (ShowRow_OnInvoked obj:CardRow), value:True && (TwoWay_13_IsExpanded_action mode:ViewToSource source:this  obj:TechnicalDetailsToggle property:IsExpanded, TechnicalDetails_Invoke obj:TechnicalDetailsToggle))
            // Debug Info: Line 261|29
            private global::Microsoft.UI.Xaml.RoutedEventHandler obj34Invoked;
            private global::Microsoft.UI.Xaml.Controls.Border obj35;
            private bool obj35LoadDeferredValue = false; // Value: (ShowWallpaperExportBanner)
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj36;
            // Value: (object) WallpaperExportBanner
            // Debug Info: Line 268|25
            private object obj36ContentDeferredValue;
            private bool obj36LoadDeferredValue = false; // Value: (HasStatusBanner)
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj37;
            // Value: (bool) IsApplying
            // Debug Info: Line 274|9
            private bool obj37IsActiveDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.IconSourceElement obj38;
            private global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges obj39;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj40;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;
            private global::Microsoft.UI.Xaml.Controls.Border obj42;
            private bool obj42LoadDeferredValue = false; // Value: (ShowNewBadge)
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;
            // Value: (string) NewBadgeText
            // Debug Info: Line 285|13
            private string obj43TextDeferredValue;
            private global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem obj44;
            private global::FluentIcons.WinUI.FluentIcon obj45;
            private bool obj45LoadDeferredValue = false; // Value: (HasHeaderIcon)
            // Value: (global::FluentIcons.Common.Icon) HeaderIcon
            // Debug Info: Line 311|23
            private global::FluentIcons.Common.Icon obj45IconDeferredValue;
            private SettingTemplates_obj9_BindingsTracking bindingsTracking;
            public SettingTemplates_obj9_Bindings()
            {
                bindingsTracking = new SettingTemplates_obj9_BindingsTracking(this);
            }
        }
    }
}

#pragma warning restore 1591

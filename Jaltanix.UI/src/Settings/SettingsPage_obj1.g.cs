#pragma warning disable 1591

namespace Jaltanix.UI.Features.Settings
{
    /// <summary>
    /// SettingsPage.
    /// </summary>
    public sealed partial class SettingsPage : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_UpdateBanner_UpdateBanner_obj1_BindingsWinRTTypeDetails))]
        private partial class SettingsPage_obj1_Bindings: 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Jaltanix.UI.Features.Settings.SettingsPage.ISettingsPage_Bindings
        {
            /// <summary>
            /// Class containing all compiled bindings information which isn't required in release mode.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class SettingsPage_obj1_BindingsTracking
            {
                global::Jaltanix.UI.Features.Settings.ViewModels.SettingsViewModel cache_ViewModel;
                global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption cache_ViewModel_SelectedJaltanixUpdateActionOption;
                global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption cache_ViewModel_SelectedUpdateActionOption;
                global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption cache_ViewModel_SelectedUpdateCheckOption;
                global::System.Collections.ObjectModel.ObservableCollection<global::Jaltanix.UI.Features.Settings.ViewModels.ThemeOption> cache_ViewModel_Themes;
                global::Jaltanix.UI.Features.Settings.ViewModels.ThemeOption cache_ViewModel_SelectedThemeOption;

                public void PropertyChanged_ViewModel(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Jaltanix.UI.Features.Settings.ViewModels.SettingsViewModel obj = sender as Jaltanix.UI.Features.Settings.ViewModels.SettingsViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if(obj != null)
                            {
                                bindings.Update_ViewModel_PageTitle(obj.PageTitle, DATA_CHANGED); 
                                bindings.Update_ViewModel_PageDescription(obj.PageDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_GeneralLabel(obj.GeneralLabel, DATA_CHANGED); 
                                bindings.Update_ViewModel_LanguageHeader(obj.LanguageHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_LanguageDescription(obj.LanguageDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_ThemeHeader(obj.ThemeHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_ThemeDescription(obj.ThemeDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_SystemProtectionLabel(obj.SystemProtectionLabel, DATA_CHANGED); 
                                bindings.Update_ViewModel_SystemProtectionHeader(obj.SystemProtectionHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_SystemProtectionDescription(obj.SystemProtectionDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_BackgroundLabel(obj.BackgroundLabel, DATA_CHANGED); 
                                bindings.Update_ViewModel_TrayHeader(obj.TrayHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_TrayDescription(obj.TrayDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_UpdateCheckHeader(obj.UpdateCheckHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_UpdateCheckDescription(obj.UpdateCheckDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_UpdateActionHeader(obj.UpdateActionHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_UpdateActionDescription(obj.UpdateActionDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_JaltanixUpdateActionHeader(obj.JaltanixUpdateActionHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_JaltanixUpdateActionDescription(obj.JaltanixUpdateActionDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_ConfigsProfilesLabel(obj.ConfigsProfilesLabel, DATA_CHANGED); 
                                bindings.Update_ViewModel_ConfigFileHeader(obj.ConfigFileHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_ConfigFileDescription(obj.ConfigFileDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_ProfilesHeader(obj.ProfilesHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_ProfilesDescription(obj.ProfilesDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_ReapplyHeader(obj.ReapplyHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_ReapplyDescription(obj.ReapplyDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_ReapplyAtSignIn(obj.ReapplyAtSignIn, DATA_CHANGED); 
                                bindings.Update_ViewModel_ReapplyWarning(obj.ReapplyWarning, DATA_CHANGED); 
                                bindings.Update_ViewModel_SaveProfileHeader(obj.SaveProfileHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_SaveProfileDescription(obj.SaveProfileDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_BackgroundTasksLabel(obj.BackgroundTasksLabel, DATA_CHANGED); 
                                bindings.Update_ViewModel_KeepRemovedHeader(obj.KeepRemovedHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_KeepRemovedDescription(obj.KeepRemovedDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_KeepRemovedEnabled(obj.KeepRemovedEnabled, DATA_CHANGED); 
                                bindings.Update_ViewModel_NewProfileName(obj.NewProfileName, DATA_CHANGED); 
                                bindings.Update_ViewModel_ProfileNamePlaceholder(obj.ProfileNamePlaceholder, DATA_CHANGED); 
                                bindings.Update_ViewModel_SaveProfileButtonText(obj.SaveProfileButtonText, DATA_CHANGED); 
                                bindings.Update_ViewModel_AddProfileFromFileButtonText(obj.AddProfileFromFileButtonText, DATA_CHANGED); 
                                bindings.Update_ViewModel_CanReapplyAtSignIn(obj.CanReapplyAtSignIn, DATA_CHANGED); 
                                bindings.Update_ViewModel_IsProfileBusy(obj.IsProfileBusy, DATA_CHANGED); 
                                bindings.Update_ViewModel_ImportButtonText(obj.ImportButtonText, DATA_CHANGED); 
                                bindings.Update_ViewModel_ExportButtonText(obj.ExportButtonText, DATA_CHANGED); 
                                bindings.Update_ViewModel_SelectedJaltanixUpdateActionOption(obj.SelectedJaltanixUpdateActionOption, DATA_CHANGED); 
                                bindings.Update_ViewModel_SelectedUpdateActionOption(obj.SelectedUpdateActionOption, DATA_CHANGED); 
                                bindings.Update_ViewModel_SelectedUpdateCheckOption(obj.SelectedUpdateCheckOption, DATA_CHANGED); 
                                bindings.Update_ViewModel_CloseToTrayHeader(obj.CloseToTrayHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_CloseToTrayDescription(obj.CloseToTrayDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_MinimizeToTrayHeader(obj.MinimizeToTrayHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_MinimizeToTrayDescription(obj.MinimizeToTrayDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_StartInTrayHeader(obj.StartInTrayHeader, DATA_CHANGED); 
                                bindings.Update_ViewModel_StartInTrayDescription(obj.StartInTrayDescription, DATA_CHANGED); 
                                bindings.Update_ViewModel_StartInTrayAtSignIn(obj.StartInTrayAtSignIn, DATA_CHANGED); 
                                bindings.Update_ViewModel_CanStartInTrayAtSignIn(obj.CanStartInTrayAtSignIn, DATA_CHANGED); 
                                bindings.Update_ViewModel_MinimizeToTray(obj.MinimizeToTray, DATA_CHANGED); 
                                bindings.Update_ViewModel_CloseToTray(obj.CloseToTray, DATA_CHANGED); 
                                bindings.Update_ViewModel_IsCreatingRestorePoint(obj.IsCreatingRestorePoint, DATA_CHANGED); 
                                bindings.Update_ViewModel_CreateRestorePointButtonText(obj.CreateRestorePointButtonText, DATA_CHANGED); 
                                bindings.Update_ViewModel_Themes(obj.Themes, DATA_CHANGED); 
                                bindings.Update_ViewModel_SelectedThemeOption(obj.SelectedThemeOption, DATA_CHANGED); 
                                bindings.Update_ViewModel_Languages(obj.Languages, DATA_CHANGED); 
                                bindings.Update_ViewModel_SelectedLanguage(obj.SelectedLanguage, DATA_CHANGED); 
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "PageTitle":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_PageTitle(obj.PageTitle, DATA_CHANGED); 
                                    }
                                    break;

                                case "PageDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_PageDescription(obj.PageDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "GeneralLabel":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_GeneralLabel(obj.GeneralLabel, DATA_CHANGED); 
                                    }
                                    break;

                                case "LanguageHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_LanguageHeader(obj.LanguageHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "LanguageDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_LanguageDescription(obj.LanguageDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "ThemeHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ThemeHeader(obj.ThemeHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "ThemeDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ThemeDescription(obj.ThemeDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "SystemProtectionLabel":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SystemProtectionLabel(obj.SystemProtectionLabel, DATA_CHANGED); 
                                    }
                                    break;

                                case "SystemProtectionHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SystemProtectionHeader(obj.SystemProtectionHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "SystemProtectionDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SystemProtectionDescription(obj.SystemProtectionDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "BackgroundLabel":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_BackgroundLabel(obj.BackgroundLabel, DATA_CHANGED); 
                                    }
                                    break;

                                case "TrayHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_TrayHeader(obj.TrayHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "TrayDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_TrayDescription(obj.TrayDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "UpdateCheckHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_UpdateCheckHeader(obj.UpdateCheckHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "UpdateCheckDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_UpdateCheckDescription(obj.UpdateCheckDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "UpdateActionHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_UpdateActionHeader(obj.UpdateActionHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "UpdateActionDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_UpdateActionDescription(obj.UpdateActionDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "JaltanixUpdateActionHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_JaltanixUpdateActionHeader(obj.JaltanixUpdateActionHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "JaltanixUpdateActionDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_JaltanixUpdateActionDescription(obj.JaltanixUpdateActionDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "ConfigsProfilesLabel":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ConfigsProfilesLabel(obj.ConfigsProfilesLabel, DATA_CHANGED); 
                                    }
                                    break;

                                case "ConfigFileHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ConfigFileHeader(obj.ConfigFileHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "ConfigFileDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ConfigFileDescription(obj.ConfigFileDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "ProfilesHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ProfilesHeader(obj.ProfilesHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "ProfilesDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ProfilesDescription(obj.ProfilesDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "ReapplyHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ReapplyHeader(obj.ReapplyHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "ReapplyDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ReapplyDescription(obj.ReapplyDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "ReapplyAtSignIn":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ReapplyAtSignIn(obj.ReapplyAtSignIn, DATA_CHANGED); 
                                    }
                                    break;

                                case "ReapplyWarning":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ReapplyWarning(obj.ReapplyWarning, DATA_CHANGED); 
                                    }
                                    break;

                                case "SaveProfileHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SaveProfileHeader(obj.SaveProfileHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "SaveProfileDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SaveProfileDescription(obj.SaveProfileDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "BackgroundTasksLabel":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_BackgroundTasksLabel(obj.BackgroundTasksLabel, DATA_CHANGED); 
                                    }
                                    break;

                                case "KeepRemovedHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_KeepRemovedHeader(obj.KeepRemovedHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "KeepRemovedDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_KeepRemovedDescription(obj.KeepRemovedDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "KeepRemovedEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_KeepRemovedEnabled(obj.KeepRemovedEnabled, DATA_CHANGED); 
                                    }
                                    break;

                                case "NewProfileName":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NewProfileName(obj.NewProfileName, DATA_CHANGED); 
                                    }
                                    break;

                                case "ProfileNamePlaceholder":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ProfileNamePlaceholder(obj.ProfileNamePlaceholder, DATA_CHANGED); 
                                    }
                                    break;

                                case "SaveProfileButtonText":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SaveProfileButtonText(obj.SaveProfileButtonText, DATA_CHANGED); 
                                    }
                                    break;

                                case "AddProfileFromFileButtonText":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_AddProfileFromFileButtonText(obj.AddProfileFromFileButtonText, DATA_CHANGED); 
                                    }
                                    break;

                                case "CanReapplyAtSignIn":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CanReapplyAtSignIn(obj.CanReapplyAtSignIn, DATA_CHANGED); 
                                    }
                                    break;

                                case "IsProfileBusy":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_IsProfileBusy(obj.IsProfileBusy, DATA_CHANGED); 
                                    }
                                    break;

                                case "ImportButtonText":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ImportButtonText(obj.ImportButtonText, DATA_CHANGED); 
                                    }
                                    break;

                                case "ExportButtonText":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ExportButtonText(obj.ExportButtonText, DATA_CHANGED); 
                                    }
                                    break;

                                case "SelectedJaltanixUpdateActionOption":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedJaltanixUpdateActionOption(obj.SelectedJaltanixUpdateActionOption, DATA_CHANGED); 
                                    }
                                    break;

                                case "SelectedUpdateActionOption":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedUpdateActionOption(obj.SelectedUpdateActionOption, DATA_CHANGED); 
                                    }
                                    break;

                                case "SelectedUpdateCheckOption":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedUpdateCheckOption(obj.SelectedUpdateCheckOption, DATA_CHANGED); 
                                    }
                                    break;

                                case "CloseToTrayHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CloseToTrayHeader(obj.CloseToTrayHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "CloseToTrayDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CloseToTrayDescription(obj.CloseToTrayDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "MinimizeToTrayHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_MinimizeToTrayHeader(obj.MinimizeToTrayHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "MinimizeToTrayDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_MinimizeToTrayDescription(obj.MinimizeToTrayDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "StartInTrayHeader":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_StartInTrayHeader(obj.StartInTrayHeader, DATA_CHANGED); 
                                    }
                                    break;

                                case "StartInTrayDescription":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_StartInTrayDescription(obj.StartInTrayDescription, DATA_CHANGED); 
                                    }
                                    break;

                                case "StartInTrayAtSignIn":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_StartInTrayAtSignIn(obj.StartInTrayAtSignIn, DATA_CHANGED); 
                                    }
                                    break;

                                case "CanStartInTrayAtSignIn":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CanStartInTrayAtSignIn(obj.CanStartInTrayAtSignIn, DATA_CHANGED); 
                                    }
                                    break;

                                case "MinimizeToTray":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_MinimizeToTray(obj.MinimizeToTray, DATA_CHANGED); 
                                    }
                                    break;

                                case "CloseToTray":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CloseToTray(obj.CloseToTray, DATA_CHANGED); 
                                    }
                                    break;

                                case "IsCreatingRestorePoint":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_IsCreatingRestorePoint(obj.IsCreatingRestorePoint, DATA_CHANGED); 
                                    }
                                    break;

                                case "CreateRestorePointButtonText":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CreateRestorePointButtonText(obj.CreateRestorePointButtonText, DATA_CHANGED); 
                                    }
                                    break;

                                case "Themes":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Themes(obj.Themes, DATA_CHANGED); 
                                    }
                                    break;

                                case "SelectedThemeOption":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedThemeOption(obj.SelectedThemeOption, DATA_CHANGED); 
                                    }
                                    break;

                                case "Languages":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Languages(obj.Languages, DATA_CHANGED); 
                                    }
                                    break;

                                case "SelectedLanguage":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedLanguage(obj.SelectedLanguage, DATA_CHANGED); 
                                    }
                                    break;

                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel(global::Jaltanix.UI.Features.Settings.ViewModels.SettingsViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            cache_ViewModel.PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SelectedJaltanixUpdateActionOption(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_SelectedJaltanixUpdateActionOption(global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption obj)
                {
                    if (obj != cache_ViewModel_SelectedJaltanixUpdateActionOption)
                    {
                        if (cache_ViewModel_SelectedJaltanixUpdateActionOption != null)
                        {
                            cache_ViewModel_SelectedJaltanixUpdateActionOption.PropertyChanged -= PropertyChanged_ViewModel_SelectedJaltanixUpdateActionOption;
                            cache_ViewModel_SelectedJaltanixUpdateActionOption = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedJaltanixUpdateActionOption = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SelectedJaltanixUpdateActionOption;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SelectedUpdateActionOption(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_SelectedUpdateActionOption(global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption obj)
                {
                    if (obj != cache_ViewModel_SelectedUpdateActionOption)
                    {
                        if (cache_ViewModel_SelectedUpdateActionOption != null)
                        {
                            cache_ViewModel_SelectedUpdateActionOption.PropertyChanged -= PropertyChanged_ViewModel_SelectedUpdateActionOption;
                            cache_ViewModel_SelectedUpdateActionOption = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedUpdateActionOption = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SelectedUpdateActionOption;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SelectedUpdateCheckOption(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_SelectedUpdateCheckOption(global::Jaltanix.Core.Features.Common.Interfaces.ComboBoxDisplayOption obj)
                {
                    if (obj != cache_ViewModel_SelectedUpdateCheckOption)
                    {
                        if (cache_ViewModel_SelectedUpdateCheckOption != null)
                        {
                            cache_ViewModel_SelectedUpdateCheckOption.PropertyChanged -= PropertyChanged_ViewModel_SelectedUpdateCheckOption;
                            cache_ViewModel_SelectedUpdateCheckOption = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedUpdateCheckOption = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SelectedUpdateCheckOption;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_Themes(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void CollectionChanged_ViewModel_Themes(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_Themes(global::System.Collections.ObjectModel.ObservableCollection<global::Jaltanix.UI.Features.Settings.ViewModels.ThemeOption> obj)
                {
                    if (obj != cache_ViewModel_Themes)
                    {
                        if (cache_ViewModel_Themes != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Themes).PropertyChanged -= PropertyChanged_ViewModel_Themes;
                            cache_ViewModel_Themes.CollectionChanged -= CollectionChanged_ViewModel_Themes;
                            cache_ViewModel_Themes = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Themes = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Themes;
                            obj.CollectionChanged += CollectionChanged_ViewModel_Themes;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SelectedThemeOption(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_SelectedThemeOption(global::Jaltanix.UI.Features.Settings.ViewModels.ThemeOption obj)
                {
                    if (obj != cache_ViewModel_SelectedThemeOption)
                    {
                        if (cache_ViewModel_SelectedThemeOption != null)
                        {
                            cache_ViewModel_SelectedThemeOption.PropertyChanged -= PropertyChanged_ViewModel_SelectedThemeOption;
                            cache_ViewModel_SelectedThemeOption = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedThemeOption = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SelectedThemeOption;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_Languages(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SettingsPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591

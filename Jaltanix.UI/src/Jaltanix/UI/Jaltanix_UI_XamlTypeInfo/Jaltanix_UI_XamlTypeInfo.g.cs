#pragma warning disable 1591

namespace Jaltanix.UI.Jaltanix_UI_XamlTypeInfo
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml;
    using global::System.Xml.Linq;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Automation;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Windows.UI.Text;
    using global::Microsoft.UI.Xaml.Markup;

    // Class providing the XamlTypeInfo needed for Xml Reader and Markup Compiler
    // for all the XAML and Custom XAML types in the current assembly.
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }
        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        private object Activate_4_SettingTemplates() { return new global::Jaltanix.UI.Features.Common.Resources.SettingTemplates(); }
        private object Activate_5_SettingInputTemplates() { return new global::Jaltanix.UI.Features.Common.Resources.SettingInputTemplates(); }
        private object Activate_9_SectionPageShell() { return new global::Jaltanix.UI.Features.Common.Controls.SectionPageShell(); }
        private object Activate_15_AutounattendSettingsView() { return new global::Jaltanix.UI.Features.Autounattend.AutounattendSettingsView(); }
        private object Activate_20_AutounattendPage() { return new global::Jaltanix.UI.Features.Autounattend.AutounattendPage(); }
        private object Activate_23_SettingsListView() { return new global::Jaltanix.UI.Features.Common.Controls.SettingsListView(); }
        private object Activate_27_IncludedFromFeaturesView() { return new global::Jaltanix.UI.Features.Autounattend.IncludedFromFeaturesView(); }
        private object Activate_28_SettingsCard() { return new global::CommunityToolkit.WinUI.Controls.SettingsCard(); }
        private object Activate_33_ModeTag() { return new global::Jaltanix.UI.Features.Common.Controls.ModeTag(); }
        private object Activate_34_WrapPanel() { return new global::CommunityToolkit.WinUI.Controls.WrapPanel(); }
        private object Activate_40_DropDownButton() { return new global::Microsoft.UI.Xaml.Controls.DropDownButton(); }
        private object Activate_42_FluentIcon() { return new global::FluentIcons.WinUI.FluentIcon(); }
        private object Activate_49_QuietInfoBar() { return new global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar(); }
        private object Activate_50_InfoBar() { return new global::Microsoft.UI.Xaml.Controls.InfoBar(); }
        private object Activate_56_InfoBarTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings(); }
        private object Activate_58_FeatureOutcomeBanner() { return new global::Jaltanix.UI.Features.Common.Controls.FeatureOutcomeBanner(); }
        private object Activate_61_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
        private object Activate_63_InfoBadgeTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings(); }
        private object Activate_64_NavButton() { return new global::Jaltanix.UI.Features.Common.Controls.NavButton(); }
        private object Activate_65_NavSidebar() { return new global::Jaltanix.UI.Features.Common.Controls.NavSidebar(); }
        private object Activate_67_TechnicalDetailsTable() { return new global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsTable(); }
        private object Activate_68_OptionMatrixView() { return new global::Jaltanix.UI.Features.Common.Controls.OptionMatrixView(); }
        private object Activate_69_OptionMatrix() { return new global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix(); }
        private object Activate_71_PageHeader() { return new global::Jaltanix.UI.Features.Common.Controls.PageHeader(); }
        private object Activate_72_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        private object Activate_74_PendingRestartBar() { return new global::Jaltanix.UI.Features.Common.Controls.PendingRestartBar(); }
        private object Activate_78_RadialGradientBrush() { return new global::Microsoft.UI.Xaml.Media.RadialGradientBrush(); }
        private object Activate_86_RocketLoader() { return new global::Jaltanix.UI.Features.Common.Controls.RocketLoader(); }
        private object Activate_87_SectionBreadcrumbButton() { return new global::Jaltanix.UI.Features.Common.Controls.SectionBreadcrumbButton(); }
        private object Activate_88_ClickableSettingsCard() { return new global::Jaltanix.UI.Features.Common.Controls.ClickableSettingsCard(); }
        private object Activate_89_RadioMenuFlyoutItem() { return new global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem(); }
        private object Activate_93_SelectAllBar() { return new global::Jaltanix.UI.Features.Common.Controls.SelectAllBar(); }
        private object Activate_97_SettingQuickSetButtons() { return new global::Jaltanix.UI.Features.Common.Controls.SettingQuickSetButtons(); }
        private object Activate_100_SettingOutcomeOverlay() { return new global::Jaltanix.UI.Features.Common.Controls.SettingOutcomeOverlay(); }
        private object Activate_101_SettingCheckBox() { return new global::Jaltanix.UI.Features.Common.Controls.SettingCheckBox(); }
        private object Activate_102_ComboBoxEx() { return new global::Jaltanix.UI.Features.Common.Controls.ComboBoxEx(); }
        private object Activate_105_ComboBoxOptionTemplateSelector() { return new global::Jaltanix.UI.Features.Common.TemplateSelectors.ComboBoxOptionTemplateSelector(); }
        private object Activate_107_SettingComboBox() { return new global::Jaltanix.UI.Features.Common.Controls.SettingComboBox(); }
        private object Activate_108_SettingDescriptionWithBadges() { return new global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges(); }
        private object Activate_111_NumberBox() { return new global::Microsoft.UI.Xaml.Controls.NumberBox(); }
        private object Activate_118_SettingNumberBox() { return new global::Jaltanix.UI.Features.Common.Controls.SettingNumberBox(); }
        private object Activate_119_SettingsCardItem() { return new global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem(); }
        private object Activate_120_SettingItemTemplateSelector() { return new global::Jaltanix.UI.Features.Common.TemplateSelectors.SettingItemTemplateSelector(); }
        private object Activate_121_SettingTextBox() { return new global::Jaltanix.UI.Features.Common.Controls.SettingTextBox(); }
        private object Activate_122_ColorPicker() { return new global::Microsoft.UI.Xaml.Controls.ColorPicker(); }
        private object Activate_127_UniformWrapPanel() { return new global::Jaltanix.UI.Features.Common.Controls.UniformWrapPanel(); }
        private object Activate_128_SettingTileSelection() { return new global::Jaltanix.UI.Features.Common.Controls.SettingTileSelection(); }
        private object Activate_130_SettingToggleSwitch() { return new global::Jaltanix.UI.Features.Common.Controls.SettingToggleSwitch(); }
        private object Activate_132_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        private object Activate_135_TaskProgressControl() { return new global::Jaltanix.UI.Features.Common.Controls.TaskProgressControl(); }
        private object Activate_137_TechnicalDetailsPanel() { return new global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsPanel(); }
        private object Activate_141_ZoomIndicator() { return new global::Jaltanix.UI.Features.Common.Controls.ZoomIndicator(); }
        private object Activate_142_SectionDetailPage() { return new global::Jaltanix.UI.Features.Common.Pages.SectionDetailPage(); }
        private object Activate_145_InverseBooleanConverter() { return new global::Jaltanix.UI.Features.Common.Converters.InverseBooleanConverter(); }
        private object Activate_146_IconConverter() { return new global::Jaltanix.UI.Features.Common.Converters.IconConverter(); }
        private object Activate_147_SettingTemplateSelector() { return new global::Jaltanix.UI.Features.Common.TemplateSelectors.SettingTemplateSelector(); }
        private object Activate_148_BoolToDimOpacityConverter() { return new global::Jaltanix.UI.Features.Common.Converters.BoolToDimOpacityConverter(); }
        private object Activate_149_BadgePillTemplateSelector() { return new global::Jaltanix.UI.Features.Common.Converters.BadgePillTemplateSelector(); }
        private object Activate_150_ListFieldTemplateSelector() { return new global::Jaltanix.UI.Features.Common.TemplateSelectors.ListFieldTemplateSelector(); }
        private object Activate_155_CustomizePage() { return new global::Jaltanix.UI.Features.Customize.CustomizePage(); }
        private object Activate_157_OptimizePage() { return new global::Jaltanix.UI.Features.Optimize.OptimizePage(); }
        private object Activate_159_BackgroundRowTemplateSelector() { return new global::Jaltanix.UI.Features.Settings.BackgroundRowTemplateSelector(); }
        private object Activate_160_SettingsExpander() { return new global::CommunityToolkit.WinUI.Controls.SettingsExpander(); }
        private object Activate_164_SettingsPage() { return new global::Jaltanix.UI.Features.Settings.SettingsPage(); }
        private object Activate_166_DataGridColumnHeader() { return new global::CommunityToolkit.WinUI.UI.Controls.Primitives.DataGridColumnHeader(); }
        private object Activate_168_DataGridRow() { return new global::CommunityToolkit.WinUI.UI.Controls.DataGridRow(); }
        private object Activate_169_DataGridCell() { return new global::CommunityToolkit.WinUI.UI.Controls.DataGridCell(); }
        private object Activate_170_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }
        private object Activate_173_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }
        private object Activate_175_UniformWrapLayout() { return new global::Jaltanix.UI.Features.Common.Controls.UniformWrapLayout(); }
        private object Activate_176_NonVirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout(); }
        private object Activate_180_DataGridFrozenGrid() { return new global::CommunityToolkit.WinUI.UI.Controls.Primitives.DataGridFrozenGrid(); }
        private object Activate_182_DataGridCellsPresenter() { return new global::CommunityToolkit.WinUI.UI.Controls.Primitives.DataGridCellsPresenter(); }
        private object Activate_183_DataGridDetailsPresenter() { return new global::CommunityToolkit.WinUI.UI.Controls.Primitives.DataGridDetailsPresenter(); }
        private object Activate_185_DataGrid() { return new global::CommunityToolkit.WinUI.UI.Controls.DataGrid(); }
        private object Activate_191_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>(); }
        private object Activate_192_Collection() { return new global::System.Collections.ObjectModel.Collection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>(); }
        private object Activate_201_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.UI.Xaml.Style>(); }
        private object Activate_202_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Microsoft.UI.Xaml.Style>(); }
        private object Activate_204_DataGridTemplateColumn() { return new global::CommunityToolkit.WinUI.UI.Controls.DataGridTemplateColumn(); }
        private object Activate_205_SoftwareAppsPage() { return new global::Jaltanix.UI.Features.SoftwareApps.SoftwareAppsPage(); }
        private object Activate_208_WizardActionCardView() { return new global::Jaltanix.UI.Features.WimUtil.Controls.WizardActionCardView(); }
        private object Activate_209_WizardActionCard() { return new global::Jaltanix.UI.Features.WimUtil.Models.WizardActionCard(); }
        private object Activate_210_WizardStep() { return new global::Jaltanix.UI.Features.WimUtil.Controls.WizardStep(); }
        private object Activate_211_WizardStepState() { return new global::Jaltanix.UI.Features.WimUtil.Models.WizardStepState(); }
        private object Activate_212_WizardStepRail() { return new global::Jaltanix.UI.Features.WimUtil.Controls.WizardStepRail(); }
        private object Activate_213_Expander() { return new global::Microsoft.UI.Xaml.Controls.Expander(); }
        private object Activate_216_WimUtilPage() { return new global::Jaltanix.UI.Features.WimUtil.WimUtilPage(); }
        private object Activate_218_MainWindow() { return new global::MainWindow(); }
        private object Activate_219_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }
        private void StaticInitializer_0_XamlControlsResources() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle); }
        private void StaticInitializer_4_SettingTemplates() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Resources.SettingTemplates).TypeHandle); }
        private void StaticInitializer_5_SettingInputTemplates() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Resources.SettingInputTemplates).TypeHandle); }
        private void StaticInitializer_6_SectionPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SectionPage).TypeHandle); }
        private void StaticInitializer_9_SectionPageShell() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SectionPageShell).TypeHandle); }
        private void StaticInitializer_10_Icon() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FluentIcons.Common.Icon).TypeHandle); }
        private void StaticInitializer_11_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }
        private void StaticInitializer_12_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }
        private void StaticInitializer_13_ISectionPageViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Interfaces.ISectionPageViewModel).TypeHandle); }
        private void StaticInitializer_14_SectionPageChrome() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SectionPageChrome).TypeHandle); }
        private void StaticInitializer_15_AutounattendSettingsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Autounattend.AutounattendSettingsView).TypeHandle); }
        private void StaticInitializer_16_AutounattendViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Autounattend.ViewModels.AutounattendViewModel).TypeHandle); }
        private void StaticInitializer_17_BaseSettingsFeatureViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Optimize.ViewModels.BaseSettingsFeatureViewModel).TypeHandle); }
        private void StaticInitializer_18_BaseViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.ViewModels.BaseViewModel).TypeHandle); }
        private void StaticInitializer_19_ObservableObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle); }
        private void StaticInitializer_20_AutounattendPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Autounattend.AutounattendPage).TypeHandle); }
        private void StaticInitializer_21_AutounattendPageViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Autounattend.ViewModels.AutounattendPageViewModel).TypeHandle); }
        private void StaticInitializer_22_SectionPageViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.ViewModels.SectionPageViewModel<global::Jaltanix.UI.Features.Common.Models.SectionInfo>).TypeHandle); }
        private void StaticInitializer_23_SettingsListView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingsListView).TypeHandle); }
        private void StaticInitializer_26_ICommand() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle); }
        private void StaticInitializer_27_IncludedFromFeaturesView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Autounattend.IncludedFromFeaturesView).TypeHandle); }
        private void StaticInitializer_28_SettingsCard() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.SettingsCard).TypeHandle); }
        private void StaticInitializer_32_ContentAlignment() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.ContentAlignment).TypeHandle); }
        private void StaticInitializer_33_ModeTag() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.ModeTag).TypeHandle); }
        private void StaticInitializer_34_WrapPanel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.WrapPanel).TypeHandle); }
        private void StaticInitializer_38_Thickness() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle); }
        private void StaticInitializer_39_StretchChild() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.StretchChild).TypeHandle); }
        private void StaticInitializer_40_DropDownButton() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton).TypeHandle); }
        private void StaticInitializer_42_FluentIcon() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FluentIcons.WinUI.FluentIcon).TypeHandle); }
        private void StaticInitializer_43_GenericIcon() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FluentIcons.WinUI.Internals.GenericIcon).TypeHandle); }
        private void StaticInitializer_45_IconVariant() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FluentIcons.Common.IconVariant).TypeHandle); }
        private void StaticInitializer_46_IconSize() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FluentIcons.Common.IconSize).TypeHandle); }
        private void StaticInitializer_47_BuilderModeBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.BuilderModeBar).TypeHandle); }
        private void StaticInitializer_48_BuilderModeBarViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.ViewModels.BuilderModeBarViewModel).TypeHandle); }
        private void StaticInitializer_49_QuietInfoBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar).TypeHandle); }
        private void StaticInitializer_50_InfoBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle); }
        private void StaticInitializer_52_InfoBarSeverity() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle); }
        private void StaticInitializer_56_InfoBarTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle); }
        private void StaticInitializer_58_FeatureOutcomeBanner() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.FeatureOutcomeBanner).TypeHandle); }
        private void StaticInitializer_59_ISettingsFeatureViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Interfaces.ISettingsFeatureViewModel).TypeHandle); }
        private void StaticInitializer_60_ILocalizationService() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.Core.Features.Common.Interfaces.ILocalizationService).TypeHandle); }
        private void StaticInitializer_61_InfoBadge() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge).TypeHandle); }
        private void StaticInitializer_63_InfoBadgeTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings).TypeHandle); }
        private void StaticInitializer_64_NavButton() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.NavButton).TypeHandle); }
        private void StaticInitializer_65_NavSidebar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.NavSidebar).TypeHandle); }
        private void StaticInitializer_66_MainWindowViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.ViewModels.MainWindowViewModel).TypeHandle); }
        private void StaticInitializer_67_TechnicalDetailsTable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsTable).TypeHandle); }
        private void StaticInitializer_68_OptionMatrixView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.OptionMatrixView).TypeHandle); }
        private void StaticInitializer_69_OptionMatrix() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.Core.Features.Common.TechnicalDetails.OptionMatrix).TypeHandle); }
        private void StaticInitializer_70_OtsElevationBanner() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.OtsElevationBanner).TypeHandle); }
        private void StaticInitializer_71_PageHeader() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.PageHeader).TypeHandle); }
        private void StaticInitializer_72_ProgressRing() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle); }
        private void StaticInitializer_73_ProgressRingTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle); }
        private void StaticInitializer_74_PendingRestartBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.PendingRestartBar).TypeHandle); }
        private void StaticInitializer_75_PendingRestartViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.ViewModels.PendingRestartViewModel).TypeHandle); }
        private void StaticInitializer_76_ReviewModeBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.ReviewModeBar).TypeHandle); }
        private void StaticInitializer_77_ReviewModeBarViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.ViewModels.ReviewModeBarViewModel).TypeHandle); }
        private void StaticInitializer_78_RadialGradientBrush() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.RadialGradientBrush).TypeHandle); }
        private void StaticInitializer_80_IObservableVector() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Foundation.Collections.IObservableVector<global::Microsoft.UI.Xaml.Media.GradientStop>).TypeHandle); }
        private void StaticInitializer_83_CompositionColorSpace() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionColorSpace).TypeHandle); }
        private void StaticInitializer_86_RocketLoader() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.RocketLoader).TypeHandle); }
        private void StaticInitializer_87_SectionBreadcrumbButton() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SectionBreadcrumbButton).TypeHandle); }
        private void StaticInitializer_88_ClickableSettingsCard() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.ClickableSettingsCard).TypeHandle); }
        private void StaticInitializer_89_RadioMenuFlyoutItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem).TypeHandle); }
        private void StaticInitializer_92_AutoSuggestBoxExtensions() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Helpers.AutoSuggestBoxExtensions).TypeHandle); }
        private void StaticInitializer_93_SelectAllBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SelectAllBar).TypeHandle); }
        private void StaticInitializer_94_ISelectAllSource() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Interfaces.ISelectAllSource).TypeHandle); }
        private void StaticInitializer_95_SettingBoundControl() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingBoundControl).TypeHandle); }
        private void StaticInitializer_96_SettingItemViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel).TypeHandle); }
        private void StaticInitializer_97_SettingQuickSetButtons() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingQuickSetButtons).TypeHandle); }
        private void StaticInitializer_98_SettingInputMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingInputMode).TypeHandle); }
        private void StaticInitializer_99_SettingQuickSetKind() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingQuickSetKind).TypeHandle); }
        private void StaticInitializer_100_SettingOutcomeOverlay() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingOutcomeOverlay).TypeHandle); }
        private void StaticInitializer_101_SettingCheckBox() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingCheckBox).TypeHandle); }
        private void StaticInitializer_102_ComboBoxEx() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.ComboBoxEx).TypeHandle); }
        private void StaticInitializer_105_ComboBoxOptionTemplateSelector() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.TemplateSelectors.ComboBoxOptionTemplateSelector).TypeHandle); }
        private void StaticInitializer_107_SettingComboBox() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingComboBox).TypeHandle); }
        private void StaticInitializer_108_SettingDescriptionWithBadges() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges).TypeHandle); }
    }
}

#pragma warning restore 1591

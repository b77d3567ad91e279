using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Win32;
using Windows.Globalization.NumberFormatting;
using FluentIcons.Common;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.TechnicalDetails;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.ViewModels;
using ContentAlignment = CommunityToolkit.WinUI.Controls.ContentAlignment;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// One setting on a page: its card, its inputs and what the machine was found to hold. Its owner
/// fills it from the catalog and detection, and applies what the user picks through
/// <see cref="ApplyChange"/>. A power setting holds two values, plugged in (AC) and on battery (DC),
/// each with its own detection outcome.
/// </summary>
public sealed partial class SettingItemViewModel : ObservableObject
{
    private static readonly CornerRadius Rounded = new(4);
    private static readonly CornerRadius SquareBottom = new(4, 4, 0, 0);
    private static readonly CornerRadius RoundedBottom = new(0, 0, 4, 4);
    private static readonly CornerRadius Square = new(0);

    private readonly ILocalizationService _localization;
    private readonly ILogService _log;
    private readonly Dictionary<SettingInputMode, SettingDetectionOutcome> _outcomes = [];

    public SettingItemViewModel(string settingId, ILocalizationService localization, ILogService log)
    {
        SettingId = settingId;
        _localization = localization;
        _log = log;
        Children.CollectionChanged += OnChildrenChanged;
        Rows.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasRows));
    }

    public string SettingId { get; }

    /// <summary>The feature view model that owns this setting.</summary>
    public ISettingsFeatureViewModel? ParentFeatureViewModel { get; init; }

    /// <summary>Applies the value of a mode after the user changed it; <see cref="IsApplying"/> holds meanwhile.</summary>
    public Func<SettingItemViewModel, SettingInputMode, Task>? ApplyChange { get; init; }

    /// <summary>Makes the row that <see cref="AddRow"/> adds (a browse for a file, a blank account); null adds none.</summary>
    public Func<ListRowViewModel?>? CreateRow { get; set; }

    // ---- Card ----

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ChildHeader))]
    private string _name = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ChildDescriptionText), nameof(ShowsChildDescription))]
    private string _description = string.Empty;

    [ObservableProperty]
    private string? _newBadgeText;

    [ObservableProperty]
    private bool _showNewBadge;

    [ObservableProperty]
    private bool _showInfoBadge;

    [ObservableProperty]
    private IReadOnlyList<BadgePillState> _badgeRow = [];

    /// <summary>The "managed by policy" link, for a setting that a group policy holds.</summary>
    [ObservableProperty]
    private DescriptionLinkSpec? _groupPolicyLink;

    /// <summary>Why the setting cannot be changed now; a setting with a reason is disabled.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EffectiveIsEnabled))]
    private string? _disabledReason;

    public bool EffectiveIsEnabled => string.IsNullOrEmpty(DisabledReason);

    /// <summary>Whether search, filters and this PC's hardware leave the setting on the page.</summary>
    [ObservableProperty]
    private bool _effectiveIsVisible = true;

    /// <summary>Whether a builder takes the setting into what it saves.</summary>
    [ObservableProperty]
    private bool _isIncluded = true;

    [ObservableProperty]
    private bool _showIncludeCheckbox;

    [ObservableProperty]
    private bool _isApplying;

    public Thickness CardPadding { get; } = new(16, 8, 16, 8);

    /// <summary>The card squares its bottom onto whatever hangs below it: the details bar or open children.</summary>
    public CornerRadius ParentCornerRadius => ShowTechnicalDetailsBar || ShowsChildren ? SquareBottom : Rounded;

    // ---- Banners ----

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasStatusBanner))]
    private string? _statusBannerMessage;

    [ObservableProperty]
    private InfoBarSeverity _statusBannerSeverity = InfoBarSeverity.Informational;

    [ObservableProperty]
    private IconSource? _statusBannerIconSource;

    public bool HasStatusBanner => !string.IsNullOrEmpty(StatusBannerMessage);

    [ObservableProperty]
    private bool _showWallpaperExportBanner;

    public string WallpaperExportNote => _localization.GetString("Builder_Wallpaper_StandaloneExportNote");

    /// <summary>Whether any banner shows under the card; takes the three flags so a binding follows each.</summary>
    public bool ShowsCardBanners(bool hasStatusBanner, bool hasReviewBanners, bool showWallpaperExportBanner) =>
        hasStatusBanner || hasReviewBanners || showWallpaperExportBanner;

    // ---- Review mode ----

    /// <summary>How the imported config's value differs from this PC's, while reviewing.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasReviewDiff), nameof(HasReviewBanners))]
    private string? _reviewDiffMessage;

    /// <summary>An action the imported config asks for (install, remove), while reviewing.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasReviewAction), nameof(HasReviewBanners))]
    private string? _reviewActionMessage;

    public bool HasReviewDiff => !string.IsNullOrEmpty(ReviewDiffMessage);

    public bool HasReviewAction => !string.IsNullOrEmpty(ReviewActionMessage);

    public bool HasReviewBanners => HasReviewDiff || HasReviewAction;

    public string ReviewApplyLabel => _localization.GetString("Button_Apply");

    public string ReviewDontApplyLabel => _localization.GetString("Review_Mode_DontApply");

    /// <summary>One radio group per setting, so the choice of one setting does not clear another's.</summary>
    public string ReviewActionGroupName => $"ReviewAction_{SettingId}";

    // Each pair is one choice: taking one side drops the other.
    [ObservableProperty]
    private bool _isReviewApproved;

    [ObservableProperty]
    private bool _isReviewRejected;

    [ObservableProperty]
    private bool _isReviewActionApproved;

    [ObservableProperty]
    private bool _isReviewActionRejected;

    partial void OnIsReviewApprovedChanged(bool value) { if (value) IsReviewRejected = false; }

    partial void OnIsReviewRejectedChanged(bool value) { if (value) IsReviewApproved = false; }

    partial void OnIsReviewActionApprovedChanged(bool value) { if (value) IsReviewActionRejected = false; }

    partial void OnIsReviewActionRejectedChanged(bool value) { if (value) IsReviewActionApproved = false; }

    // ---- Technical details ----

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ParentCornerRadius))]
    private bool _showTechnicalDetailsBar;

    [ObservableProperty]
    private OptionMatrix? _technicalDetailMatrix;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TechnicalDetailsLabel))]
    private bool _isTechnicalDetailsExpanded;

    public string TechnicalDetailsLabel =>
        _localization.GetString(IsTechnicalDetailsExpanded ? "TechnicalDetails_On" : "TechnicalDetails_Off");

    /// <summary>The details bar is the card's last part unless open children hang below it.</summary>
    public CornerRadius TechnicalDetailsToggleCornerRadius => ShowsChildren ? Square : RoundedBottom;

    [RelayCommand]
    public void ToggleTechnicalDetails() => IsTechnicalDetailsExpanded = !IsTechnicalDetailsExpanded;

    /// <summary>Opens Registry Editor at the key; it opens at the key it was last closed on.</summary>
    [RelayCommand]
    private void OpenRegedit(string key)
    {
        Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit",
            "LastKey", @"Computer\" + key);
        // /m opens another window when Registry Editor is already open.
        Process.Start(new ProcessStartInfo("regedit.exe", "/m") { UseShellExecute = true });
    }

    // ---- Children ----

    public ObservableCollection<SettingItemViewModel> Children { get; } = [];

    public bool HasVisibleChildren => Children.Any(c => c.EffectiveIsVisible);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ParentCornerRadius), nameof(TechnicalDetailsToggleCornerRadius))]
    private bool _isExpanderExpanded;

    public void ToggleExpander() => IsExpanderExpanded = !IsExpanderExpanded;

    private bool ShowsChildren => IsExpanderExpanded && HasVisibleChildren;

    // As a child card, under its parent's card: no icon of its own, the input at the right.
    public string ChildHeader => Name;

    public IconElement? ChildHeaderIcon => null;

    public string ChildDescriptionText => Description;

    public bool ShowsChildDescription => !string.IsNullOrEmpty(Description);

    /// <summary>Only the last visible child rounds its bottom; its parent sets this.</summary>
    [ObservableProperty]
    private CornerRadius _childCornerRadius = Square;

    public ContentAlignment ChildContentAlignment => ContentAlignment.Right;

    public HorizontalAlignment ChildContentHorizontalAlignment => HorizontalAlignment.Right;

    public double ChildMinHeight => 48;

    /// <summary>Indented past the parent's icon column.</summary>
    public Thickness ChildCardPadding { get; } = new(58, 8, 16, 8);

    /// <summary>Whether the options show as tiles rather than a drop-down.</summary>
    [ObservableProperty]
    private bool _showsOptionTiles;

    private void OnChildrenChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var child in e.OldItems?.OfType<SettingItemViewModel>() ?? [])
            child.PropertyChanged -= OnChildChanged;
        foreach (var child in e.NewItems?.OfType<SettingItemViewModel>() ?? [])
            child.PropertyChanged += OnChildChanged;
        ChildrenShown();
    }

    private void OnChildChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(EffectiveIsVisible))
            ChildrenShown();
    }

    private void ChildrenShown()
    {
        var last = Children.LastOrDefault(c => c.EffectiveIsVisible);
        foreach (var child in Children)
            child.ChildCornerRadius = ReferenceEquals(child, last) ? RoundedBottom : Square;
        OnPropertyChanged(nameof(HasVisibleChildren));
        OnPropertyChanged(nameof(ParentCornerRadius));
        OnPropertyChanged(nameof(TechnicalDetailsToggleCornerRadius));
    }

    // ---- List rows (accounts, own installers, pictures) ----

    [ObservableProperty]
    private string _listAddLabel = string.Empty;

    [ObservableProperty]
    private string _browseRowHeader = string.Empty;

    public ObservableCollection<ListRowViewModel> Rows { get; } = [];

    public bool HasRows => Rows.Count > 0;

    /// <summary>The browse row is last unless rows hang below it.</summary>
    public CornerRadius BrowseRowCornerRadius => HasRows ? Square : RoundedBottom;

    public void AddRow()
    {
        if (CreateRow?.Invoke() is { } row)
        {
            Rows.Add(row);
            OnPropertyChanged(nameof(BrowseRowCornerRadius));
            ApplyAsync(SettingInputMode.Single).FireAndForget(_log, nameof(AddRow));
        }
    }

    // ---- Field rows (edited together, then applied or cancelled) ----

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasFields))]
    private IReadOnlyList<ListRowViewModel> _fieldRows = [];

    public bool HasFields => FieldRows.Count > 0;

    public Thickness RowPadding { get; } = new(16, 8, 16, 8);

    /// <summary>Whether the fields are held read-only (a saved password is only replaced, never shown).</summary>
    [ObservableProperty]
    private bool _isLocked;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowFieldsError))]
    private string? _fieldsErrorText;

    public bool ShowFieldsError => !string.IsNullOrEmpty(FieldsErrorText);

    /// <summary>Apply and Cancel show once a field has been edited.</summary>
    public bool ShowFieldButtons => FieldRows.SelectMany(r => r.Fields).Any(f => f.IsEdited);

    public bool CanApplyFields => ShowFieldButtons && !FieldRows.SelectMany(r => r.Fields).Any(f => f.HasError);

    public string ApplyFieldsText => _localization.GetString("Button_Apply");

    public string CancelFieldsText => _localization.GetString("Button_Cancel");

    partial void OnFieldRowsChanged(IReadOnlyList<ListRowViewModel>? oldValue, IReadOnlyList<ListRowViewModel> newValue)
    {
        foreach (var field in oldValue?.SelectMany(r => r.Fields) ?? [])
            field.PropertyChanged -= OnFieldChanged;
        foreach (var field in newValue.SelectMany(r => r.Fields))
            field.PropertyChanged += OnFieldChanged;
        FieldsEdited();
    }

    private void OnFieldChanged(object? sender, PropertyChangedEventArgs e) => FieldsEdited();

    private void FieldsEdited()
    {
        OnPropertyChanged(nameof(ShowFieldButtons));
        OnPropertyChanged(nameof(CanApplyFields));
        ApplyFieldsCommand.NotifyCanExecuteChanged();
    }

    [RelayCommand(CanExecute = nameof(CanApplyFields))]
    private async Task ApplyFieldsAsync()
    {
        await ApplyAsync(SettingInputMode.Single);
        foreach (var field in FieldRows.SelectMany(r => r.Fields))
            field.Accept();
        FieldsEdited();
    }

    [RelayCommand]
    private void CancelFields()
    {
        foreach (var field in FieldRows.SelectMany(r => r.Fields))
            field.Revert();
    }

    [ObservableProperty]
    private bool _showPasswordBanner;

    /// <summary>Whether the answer file keeps the passwords typed here.</summary>
    [ObservableProperty]
    private bool _savePasswords;

    public string SavePasswordsLabel => _localization.GetString("AutounattendAccounts_SavePasswords");

    public string SavePasswordsNote => _localization.GetString("AutounattendAccounts_SavePasswords_Note");

    partial void OnSavePasswordsChanged(bool value) => ApplyAsync(SettingInputMode.Single).FireAndForget(_log, nameof(SavePasswords));

    // ---- Inputs ----

    /// <summary>The on/off value of a toggle or checkbox.</summary>
    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowsOptionStatus))]
    private ObservableCollection<ComboBoxDisplayOption> _comboBoxOptions = [];

    /// <summary>Whether any option shows whether it exists on this PC (power plans).</summary>
    public bool ShowsOptionStatus => ComboBoxOptions.Any(o => o.ShowsStatus);

    /// <summary>The value of a one-value setting: an option's Value, or the text of a text setting.</summary>
    [ObservableProperty]
    private object? _selectedValue;

    /// <summary>The option values of a power setting, plugged in and on battery.</summary>
    [ObservableProperty]
    private int _acValue;

    [ObservableProperty]
    private int _dcValue;

    [ObservableProperty]
    private int _numericValue;

    [ObservableProperty]
    private int _acNumericValue;

    [ObservableProperty]
    private int _dcNumericValue;

    [ObservableProperty]
    private int _minValue;

    [ObservableProperty]
    private int _maxValue = int.MaxValue;

    /// <summary>Whether this PC has a battery, so a power setting shows its on-battery value too.</summary>
    [ObservableProperty]
    private bool _hasBattery;

    public string OnBatteryText => _localization.GetString("PowerStatus_OnBattery");

    public string PluggedInText => _localization.GetString("PowerStatus_PluggedIn");

    /// <summary>With two columns both drop-downs share one width so they line up; one column is not pinned.</summary>
    public double PowerColumnWidth(bool hasBattery) => hasBattery ? 200 : double.NaN;

    [ObservableProperty]
    private bool _showActionButton;

    [ObservableProperty]
    private string _actionButtonText = string.Empty;

    [RelayCommand]
    private Task RunActionAsync() => ApplyAsync(SettingInputMode.Single);

    /// <summary>The accessible name of a button of this setting: the setting, then what the button does.</summary>
    public string A11yName(string text) => $"{Name}: {text}";

    [ObservableProperty]
    private ObservableCollection<CheckListItemViewModel> _checkItems = [];

    partial void OnCheckItemsChanged(ObservableCollection<CheckListItemViewModel>? oldValue, ObservableCollection<CheckListItemViewModel> newValue)
    {
        foreach (var item in oldValue ?? [])
            item.PropertyChanged -= OnCheckItemChanged;
        foreach (var item in newValue)
            item.PropertyChanged += OnCheckItemChanged;
    }

    private void OnCheckItemChanged(object? sender, PropertyChangedEventArgs e) =>
        ApplyAsync(SettingInputMode.Single).FireAndForget(_log, nameof(CheckItems));

    // ---- Detection outcome, per mode ----

    /// <summary>The outcome of the setting as a whole: the most doubtful of its modes.</summary>
    public SettingDetectionOutcome Outcome => _outcomes.Count == 0 ? SettingDetectionOutcome.NotChecked : _outcomes.Values.Max();

    public SettingDetectionOutcome OutcomeForMode(SettingInputMode mode) => _outcomes.GetValueOrDefault(mode);

    /// <summary>Records what detection found for one of the setting's values.</summary>
    public void SetOutcome(SettingInputMode mode, SettingDetectionOutcome outcome)
    {
        _outcomes[mode] = outcome;
        OnPropertyChanged(nameof(Outcome));
    }

    /// <summary>
    /// The badge over an input shows while the machine holds something none of the options names
    /// (a custom or malformed value) or could not be read.
    /// </summary>
    public Visibility OverlayVisibilityForMode(SettingInputMode mode) =>
        OutcomeForMode(mode) is SettingDetectionOutcome.Custom or SettingDetectionOutcome.Malformed or SettingDetectionOutcome.Undetermined
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>A custom value is shown as text only; a fault or an unknown state also gets an icon.</summary>
    public bool OverlayShowsIconForMode(SettingInputMode mode) =>
        OutcomeForMode(mode) is SettingDetectionOutcome.Malformed or SettingDetectionOutcome.Undetermined;

    public Icon OverlayIconForMode(SettingInputMode mode) =>
        OutcomeForMode(mode) == SettingDetectionOutcome.Malformed ? Icon.ErrorCircle : Icon.QuestionCircle;

    public string OverlayTextForMode(SettingInputMode mode) => OverlayKey(mode) is { } key
        ? _localization.GetString($"Common_{key}State_ShortLabel")
        : string.Empty;

    /// <summary>What the badge means; a two-state setting says it is neither on nor off, others that no option matches.</summary>
    public string? OverlayTooltipForMode(SettingInputMode mode, bool isTwoState) => OverlayKey(mode) is { } key
        ? _localization.GetString($"Common_{key}Banner_{(isTwoState ? "Toggle" : "Selection")}")
        : null;

    private string? OverlayKey(SettingInputMode mode) => OutcomeForMode(mode) switch
    {
        SettingDetectionOutcome.Custom => "Custom",
        SettingDetectionOutcome.Malformed => "Malformed",
        SettingDetectionOutcome.Undetermined => "Undetermined",
        _ => null,
    };

    /// <summary>The option a drop-down shows for a mode; none (-1) while the badge explains the state instead.</summary>
    public int ComboIndexForMode(SettingInputMode mode)
    {
        if (OverlayVisibilityForMode(mode) == Visibility.Visible)
            return -1;
        var value = ValueOf(mode);
        for (var i = 0; i < ComboBoxOptions.Count; i++)
        {
            if (Equals(ComboBoxOptions[i].Value, value))
                return i;
        }

        return -1;
    }

    /// <summary>A number box shows nothing (NaN) while the state could not be read.</summary>
    public double NumericValueForMode(SettingInputMode mode) =>
        OutcomeForMode(mode) == SettingDetectionOutcome.Undetermined
            ? double.NaN
            : mode switch
            {
                SettingInputMode.Ac => AcNumericValue,
                SettingInputMode.Dc => DcNumericValue,
                _ => NumericValue,
            };

    // ---- Input events ----

    public void OnCheckBoxChanged(bool isChecked)
    {
        if (isChecked == IsSelected && Settled(SettingInputMode.Single))
            return;
        IsSelected = isChecked;
        ApplyAsync(SettingInputMode.Single).FireAndForget(_log, nameof(OnCheckBoxChanged));
    }

    /// <summary>
    /// Picks from a drop-down that is closed (the arrow keys); a pick from the open list is taken when
    /// the list closes.
    /// </summary>
    public void OnComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is ComboBox { IsDropDownOpen: false } combo && combo.SelectedItem is ComboBoxDisplayOption option)
            SelectOption(ModeOf(combo), option);
    }

    public void OnComboBoxDropDownClosed(object sender) => Pick(SettingInputMode.Single, sender);

    public void OnACComboBoxDropDownClosed(object sender) => Pick(SettingInputMode.Ac, sender);

    public void OnDCComboBoxDropDownClosed(object sender) => Pick(SettingInputMode.Dc, sender);

    /// <summary>Sets a mode to an option and applies it, unless that is what the mode already holds.</summary>
    public void SelectOption(SettingInputMode mode, ComboBoxDisplayOption option)
    {
        if (Equals(ValueOf(mode), option.Value) && Settled(mode))
            return;
        switch (mode)
        {
            case SettingInputMode.Ac:
                AcValue = Convert.ToInt32(option.Value);
                break;
            case SettingInputMode.Dc:
                DcValue = Convert.ToInt32(option.Value);
                break;
            default:
                SelectedValue = option.Value;
                break;
        }

        ApplyAsync(mode).FireAndForget(_log, nameof(SelectOption));
    }

    /// <summary>Applies the text of a text setting once it differs from the value.</summary>
    public void CommitText(string text)
    {
        if (text == SelectedValue?.ToString() && Settled(SettingInputMode.Single))
            return;
        SelectedValue = text;
        ApplyAsync(SettingInputMode.Single).FireAndForget(_log, nameof(CommitText));
    }

    /// <summary>Whole numbers only: the box rounds what is typed and steps by one.</summary>
    public void OnNumberBoxLoaded(object sender)
    {
        if (sender is NumberBox box)
            box.NumberFormatter = new DecimalFormatter { FractionDigits = 0, NumberRounder = new IncrementNumberRounder { Increment = 1 } };
    }

    public void OnNumberBoxValueChanged(NumberBoxValueChangedEventArgs e) => SetNumber(SettingInputMode.Single, e.NewValue);

    public void OnACNumberBoxValueChanged(NumberBoxValueChangedEventArgs e) => SetNumber(SettingInputMode.Ac, e.NewValue);

    public void OnDCNumberBoxValueChanged(NumberBoxValueChangedEventArgs e) => SetNumber(SettingInputMode.Dc, e.NewValue);

    private void SetNumber(SettingInputMode mode, double value)
    {
        // A cleared box (NaN) keeps the value it had.
        if (double.IsNaN(value))
            return;
        var number = (int)Math.Round(value);
        var current = mode switch
        {
            SettingInputMode.Ac => AcNumericValue,
            SettingInputMode.Dc => DcNumericValue,
            _ => NumericValue,
        };
        if (number == current && Settled(mode))
            return;
        switch (mode)
        {
            case SettingInputMode.Ac:
                AcNumericValue = number;
                break;
            case SettingInputMode.Dc:
                DcNumericValue = number;
                break;
            default:
                NumericValue = number;
                break;
        }

        ApplyAsync(mode).FireAndForget(_log, nameof(SetNumber));
    }

    private void Pick(SettingInputMode mode, object sender)
    {
        if (sender is ComboBox { SelectedItem: ComboBoxDisplayOption option })
            SelectOption(mode, option);
    }

    private object? ValueOf(SettingInputMode mode) => mode switch
    {
        SettingInputMode.Ac => AcValue,
        SettingInputMode.Dc => DcValue,
        _ => SelectedValue,
    };

    /// <summary>Whether a mode holds a value the user chose or detection matched; picking it again then changes nothing.</summary>
    private bool Settled(SettingInputMode mode) => OverlayVisibilityForMode(mode) == Visibility.Collapsed;

    /// <summary>The mode of the setting combo box a drop-down belongs to.</summary>
    private static SettingInputMode ModeOf(DependencyObject element)
    {
        for (var node = VisualTreeHelper.GetParent(element); node is not null; node = VisualTreeHelper.GetParent(node))
        {
            if (node is SettingComboBox settingCombo)
                return settingCombo.Mode;
        }

        return SettingInputMode.Single;
    }

    /// <summary>A value the user set is one of the setting's own, so the badge for that mode goes.</summary>
    private async Task ApplyAsync(SettingInputMode mode)
    {
        SetOutcome(mode, SettingDetectionOutcome.Matched);
        if (ApplyChange is null)
            return;
        IsApplying = true;
        try
        {
            await ApplyChange(this, mode);
        }
        finally
        {
            IsApplying = false;
        }
    }
}

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Autounattend.ViewModels;

/// <summary>
/// The Applications card, composed of two independent cards: the installed programs, and the
/// per-program installer options for the ones that have any. The Other applications entries
/// belongs to the Installed programs card.
/// </summary>
public sealed class InstalledAppsCardViewModel : IncludedAppsCardViewModel
{
    private SettingItemViewModel? _ownInstallers;
    private SettingItemViewModel? _stageApps;

    public InstalledAppsCardViewModel(
        string pageTag,
        string featureId,
        string iconResourceKey,
        Action<string, string> openPage)
        : base(pageTag, featureId, iconResourceKey, openPage)
    {
    }

    /// <summary>
    /// Whether both installer cards are attached below the list.
    /// </summary>
    public bool HasInstallerCards => _ownInstallers != null && _stageApps != null;

    /// <summary>Whether the installer is copied onto the install media.</summary>
    public bool StageOnMedia
    {
        // With no stage card attached this reads as true, and setting it does nothing.
        get => _stageApps?.IsSelected ?? true;
        set => _stageApps?.OnCheckBoxChanged(value);
    }

    public string StageOnMediaLabel => _stageApps?.Name ?? string.Empty;

    public string OwnInstallersName => _ownInstallers?.Name ?? string.Empty;

    public string OwnInstallersDescription => _ownInstallers?.Description ?? string.Empty;

    public string AddOwnInstallerLabel => _ownInstallers?.ListAddLabel ?? string.Empty;

    public ObservableCollection<ListRowViewModel>? OwnInstallerRows => _ownInstallers?.Rows;

    /// <summary>
    /// False when nothing is attached, which gives OwnInstallersCornerRadius rounded bottom
    /// corners.
    /// </summary>
    public bool HasOwnInstallers => _ownInstallers?.HasRows ?? false;

    /// <summary>An own installer card is square toward the cards above it.</summary>
    public CornerRadius OwnInstallersCornerRadius =>
        HasOwnInstallers
            ? new CornerRadius(0)
            : new CornerRadius(0, 0, 4, 4);

    /// <summary>Something hangs below the header while the list shows or installer cards are attached.</summary>
    protected override bool HasChildren => ShowsList || HasInstallerCards;

    /// <summary>The list is last only when no installer cards hang below it.</summary>
    protected override bool ListIsLast => !HasInstallerCards;

    /// <summary>
    /// Does nothing until Attach has run.
    /// </summary>
    public void AddOwnInstaller() => _ownInstallers?.AddRow();

    internal void Attach(SettingItemViewModel ownInstallers, SettingItemViewModel stageApps)
    {
        // Unhooks the previous settings before replacing them, so a repeat Attach does not leave
        // two handlers that each refresh the card.
        if (_ownInstallers != null)
        {
            _ownInstallers.PropertyChanged -= OnCardChanged;
        }

        if (_stageApps != null)
        {
            _stageApps.PropertyChanged -= OnCardChanged;
        }

        _ownInstallers = ownInstallers;
        _stageApps = stageApps;

        // The parameters are non-nullable, but a null is still checked here, so no handler is
        // hooked on a missing card and HasInstallerCards stays false.
        if (ownInstallers != null)
        {
            ownInstallers.PropertyChanged += OnCardChanged;
        }

        if (stageApps != null)
        {
            stageApps.PropertyChanged += OnCardChanged;
        }

        // Refreshes at once, since the new settings may differ from the old ones without raising
        // any event.
        ShowCards();
    }

    private void OnCardChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these properties feed the card's own values; anything else the setting raises is
        // ignored.
        if (e.PropertyName is nameof(SettingItemViewModel.IsSelected)
            or nameof(SettingItemViewModel.HasRows)
            or nameof(SettingItemViewModel.Name)
            or nameof(SettingItemViewModel.Description)
            or nameof(SettingItemViewModel.ListAddLabel))
        {
            ShowCards();
        }
    }

    /// <summary>
    /// Every value here is derived from the attached settings and raises no notification of its
    /// own, so all of them are re-raised together.
    /// </summary>
    private void ShowCards()
    {
        OnPropertyChanged(nameof(HasInstallerCards));
        OnPropertyChanged(nameof(StageOnMedia));
        OnPropertyChanged(nameof(StageOnMediaLabel));
        OnPropertyChanged(nameof(OwnInstallersName));
        OnPropertyChanged(nameof(OwnInstallersDescription));
        OnPropertyChanged(nameof(AddOwnInstallerLabel));
        OnPropertyChanged(nameof(OwnInstallerRows));
        OnPropertyChanged(nameof(HasOwnInstallers));
        OnPropertyChanged(nameof(OwnInstallersCornerRadius));
        // The base raises CornerRadius and ListCornerRadius only for HasList and IsListOpen;
        // attaching installer cards changes HasChildren and ListIsLast, so both radii are raised
        // here as well.
        OnPropertyChanged(nameof(CornerRadius));
        OnPropertyChanged(nameof(ListCornerRadius));
    }
}

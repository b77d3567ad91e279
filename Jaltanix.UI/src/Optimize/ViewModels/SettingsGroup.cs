/*
 * Holds the setting view models under one heading key and keeps HasVisibleItems current. It
 * subscribes to each member's PropertyChanged and raises the flag whenever members are added or
 * removed, or one of them changes EffectiveIsVisible.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// The settings under one group heading of a page's list. The heading shows only while one of them
/// is visible.
/// </summary>
public sealed class SettingsGroup : ObservableCollection<SettingItemViewModel>
{
    public SettingsGroup(string key, IEnumerable<SettingItemViewModel> settings)
    {
        Key = key;
        // Add goes through OnCollectionChanged, so each starting setting is hooked just as later
        // ones are.
        foreach (var setting in settings)
            Add(setting);
    }

    public string Key { get; }

    public bool HasVisibleItems => this.Any(s => s.EffectiveIsVisible);

    /// <summary>
    /// Removed settings are unhooked before added ones are hooked, so a setting moved to another
    /// group stops raising this group's flag.
    /// </summary>
    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        foreach (var setting in e.OldItems?.OfType<SettingItemViewModel>() ?? [])
            setting.PropertyChanged -= OnSettingChanged;
        foreach (var setting in e.NewItems?.OfType<SettingItemViewModel>() ?? [])
            setting.PropertyChanged += OnSettingChanged;
        base.OnCollectionChanged(e);
        // Raised after the base event, so a binding reading HasVisibleItems already sees the new
        // members.
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasVisibleItems)));
    }

    private void OnSettingChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SettingItemViewModel.EffectiveIsVisible))
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasVisibleItems)));
    }
}

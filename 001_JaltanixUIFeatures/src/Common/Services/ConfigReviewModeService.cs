using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Review mode of an imported config. Each of its settings that this PC offers is compared with
/// what the PC holds: one that already matches needs no decision, the others wait for one, and the
/// accepted ones are applied one by one.
/// </summary>
public sealed class ConfigReviewModeService(
    ICatalogDetectionService detection,
    ISettingApplicationService application,
    IConfigLoadService configLoad,
    IDialogService dialogs,
    ILocalizationService localization) : IConfigReviewModeService
{
    /// <summary>The state the config puts each reviewed setting in, by setting id.</summary>
    private readonly Dictionary<string, LocKey> _wanted = [];

    /// <summary>The decisions so far, true to apply; a matching setting is decided as not applied.</summary>
    private readonly Dictionary<string, bool> _decisions = [];

    private IReadOnlyList<string> _setAside = [];

    public bool IsInReviewMode { get; private set; }

    public event EventHandler? ReviewModeChanged;

    public int TotalCount => _wanted.Count;

    public int ReviewedCount => _decisions.Count;

    public int MatchingCount { get; private set; }

    public IReadOnlyList<string> SetAsideNames => _setAside;

    /// <summary>Starts reviewing a config that was read from a file.</summary>
    public async Task EnterAsync(JaltanixConfigFile config)
    {
        _wanted.Clear();
        _decisions.Clear();
        var offered = configLoad.FilterConfigForCurrentSystem(config).SettingSections()
            .SelectMany(section => section.Items).ToHashSet();
        var setAside = new List<string>();
        // The answer-file side sets up a new install; it is not applied to this PC.
        foreach (var (_, _, _, items) in config.SettingSections().Where(section => section.Group != "Autounattend"))
        {
            foreach (var item in items)
            {
                var setting = SettingCatalog.Find(item.Id);
                // A setting this PC does not offer, or a value that names none of its states, cannot be applied here.
                if (setting is null || !offered.Contains(item) || StateOf(setting, item) is not { } state)
                    setAside.Add(setting is null ? item.Name ?? item.Id : localization.SettingName(setting));
                else
                    _wanted[setting.Id] = state;
            }
        }

        var found = await detection.DetectAsync([.. _wanted.Keys.Select(id => SettingCatalog.Find(id)!)]);
        foreach (var (id, state) in _wanted)
        {
            if (found.GetValueOrDefault(id)?.State == state)
                _decisions[id] = false;
        }
        MatchingCount = _decisions.Count;
        _setAside = setAside;
        IsInReviewMode = true;
        ReviewModeChanged?.Invoke(this, EventArgs.Empty);
    }

    public void AcceptAllRemaining()
    {
        foreach (var id in _wanted.Keys.Where(id => !_decisions.ContainsKey(id)))
            _decisions[id] = true;
        ReviewModeChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task ApplyReviewedConfigAsync()
    {
        var failures = new List<string>();
        foreach (var (id, _) in _decisions.Where(decision => decision.Value))
            failures.AddRange((await application.ApplyAsync(new ApplyAction(id, _wanted[id]))).Failures);
        ExitReviewMode();
        if (failures.Count > 0)
            await dialogs.ShowErrorAsync(string.Join(Environment.NewLine, failures));
    }

    public void ExitReviewMode()
    {
        _wanted.Clear();
        _decisions.Clear();
        _setAside = [];
        MatchingCount = 0;
        IsInReviewMode = false;
        ReviewModeChanged?.Invoke(this, EventArgs.Empty);
    }

    private static LocKey? StateOf(Setting setting, ConfigurationItem item) => ConfigFileMapper.DecodeValue(setting, item) switch
    {
        ChoiceValue.Toggle toggle => TwoState.Label(ControlKind.Toggle, toggle.On),
        ChoiceValue.CheckBox box => TwoState.Label(ControlKind.CheckBox, box.Checked),
        ChoiceValue.Option { Index: var index } when index >= 0 && index < setting.States.Count => setting.States[index].Label,
        _ => null,
    };
}

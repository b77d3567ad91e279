using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.Storage.Pickers;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Builder mode's target and saves. An answer file is kept in one place, where the Autounattend page
/// reads it back and the image tool takes it from; a config goes to the file the builder saved to,
/// or to one the user picks; a profile goes to the profiles under a name the user gives.
/// </summary>
internal sealed class BuilderService(
    BuilderSelection selection,
    IApplicationModeService mode,
    IDialogService dialogs,
    ILocalizationService localization,
    ILogService log,
    IFileSystemService files,
    IInteractiveUserService interactiveUser,
    IProfileService profiles,
    AutounattendRenderer renderer,
    IAnswerFileValidator validator,
    AnswerFileCheckState check) : IBuilderService
{
    public int? TargetBuild { get; private set; }

    public bool ShowOtherHardware { get; private set; }

    public event EventHandler? TargetChanged;

    /// <summary>The builder's answer file, in the signed-in user's Jaltanix folder.</summary>
    internal static string AnswerFilePath(IInteractiveUserService interactiveUser, IFileSystemService files) =>
        files.CombinePath(AppDataPaths.UserRoot(
            interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData)), "autounattend.xml");

    public Task SetTargetWindowsAsync(int? build)
    {
        TargetBuild = build;
        TargetChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task SetShowOtherHardwareAsync(bool show)
    {
        ShowOtherHardware = show;
        TargetChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task SaveAsync() =>
        mode.Target == BuilderTarget.Autounattend ? SaveAnswerFileAsync() : SaveConfigAsync(selection.ConfigPath);

    public Task SaveAsConfigAsync() => SaveConfigAsync(null);

    public async Task SaveAsProfileAsync()
    {
        var title = localization.GetString("Builder_SaveProfile_Title");
        if (await AskProfileNameAsync(profiles, localization, title, localization.GetString("Builder_SaveProfile_Message")) is not { } name)
            return;

        await EnsureSeededAsync();
        if (await profiles.SaveAsync(name, selection.Current.Settings) is not { } profile)
        {
            await dialogs.ShowErrorAsync(localization.GetString("Profiles_Save_Failed"));
            return;
        }
        mode.HasBuilderChanges = false;
        await dialogs.ShowInformationAsync(localization.GetString("Builder_SaveProfile_Saved", profile.Name), title);
    }

    /// <summary>Asks a new profile's name; Save is offered only for a name the profiles accept. Null when cancelled.</summary>
    internal static async Task<string?> AskProfileNameAsync(IProfileService profiles, ILocalizationService localization,
        string title, string message, string suggested = "")
    {
        var name = new TextBox { Text = suggested, MaxLength = ProfileService.MaxNameLength, PlaceholderText = localization.GetString("Profiles_Save_Placeholder") };
        var dialog = new ContentDialog
        {
            Title = title,
            Content = new StackPanel
            {
                Spacing = 8,
                Children = { new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap }, name },
            },
            PrimaryButtonText = localization.GetString("Profiles_Save_Button"),
            CloseButtonText = localization.GetString("Button_Cancel"),
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = profiles.IsNameAvailable(suggested),
            XamlRoot = App.Services.GetRequiredService<Window>().Content.XamlRoot,
        };
        name.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = profiles.IsNameAvailable(name.Text);
        return await dialog.ShowAsync() == ContentDialogResult.Primary ? name.Text : null;
    }

    private async Task SaveAnswerFileAsync()
    {
        await EnsureSeededAsync();
        var path = AnswerFilePath(interactiveUser, files);
        try
        {
            files.CreateDirectory(files.GetDirectoryName(path)!);
            foreach (var warning in (await renderer.SaveAsync(selection.Current, TargetBuild, path)).Warnings)
                log.LogWarning(warning);
        }
        catch (Exception ex)
        {
            // The check refused the file, or it could not be written: nothing was saved.
            await dialogs.ShowErrorAsync(ex.Message);
            return;
        }
        mode.HasBuilderChanges = false;
        await check.RecheckAfterChangeAsync(path, validator, dialogs, localization, log);
        // The own installers reach the new PC on media that carries them; unstaged, the user puts them there.
        var set = selection.Current;
        var saved = OwnInstaller.From(set).Count > 0 && !OwnInstaller.StagesApps(set)
            ? path + Environment.NewLine + localization.GetString("Builder_Save_OwnInstallersNotOnMedia", AutounattendRenderer.InstallersFolder)
            : path;
        await dialogs.ShowInformationAsync(saved, localization.GetString("Builder_Mode_Save_Autounattend"));
    }

    /// <summary>Writes the selection as a config for the target build; without a path the user picks one.</summary>
    private async Task SaveConfigAsync(string? path)
    {
        path ??= await PickConfigPathAsync();
        if (path is null)
            return;

        await EnsureSeededAsync();
        var file = ConfigFileMapper.ToFile(selection.Current, SettingCatalog.ByFeature);
        file.Version = (Assembly.GetEntryAssembly() ?? typeof(BuilderService).Assembly).GetName().Version?.ToString();
        file.CreatedAt = DateTime.Now;
        file.ComputerName = Environment.MachineName;
        file.TargetBuild = TargetBuild;
        try
        {
            await files.WriteAllBytesAsync(path, JsonSerializer.SerializeToUtf8Bytes(file, ConfigFileConstants.JsonOptions));
        }
        catch (Exception ex)
        {
            await dialogs.ShowErrorAsync(ex.Message);
            return;
        }
        selection.ConfigPath = path;
        mode.HasBuilderChanges = false;
    }

    /// <summary>A builder saved before anything was seeded saves what this PC holds.</summary>
    private async Task EnsureSeededAsync()
    {
        if (selection.Seed is null)
            await selection.SeedAsync(BuilderSeed.CurrentMachine);
    }

    private static async Task<string?> PickConfigPathAsync()
    {
        var picker = new FileSavePicker(App.Services.GetRequiredService<Window>().AppWindow.Id) { SuggestedFileName = "Jaltanix" };
        picker.FileTypeChoices.Add("Jaltanix", [".jaltanix"]);
        return (await picker.PickSaveFileAsync())?.Path;
    }
}

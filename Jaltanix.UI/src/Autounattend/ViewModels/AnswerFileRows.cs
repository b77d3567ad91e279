using System.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Autounattend.ViewModels;

/// <summary>
/// The answer file's list settings as the page edits them: each row's fields under the keys the
/// writers read (AutounattendRenderer's accounts, UserScriptFiles' scripts, OwnInstaller's
/// installers), with the text of the list's add and remove buttons.
/// </summary>
internal static class AnswerFileRows
{
    private sealed record Field(string Key, string LabelKey, string Default = "", bool IsPassword = false, (string LabelKey, string Value)[]? Choices = null);

    private sealed record ListOf(string AddKey, string RemoveKey, Field[] Fields);

    private static readonly ListOf Scripts = new("AutounattendUserScripts_Add", "AutounattendUserScripts_Remove",
    [
        // The type is a position in UserScriptFiles.Extensions: .ps1, .cmd, .bat, .reg.
        new("type", "AutounattendUserScripts_Type", "0", Choices:
        [
            ("AutounattendUserScripts_Type_PowerShell", "0"), ("AutounattendUserScripts_Type_Cmd", "1"),
            ("AutounattendUserScripts_Type_Batch", "2"), ("AutounattendUserScripts_Type_Registry", "3"),
        ]),
        new("script", "AutounattendUserScripts_Script"),
    ]);

    private static readonly Dictionary<string, ListOf> Lists = new()
    {
        [AutounattendRenderer.AccountsId] = new("AutounattendAccounts_Add", "AutounattendAccounts_Remove",
        [
            new("name", "AutounattendAccounts_Name"),
            new("displayName", "AutounattendAccounts_DisplayName"),
            new("group", "AutounattendAccounts_Group", "Administrators", Choices:
                [("AutounattendAccounts_Group_Administrators", "Administrators"), ("AutounattendAccounts_Group_Users", "Users")]),
            new("password", "AutounattendAccounts_Password", IsPassword: true),
            new("autoLogon", "AutounattendAccounts_AutoLogon", "false", Choices: [("Common_Off", "false"), ("Common_On", "true")]),
        ]),
        ["autounattend-user-script-system"] = Scripts,
        ["autounattend-user-script-user"] = Scripts,
        [OwnInstaller.SettingId] = new("AutounattendOwnInstallers_Add", "AutounattendOwnInstallers_Remove",
            [new("file", "AutounattendOwnInstallers_File"), new("switches", "AutounattendOwnInstallers_Switches")]),
    };

    /// <summary>Whether the setting's value is rows.</summary>
    public static bool IsList(string settingId) => Lists.ContainsKey(settingId);

    public static string AddLabel(string settingId, ILocalizationService localization) => localization.GetString(Lists[settingId].AddKey);

    /// <summary>
    /// A row of the list holding the values given, a new row's defaults where none is; an edit of
    /// a field goes to <paramref name="changed"/>, the remove button to <paramref name="remove"/>.
    /// </summary>
    public static ListRowViewModel Row(string settingId, IReadOnlyDictionary<string, string>? values, ILocalizationService localization,
        Action<ListRowViewModel> remove, Action changed)
    {
        var list = Lists[settingId];
        var fields = list.Fields.Select(field => new ListFieldViewModel(localization.GetString(field.LabelKey),
            values?.GetValueOrDefault(field.Key) ?? field.Default)
        {
            Key = field.Key,
            IsPassword = field.IsPassword,
            Choices = field.Choices?.Select(choice => new ComboBoxDisplayOption(localization.GetString(choice.LabelKey), choice.Value)).ToList(),
        }).ToList();
        foreach (var field in fields)
            field.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ListFieldViewModel.Text))
                    changed();
            };
        return new ListRowViewModel(fields, localization.GetString(list.RemoveKey), remove);
    }
}

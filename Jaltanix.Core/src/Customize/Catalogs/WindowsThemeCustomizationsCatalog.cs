using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Customize.Catalogs;

public static class WindowsThemeCustomizationsCatalog
{
    public static IReadOnlyList<Setting> All { get; } =
    [
        new()
        {
            // A keyed value: the picture's path, which is also the destination of the file carried
            // with the selection (SelectionSet.WithOnlySelectedPicture).
            Id = "theme-wallpaper-picture",
            Display = new Display { Name = LocKey.Setting.ThemeWallpaperPicture.Name, Description = LocKey.Setting.ThemeWallpaperPicture.Description, GroupName = LocKey.SettingGroup.Background, Icon = FluentIcons.Image, IsSubjectivePreference = true },
            Control = ControlKind.Special,
            Targets =
            [
                new RegTarget("Wallpaper", ["HKEY_CURRENT_USER\\Control Panel\\Desktop"], "Wallpaper", Microsoft.Win32.RegistryValueKind.String)
            ],
        },
    ];
}

using CommunityToolkit.Mvvm.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.ViewModels;

/// <summary>
/// The window's own notices. When Jaltanix was elevated with another account's credentials, per-user
/// settings land in that account, not the signed-in user's; a banner says so until dismissed.
/// </summary>
public sealed partial class MainWindowViewModel(IInteractiveUserService interactiveUser, ILocalizationService localization)
    : ObservableObject
{
    [ObservableProperty]
    private bool _isOtsInfoBarOpen = interactiveUser.IsOtsElevation;

    public string OtsInfoBarTitle => localization.GetString("Ots_InfoBar_Title");

    public string OtsInfoBarMessage => localization.GetString("Ots_InfoBar_Message");

    public void DismissOtsInfoBar() => IsOtsInfoBarOpen = false;
}

// Stand-in for CommunityToolkit.WinUI's ContentAlignment, which no registry here serves: where a SettingsCard puts its content.
namespace CommunityToolkit.WinUI.Controls;

public enum ContentAlignment
{
    Right,
}

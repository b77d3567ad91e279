using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>An info bar inside a card: always open and not closable; it goes when its message does.</summary>
public sealed partial class QuietInfoBar : InfoBar
{
    public QuietInfoBar()
    {
        IsOpen = true;
        IsClosable = false;
    }
}

/*
 * Displays zoom text supplied by the caller, replacing the label on each SetText call.
 */
#nullable enable

using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class ZoomIndicator : UserControl
{
    public ZoomIndicator()
    {
        InitializeComponent();
    }

    public void SetText(string text)
    {
        ZoomText.Text = text;
    }
}

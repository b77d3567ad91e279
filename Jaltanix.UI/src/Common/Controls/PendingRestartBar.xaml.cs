/*
 * Shows a pending-restart view model: it is stored as the control's DataContext, and setting it
 * refreshes the x:Bind bindings.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class PendingRestartBar : UserControl
{
    public PendingRestartBar()
    {
        InitializeComponent();
    }

    public PendingRestartViewModel? ViewModel
    {
        // Yields null when DataContext holds any other type.
        get => DataContext as PendingRestartViewModel;
        set
        {
            DataContext = value;
            // x:Bind bindings do not follow DataContext changes, so without this the markup keeps
            // showing the previous model.
            Bindings.Update();
        }
    }
}

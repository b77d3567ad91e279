using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class ReviewModeBar : UserControl
{
    public ReviewModeBar(ReviewModeBarViewModel viewModel)
    {
        // ViewModel must be set before InitializeComponent so the compiled x:Bind initial pass
        // reads a non-null source.
        ViewModel = viewModel;
        this.InitializeComponent();
        // x:Bind OneWay bindings keep tracking view-model changes; stopping them on unload
        // prevents updates reaching a detached bar; a later load binds again.
        this.Unloaded += (_, _) => Bindings.StopTracking();
        this.Loaded += (_, _) => Bindings.Update();
    }

    public ReviewModeBarViewModel ViewModel { get; }

    /// <summary>
    /// Fits the bar's description and status text to the available width.
    /// </summary>
    public void Fit(double available)
    {
        ModeBarLayout.Fit(available, BarGrid, ReviewModeDescriptionText, ReviewModeStatusText, 3, new Thickness(0));
    }

    private void ReviewModeApplyButton_Click(object sender, RoutedEventArgs e)
    {
        // CanExecute is checked because a click can arrive after the command's state changed,
        // since IsEnabled and x:Load only mirror view-model flags.
        if (ViewModel.ApplyReviewedConfigCommand.CanExecute(null))
        {
            ViewModel.ApplyReviewedConfigCommand.Execute(null);
        }
    }

    private void ReviewModeAcceptAllRemainingButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.AcceptAllRemainingCommand.CanExecute(null))
        {
            ViewModel.AcceptAllRemainingCommand.Execute(null);
        }
    }

    private void ReviewModeCancelButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.CancelReviewModeCommand.CanExecute(null))
        {
            ViewModel.CancelReviewModeCommand.Execute(null);
        }
    }
}

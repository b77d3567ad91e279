/*
 * Builds the action card's tree in code; the button, progress ring and both result icons share the
 * content grid's single cell, each tied through Load to one of Card's flags.
 */
using CommunityToolkit.WinUI.Controls;
using FluentIcons.Common;
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.WimUtil.Controls;

/// <summary>The tree of WizardActionCardView.xaml, built in code.</summary>
public sealed partial class WizardActionCardView
{
    private void InitializeComponent()
    {
        var b = new CodeBindings(() => this);

        var headerIcon = new FluentIcon();
        b.Set(headerIcon, FluentIcon.IconProperty, "Icon");

        var actionButton = new Button();
        b.Load(actionButton, "Card.HasButton");
        b.Set(actionButton, ContentControl.ContentProperty, "Card.ButtonText");
        b.Set(actionButton, ButtonBase.CommandProperty, "Card.ButtonCommand");

        var processingRing = new ProgressRing { IsActive = true };
        b.Load(processingRing, "Card.IsProcessing");
        var completeIcon = new FluentIcon { Icon = Icon.CheckmarkCircle };
        b.Load(completeIcon, "Card.IsComplete");
        var failedIcon = new FluentIcon { Icon = Icon.ErrorCircle };
        b.Load(failedIcon, "Card.HasFailed");

        var card = new SettingsCard
        {
            HeaderIcon = headerIcon,
            Header = b.Text("Card.Title"),
            Content = new Grid { Children = { actionButton, processingRing, completeIcon, failedIcon } },
        };
        b.Set(card, AutomationProperties.NameProperty, "Card.Title");
        b.Set(card, SettingsCard.DescriptionProperty, "Card.Description");
        b.Set(card, Control.IsEnabledProperty, "Card.IsEnabled");
        b.Set(card, Control.CornerRadiusProperty, "CornerRadius");

        var root = new Grid { Children = { card } };
        b.Set(root, ToolTipService.ToolTipProperty, "Card.DisabledReason");
        Content = root;
    }
}

/*
 * Builds parts of the settings page in code and binds each one by property path. Page-level parts
 * bind to ViewModel through paths written as nameof(SettingsViewModel.X), so the compiler checks
 * them. Row cards bind through literal strings such as "Name" or "FailedText", which nothing
 * checks against the row types. The profile and task cards are factory methods wrapped into
 * DataTemplates by CodeTemplateHost.Create. Those templates and the background selector are built
 * on first use and then cached, so one instance serves every row. Navigating to the page starts an
 * asynchronous load whose failures go to the log service; leaving it stops the view model's
 * watching.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Navigation;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Settings.ViewModels;

namespace Jaltanix.UI.Features.Settings;

/// <summary>
/// The card contents InitializeComponent places: the tray switches, the config buttons, the
/// profile rows and the background rows.
/// </summary>
public sealed partial class SettingsPage
{
    /// <summary>
    /// Both stay null until the matching property is first read; after that, the same template and
    /// selector serve every row.
    /// </summary>
    private DataTemplate? profileRowTemplate;
    private BackgroundRowTemplateSelector? backgroundRowSelector;

    /// <summary>The profiles, the sign-in task and the background tasks are read each time the page is shown.</summary>
    protected override void OnNavigatedTo(NavigationEventArgs e) =>
        ViewModel.LoadAsync().FireAndForget(App.Services.GetRequiredService<ILogService>());

    /// <summary>
    /// Pairs with OnNavigatedTo: each visit loads again after the previous departure has stopped
    /// watching.
    /// </summary>
    protected override void OnNavigatedFrom(NavigationEventArgs e) => ViewModel.StopWatching();

    /// <summary>
    /// On the first read, ??= builds the template from CreateProfileCard; every later read returns
    /// that same instance.
    /// </summary>
    private DataTemplate ProfileRowTemplate => profileRowTemplate ??= CodeTemplateHost.Create("SettingsPage.Profile", CreateProfileCard);

    /// <summary>The .g.cs templates for the notices and the mode, code-built cards for tasks and kept apps.</summary>
    private BackgroundRowTemplateSelector BackgroundRowSelector => backgroundRowSelector ??= new BackgroundRowTemplateSelector
    {
        ModeTemplate = ModeRowTemplate,
        EmptyListTemplate = EmptyListRowTemplate,
        FolderSafeTemplate = FolderSafeRowTemplate,
        FolderUnsafeTemplate = FolderUnsafeRowTemplate,
        CategoryTemplate = CodeTemplateHost.Create("SettingsPage.Category", CreateCategoryCard),
        TaskTemplate = CodeTemplateHost.Create("SettingsPage.Task", CreateTaskCard),
    };

    /// <summary>
    /// The third card passes an IsEnabled path, so start-in-tray can be greyed out through
    /// CanStartInTrayAtSignIn; the first two bind no IsEnabled at all.
    /// </summary>
    private object[] CreateTrayCards() =>
    [
        CreateToggleCard(nameof(SettingsViewModel.CloseToTrayHeader), nameof(SettingsViewModel.CloseToTrayDescription), nameof(SettingsViewModel.CloseToTray)),
        CreateToggleCard(nameof(SettingsViewModel.MinimizeToTrayHeader), nameof(SettingsViewModel.MinimizeToTrayDescription), nameof(SettingsViewModel.MinimizeToTray)),
        CreateToggleCard(nameof(SettingsViewModel.StartInTrayHeader), nameof(SettingsViewModel.StartInTrayDescription), nameof(SettingsViewModel.StartInTrayAtSignIn),
            nameof(SettingsViewModel.CanStartInTrayAtSignIn)),
    ];

    private StackPanel CreateConfigButtons()
    {
        // Import sits left of export, 8 apart; each button's text and command come from the view
        // model.
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        buttons.Children.Add(CreateCommandButton(nameof(SettingsViewModel.ImportButtonText), nameof(SettingsViewModel.ImportConfigCommand)));
        buttons.Children.Add(CreateCommandButton(nameof(SettingsViewModel.ExportButtonText), nameof(SettingsViewModel.ExportConfigCommand)));
        return buttons;
    }

    /// <summary>The name box and save, adding from a file, and the ring of a switch started here.</summary>
    private StackPanel CreateProfileButtons()
    {
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        // The ring is added first, so it sits left of the name box and shows while IsProfileBusy
        // is set.
        buttons.Children.Add(CreateBusyRing("ProfileBusyRing", nameof(SettingsViewModel.IsProfileBusy)));
        var name = new TextBox { MinWidth = 200 };
        Bind(name, TextBox.PlaceholderTextProperty, nameof(SettingsViewModel.ProfileNamePlaceholder));
        Bind(name, AutomationProperties.NameProperty, nameof(SettingsViewModel.ProfileNamePlaceholder));
        // OneTime reads the limit once when the binding is made; a later change to
        // ProfileNameMaxLength does not reach the box.
        Bind(name, TextBox.MaxLengthProperty, nameof(SettingsViewModel.ProfileNameMaxLength), BindingMode.OneTime);
        // Each keystroke reaches the view model, so Save is offered only for a name the profiles accept.
        BindingOperations.SetBinding(name, TextBox.TextProperty, new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(nameof(SettingsViewModel.NewProfileName)),
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });
        buttons.Children.Add(name);
        buttons.Children.Add(CreateCommandButton(nameof(SettingsViewModel.SaveProfileButtonText), nameof(SettingsViewModel.SaveProfileCommand)));
        buttons.Children.Add(CreateCommandButton(nameof(SettingsViewModel.AddProfileFromFileButtonText), nameof(SettingsViewModel.AddProfileFromFileCommand)));
        return buttons;
    }

    /// <summary>The switch turns keeping removed apps on or off; the rows below it show how and what.</summary>
    private SettingsExpander CreateKeepRemovedExpander()
    {
        // The toggle's accessible name is the expander's header, so a screen reader names the
        // switch after its card.
        var toggle = new ToggleSwitch();
        Bind(toggle, AutomationProperties.NameProperty, nameof(SettingsViewModel.KeepRemovedHeader));
        Bind(toggle, ToggleSwitch.IsOnProperty, nameof(SettingsViewModel.KeepRemovedEnabled), BindingMode.TwoWay);
        // ItemTemplate takes the selector, which picks a template for each item in
        // KeepRemovedChildren rather than one template for all of them.
        var expander = new SettingsExpander { Content = toggle, ItemTemplate = BackgroundRowSelector };
        Bind(expander, SettingsExpander.HeaderProperty, nameof(SettingsViewModel.KeepRemovedHeader));
        Bind(expander, SettingsExpander.DescriptionProperty, nameof(SettingsViewModel.KeepRemovedDescription));
        // OneTime reads the collection once; replacing the whole collection on the view model
        // later would not reach the expander.
        Bind(expander, SettingsExpander.ItemsSourceProperty, nameof(SettingsViewModel.KeepRemovedChildren), BindingMode.OneTime);
        return expander;
    }

    /// <summary>
    /// Returns the card it was given, so a caller can create and fill it in one expression.
    /// </summary>
    private static SettingsCard WithContent(SettingsCard card, object content)
    {
        card.Content = content;
        return card;
    }

    /// <summary>
    /// All paths are properties of ViewModel; headerPath serves both as the card's header and as
    /// the toggle's accessible name.
    /// </summary>
    private SettingsCard CreateToggleCard(string headerPath, string descriptionPath, string isOnPath, string? isEnabledPath = null)
    {
        var toggle = new ToggleSwitch();
        Bind(toggle, AutomationProperties.NameProperty, headerPath);
        Bind(toggle, ToggleSwitch.IsOnProperty, isOnPath, BindingMode.TwoWay);
        // With no path, IsEnabled is left unbound, so the toggle keeps its default enabled state.
        if (isEnabledPath is not null)
            Bind(toggle, Control.IsEnabledProperty, isEnabledPath);
        return WithContent(CreateCard(headerPath, descriptionPath), toggle);
    }

    /// <summary>A ring shown while the view model's flag is set.</summary>
    private ProgressRing CreateBusyRing(string name, string busyPath)
    {
        // IsActive stays true; only the Visibility binding hides and shows the ring.
        var ring = new ProgressRing { Name = name, IsActive = true };
        BindingOperations.SetBinding(ring, UIElement.VisibilityProperty, new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(busyPath),
            Converter = VisibleWhenTrue,
        });
        return ring;
    }

    private Button CreateCommandButton(string textPath, string commandPath)
    {
        var button = new Button();
        Bind(button, ContentControl.ContentProperty, textPath);
        // The command object is read once; the button's enabled state then follows that command's
        // CanExecute.
        Bind(button, ButtonBase.CommandProperty, commandPath, BindingMode.OneTime);
        return button;
    }

    /// <summary>The tool card with the task's own title and detail.</summary>
    private static UIElement CreateCategoryCard()
    {
        var card = CreateToolCard();
        // "Title" and "Detail" are resolved on the row item at run time, so a renamed row property
        // fails silently.
        BindRow(card, SettingsCard.HeaderProperty, "Title");
        BindRow(card, SettingsCard.DescriptionProperty, "Detail");
        return card;
    }

    /// <summary>
    /// A profile: its name and description, the failure line of its last switch, its badge, and apply,
    /// edit in the builder, export and (for the user's own) delete.
    /// </summary>
    private static UIElement CreateProfileCard()
    {
        var card = new SettingsCard();
        BindRow(card, SettingsCard.HeaderProperty, "Name");
        BindRow(card, SettingsCard.DescriptionProperty, "Description");

        var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        var failed = new TextBlock { Name = "ProfileFailedText", VerticalAlignment = VerticalAlignment.Center };
        // The failure line takes its text from FailedText and shows only while HasFailed is true.
        BindRow(failed, TextBlock.TextProperty, "FailedText");
        BindRow(failed, UIElement.VisibilityProperty, "HasFailed", VisibleWhenTrue);
        content.Children.Add(failed);
        // Both pills bind the same "Badge" path and differ only in which Show flag governs them.
        content.Children.Add(CreatePill("CleanBadge", "ShowCleanBadge", "Badge"));
        content.Children.Add(CreatePill("AttentionBadge", "ShowAttentionBadge", "Badge"));
        // Each tuple pairs a row text path with a row command path, giving apply, edit and export
        // in that order.
        foreach (var (text, command) in new[] { ("ApplyText", "Apply"), ("EditText", "Edit"), ("ExportText", "Export") })
        {
            var button = new Button();
            BindRow(button, ContentControl.ContentProperty, text);
            BindRow(button, ButtonBase.CommandProperty, command);
            content.Children.Add(button);
        }
        // Delete comes last and, unlike the three buttons above, is built through CreateButton
        // with the CanDelete path.
        content.Children.Add(CreateButton("ProfileDeleteButton", "CanDelete", "DeleteText", "Delete", false));

        card.Content = content;
        return card;
    }
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Dialogs;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// ContentDialogs over the main window. WinUI allows one open dialog per window, so each waits for
/// the one before it to close. Call on the UI thread.
/// </summary>
/// <remarks>The window is asked for only when a dialog opens, since the window's own bars take this service.</remarks>
public sealed class DialogService(Func<Window> window, ILocalizationService localization) : IDialogService
{
    private readonly SemaphoreSlim _oneAtATime = new(1, 1);

    public async Task<ConfirmationResult> ShowConfirmationAsync(ConfirmationRequest request)
    {
        var root = window().Content.XamlRoot;
        // The message may be a long list of names, so it scrolls within the window's height.
        var list = new ScrollViewer { Content = Text(request.Message) };
        var content = new StackPanel();
        content.Children.Add(list);
        var dialog = new ContentDialog
        {
            Title = request.Title,
            Content = DialogListLayout.Wrap(root, content, list, DialogListLayout.ConfirmationListLimit),
            PrimaryButtonText = Or(request.ConfirmButtonText, "Button_OK"),
            CloseButtonText = Or(request.CancelButtonText, "Button_Cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };
        return new ConfirmationResult(await ShowAsync(dialog) == ContentDialogResult.Primary);
    }

    public Task ShowInformationAsync(string message, string title) =>
        ShowAsync(new ContentDialog { Title = title, Content = Text(message), CloseButtonText = localization.GetString("Button_OK") });

    public Task ShowErrorAsync(string message) =>
        ShowAsync(new ContentDialog
        {
            Title = localization.GetString("Common_ActionFailed"),
            Content = Text(message),
            CloseButtonText = localization.GetString("Button_OK"),
        });

    public Task ShowSummaryAsync(SummaryRequest request) => AskSummaryAsync(request);

    public async Task<SummaryResult> AskSummaryAsync(SummaryRequest request)
    {
        var builder = new SummaryDialogBuilder(localization);
        var result = await ShowAsync(builder.Build(window().Content.XamlRoot, request));
        return new SummaryResult(result == ContentDialogResult.Primary, builder.CheckboxChecked);
    }

    private async Task<ContentDialogResult> ShowAsync(ContentDialog dialog)
    {
        await _oneAtATime.WaitAsync();
        try
        {
            dialog.XamlRoot = window().Content.XamlRoot;
            return await dialog.ShowAsync();
        }
        finally
        {
            _oneAtATime.Release();
        }
    }

    private string Or(string text, string key) => string.IsNullOrEmpty(text) ? localization.GetString(key) : text;

    private static TextBlock Text(string text) => new() { Text = text, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true };
}

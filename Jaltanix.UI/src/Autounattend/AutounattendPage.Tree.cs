/*
 * Builds the page in code: a titled section shell that hosts the answer-file settings view as its
 * content.
 */
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.Autounattend;

/// <summary>The tree of AutounattendPage.xaml, built in code.</summary>
public sealed partial class AutounattendPage
{
    private SectionPageShell Shell;
    private AutounattendSettingsView SettingsView;

    private void InitializeComponent()
    {
        SettingsView = new AutounattendSettingsView();
        Shell = new SectionPageShell
        {
            Title = "AUTOUNATTEND",
            Subtitle = "Answer file generator",
            IconGlyph = "\uF19C",
            PageContent = SettingsView,
        };
        Content = Shell;
    }
}

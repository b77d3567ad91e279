using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// The root of a DataTemplate whose tree is built in code. XamlReader.Load makes templates only
/// from markup, so the markup names this host and the builder it should ask for its content; the
/// content takes the item as DataContext like any template root.
/// </summary>
public sealed partial class CodeTemplateHost : ContentControl
{
    private static readonly Dictionary<string, Func<UIElement>> Builders = new();
    private string _builder = string.Empty;

    public CodeTemplateHost()
    {
        IsTabStop = false;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
    }

    /// <summary>Set from the template markup; builds the content at once.</summary>
    public string Builder
    {
        get => _builder;
        set
        {
            _builder = value;
            Content = Builders[value]();
        }
    }

    /// <summary>
    /// A template whose every instance is a fresh tree from <paramref name="build"/>. The name
    /// keys the builder: creating a template under a name used before replaces its builder.
    /// </summary>
    public static DataTemplate Create(string name, Func<UIElement> build)
    {
        Builders[name] = build;
        return (DataTemplate)XamlReader.Load(
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:controls=\"using:Jaltanix.UI.Features.Common.Controls\">" +
            "<controls:CodeTemplateHost Builder=\"" + name + "\" /></DataTemplate>");
    }
}

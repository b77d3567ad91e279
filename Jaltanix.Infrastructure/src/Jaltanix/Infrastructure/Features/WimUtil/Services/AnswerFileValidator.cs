using System.Xml;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Checks an answer file for faults setup stops on: XML that does not parse, components setup
/// cannot match, command lists it cannot order or run, and accounts it cannot create.
/// </summary>
internal sealed class AnswerFileValidator(IFileSystemService files) : IAnswerFileValidator
{
    private static readonly XNamespace U = AutounattendDocument.Unattend;
    private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

    // The attributes AutounattendDocument gives every component.
    private static readonly string[] ComponentAttributes = ["name", "processorArchitecture", "publicKeyToken", "language", "versionScope"];

    // Each command list, the element holding its command line, and the length setup takes.
    private static readonly (string List, string Command, string Line, int Limit)[] CommandLists =
    [
        ("RunSynchronous", "RunSynchronousCommand", "Path", 259),
        ("FirstLogonCommands", "SynchronousCommand", "CommandLine", 1024),
    ];

    // Windows refuses these in a local account name, which is at most 20 characters long.
    private static readonly char[] AccountNameInvalidChars = "\"/\\[]:;|=,+*?<>@".ToCharArray();

    public async Task<AnswerFileReport> ValidateAsync(string answerFile)
    {
        XDocument doc;
        try
        {
            doc = XDocument.Parse(await files.ReadAllTextAsync(answerFile).ConfigureAwait(false));
        }
        catch (XmlException e)
        {
            return new AnswerFileReport([new(AnswerFileRule.NotWellFormed, AnswerFileSeverity.Error, $"line {e.LineNumber}", e.Message)]);
        }
        return Check(doc);
    }

    internal static AnswerFileReport Check(XDocument doc)
    {
        var findings = new List<AnswerFileFinding>();
        void Add(AnswerFileRule rule, AnswerFileSeverity severity, XElement at, string detail) =>
            findings.Add(new(rule, severity, Where(at), detail));

        var root = doc.Root!;
        foreach (var component in root.Elements(U + "settings").Elements(U + "component"))
        {
            var missing = ComponentAttributes.Where(name => string.IsNullOrEmpty((string?)component.Attribute(name))).ToList();
            if (missing.Count > 0)
                Add(AnswerFileRule.ComponentAttributes, AnswerFileSeverity.Error, component, string.Join(", ", missing));
        }

        foreach (var (list, command, line, limit) in CommandLists)
        {
            foreach (var commands in root.Descendants(U + list))
            {
                var orders = new HashSet<int>();
                foreach (var entry in commands.Elements(U + command))
                {
                    var order = (string?)entry.Element(U + "Order");
                    if (!int.TryParse(order, out var number) || number < 1)
                        Add(AnswerFileRule.OrderInvalid, AnswerFileSeverity.Error, commands, order ?? string.Empty);
                    else if (!orders.Add(number))
                        Add(AnswerFileRule.OrderDuplicate, AnswerFileSeverity.Error, commands, order);
                    var text = (string?)entry.Element(U + line) ?? string.Empty;
                    if (string.IsNullOrWhiteSpace(text))
                        Add(AnswerFileRule.CommandEmpty, AnswerFileSeverity.Error, commands, order ?? string.Empty);
                    else if (text.Length > limit)
                        Add(AnswerFileRule.CommandTooLong, AnswerFileSeverity.Error, commands, $"{text.Length} > {limit}");
                }
            }
        }

        var accounts = root.Descendants(U + "LocalAccount").ToList();
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var account in accounts)
        {
            var name = (string?)account.Element(U + "Name") ?? string.Empty;
            if (name.Length is 0 or > 20 || name.IndexOfAny(AccountNameInvalidChars) >= 0 || name.Trim(' ', '.').Length == 0)
                Add(AnswerFileRule.AccountNameInvalid, AnswerFileSeverity.Error, account, name);
            else if (!names.Add(name))
                Add(AnswerFileRule.DuplicateAccountName, AnswerFileSeverity.Error, account, name);
        }
        if (accounts.Count > 0 && !accounts.Any(account => ((string?)account.Element(U + "Group") ?? string.Empty).Split(';')
                .Any(group => group.Trim().Equals("Administrators", StringComparison.OrdinalIgnoreCase))))
            Add(AnswerFileRule.NoAdministratorAccount, AnswerFileSeverity.Warning, accounts[0].Parent!, string.Empty);

        return new AnswerFileReport(findings)
        {
            IsJaltanixGenerated = root.Element(X + "Extensions")?.Element(X + "Generator") is not null,
        };
    }

    /// <summary>The pass, the component and the elements down to the one meant, such as specialize/Microsoft-Windows-Deployment/RunSynchronous.</summary>
    private static string Where(XElement element) => string.Join("/", element.AncestorsAndSelf().Reverse().Skip(1)
        .Select(e => (string?)e.Attribute("pass") ?? (string?)e.Attribute("name") ?? e.Name.LocalName));
}

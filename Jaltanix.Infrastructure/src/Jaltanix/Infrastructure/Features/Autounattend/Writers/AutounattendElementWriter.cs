/*
 * Writes each catalog setting whose id is not in the claimed set, choosing the value by control
 * kind: typed text, a disk-select key, or the selected state. WriteState is static and is also
 * called by the other writers. It puts a state's string payloads at their element paths, then
 * appends that state's synchronous commands and first-logon commands. Component is called for
 * oobeSystem Shell-Setup before any setting is handled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Autounattend.Writers;

internal sealed class AutounattendElementWriter(IReadOnlySet<string> claimed) : IAutounattendElementWriter
{
    internal IReadOnlySet<string> Claimed { get; } = claimed;

    public void Write(XDocument doc, AutounattendRenderContext context)
    {
        AutounattendDocument.Component(
            AutounattendDocument.Pass(doc, "oobeSystem"), "Microsoft-Windows-Shell-Setup");
        foreach (var setting in SettingCatalog.All)
        {
            // Ids in Claimed are not written here.
            if (Claimed.Contains(setting.Id))
            {
                continue;
            }
            // A setting continues only if it is answer-file-only or has at least one
            // AutounattendElement target.
            if (!setting.IsAnswerFileOnly && !setting.Targets.OfType<AutounattendElement>().Any())
            {
                continue;
            }
            switch (setting.Control)
            {
                case ControlKind.Text:
                    WriteValue(doc, setting, context.Text(setting.Id));
                    break;
                case ControlKind.DiskSelect:
                    WriteValue(doc, setting, context.Key(setting.Id));
                    break;
                // Other controls write the selected state, and a null state writes nothing.
                default:
                    var state = context.StateOf(setting.Id);
                    if (state is not null)
                    {
                        WriteState(doc, setting, state);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Each element target whose key is in state.Set and whose payload is a string gets that
    /// string. Missing keys and non-string payloads are skipped. Each AutounattendCommand then goes
    /// to its own pass and component, and each first-logon command goes to oobeSystem Shell-Setup.
    /// </summary>
    internal static void WriteState(XDocument doc, Setting setting, SettingState state)
    {
        foreach (var target in setting.Targets.OfType<AutounattendElement>())
        {
            if (!state.Set.TryGetValue(target.Key, out var value))
            {
                continue;
            }
            var leaf = value.WritePayload as string;
            if (leaf is null)
            {
                continue;
            }
            var node = AutounattendDocument.Component(AutounattendDocument.Pass(doc, target.Pass), target.Component);
            AutounattendDocument.ElementPath(node, target.Path).Value = leaf;
        }
        foreach (var command in state.Effects.OfType<AutounattendCommand>())
        {
            var node = AutounattendDocument.Component(AutounattendDocument.Pass(doc, command.Pass), command.Component);
            AutounattendDocument.AddRunSynchronousCommand(node, command.Command, command.Description);
        }
        foreach (var command in state.Effects.OfType<AutounattendFirstLogonCommand>())
        {
            AutounattendDocument.AddFirstLogonCommand(
                AutounattendDocument.Component(
                    AutounattendDocument.Pass(doc, "oobeSystem"),
                    "Microsoft-Windows-Shell-Setup"),
                command.Command, command.Description);
        }
    }

    /// <summary>
    /// Null or empty input writes nothing. Otherwise the same value goes to every element target's
    /// path.
    /// </summary>
    private static void WriteValue(XDocument doc, Setting setting, string? chosen)
    {
        if (string.IsNullOrEmpty(chosen))
        {
            return;
        }
        foreach (var target in setting.Targets.OfType<AutounattendElement>())
        {
            var node = AutounattendDocument.Component(AutounattendDocument.Pass(doc, target.Pass), target.Component);
            AutounattendDocument.ElementPath(node, target.Path).Value = chosen;
        }
    }
}

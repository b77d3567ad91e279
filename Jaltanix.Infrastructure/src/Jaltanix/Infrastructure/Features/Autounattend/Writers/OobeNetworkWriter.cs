/*
 * Writes the OOBE network setting's chosen state into the answer file. A label from the account
 * setting's Controls map takes priority over this setting's own selected label. The label is
 * matched against the catalog's states, and when nothing matches, nothing is written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Infrastructure.Features.Autounattend.Writers;

internal sealed class OobeNetworkWriter : IAutounattendElementWriter
{
    private const string SettingId = "autounattend-oobe-network";

    public IReadOnlyCollection<string> Handles => [SettingId];

    public void Write(XDocument doc, AutounattendRenderContext context)
    {
        var setting = SettingCatalog.ById[SettingId];
        var chosen = Decided(context) ?? context.StateOf(SettingId)?.Label;
        var state = setting.States.FirstOrDefault(state => state.Label == chosen);
        if (state is null)
        {
            return;
        }
        AutounattendElementWriter.WriteState(doc, setting, state);
    }

    /// <summary>
    /// Returns the label that the account state's Controls map holds for this setting id, or null
    /// when there is no state, no map or no entry.
    /// </summary>
    private static LocKey? Decided(AutounattendRenderContext context)
    {
        var controls = context.StateOf("autounattend-account")?.Controls;
        return controls is not null && controls.TryGetValue(SettingId, out var label)
            ? label
            : null;
    }
}

using FluentIcons.Common;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>A choice made for the media that does its work when the pending changes are applied.</summary>
public interface IMediaChoice
{
    /// <summary>The key of the title its row in the applied phases shows.</summary>
    string ApplyTitleKey { get; }

    Icon ApplyIcon { get; }

    /// <summary>The phase it runs in.</summary>
    ServicingPhase? ServicedIn { get; }

    bool NeedsApply { get; }

    /// <summary>Does its work; returns an error message, or null on success.</summary>
    Task<string?> ApplyAsync(IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}

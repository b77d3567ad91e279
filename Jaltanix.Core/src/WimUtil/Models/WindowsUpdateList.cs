using System;
using System.Collections.Generic;

namespace Jaltanix.Core.Features.WimUtil.Models
{
    /// <summary>
    /// The updates catalog: servicing builds and their updates.
    /// </summary>
    public sealed record WindowsUpdateList(
        int Schema,
        DateTimeOffset GeneratedAt,
        IReadOnlyList<WindowsUpdateBuild> Builds);

    /// <summary>One servicing build and its updates.</summary>
    public sealed record WindowsUpdateBuild(
        int Build,
        string Arch,
        string Name,
        IReadOnlyList<WindowsUpdate> Updates);
}

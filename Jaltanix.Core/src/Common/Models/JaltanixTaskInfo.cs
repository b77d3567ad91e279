/*
 * Immutable value record describing a task, whose last-run time and result default to null.
 */
using System;

namespace Jaltanix.Core.Features.Common.Models;

public sealed record JaltanixTaskInfo(
    string Name,
    string Command,
    string Arguments,
    string RunsAs,
    bool Enabled,
    DateTime? LastRun = null,
    int? LastResult = null
);

namespace Jaltanix.Core.Features.WimUtil.Models;

public enum UpdateInstallStepResult
{
    /// <summary>No update is staged, so the answer file was left alone.</summary>
    NotStaged,
    AlreadyPresent,
    Added,
    /// <summary>There was no answer file; one holding only this step was written.</summary>
    CreatedMinimal
}

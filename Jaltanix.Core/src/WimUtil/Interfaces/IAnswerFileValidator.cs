using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>Checks an autounattend.xml for faults that make setup stop or go wrong.</summary>
public interface IAnswerFileValidator
{
    Task<AnswerFileReport> ValidateAsync(string answerFile);
}

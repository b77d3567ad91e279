namespace Jaltanix.Core.Features.WimUtil.Models;

public enum AnswerFileRule
{
    /// <summary>The file could not be parsed at all, so nothing else was checked.</summary>
    ParserUnavailable,
}

public enum AnswerFileSeverity
{
    Warning,
    Error,
}

public enum AnswerFileVerdict
{
    Clean,
    MayFail,
    WillFail,
}

namespace Jaltanix.Core.Features.WimUtil.Models;

public enum AnswerFileRule
{
    /// <summary>A check could not run because its parser was unavailable.</summary>
    ParserUnavailable,
    /// <summary>The file is not well-formed XML, so nothing else was checked.</summary>
    NotWellFormed,
    /// <summary>A component lacks one of the attributes setup matches it by.</summary>
    ComponentAttributes,
    /// <summary>A command's Order is not a positive number.</summary>
    OrderInvalid,
    /// <summary>Two commands of one list share an Order.</summary>
    OrderDuplicate,
    CommandEmpty,
    /// <summary>A command is longer than its list allows.</summary>
    CommandTooLong,
    AccountNameInvalid,
    DuplicateAccountName,
    /// <summary>Accounts are created, but none of them is an administrator.</summary>
    NoAdministratorAccount,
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

using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Supplies the options of one OptionSource.</summary>
public interface IOptionProvider
{
    /// <summary>Whether two options of this setting name the same thing, by this source's rule.</summary>
    bool SameOption(Setting setting, DynamicOption first, DynamicOption second);

    /// <summary>What choosing the option does, such as making a power plan active.</summary>
    Effect EffectFor(Setting setting, DynamicOption option);
}

using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class CatalogScopeProviderTests
{
    [Theory]
    [InlineData(JaltanixMode.Install, BuilderTarget.CurrentPc, CatalogScope.CurrentMachine)]
    [InlineData(JaltanixMode.Builder, BuilderTarget.CurrentPc, CatalogScope.CurrentMachine)]
    [InlineData(JaltanixMode.Builder, BuilderTarget.Autounattend, CatalogScope.All)]
    public void Only_an_answer_file_reads_the_whole_catalog(JaltanixMode mode, BuilderTarget target, CatalogScope expected)
    {
        var modes = new ApplicationModeService();
        modes.SwitchTo(mode, target);

        Assert.Equal(expected, new CatalogScopeProvider(modes).Current);
    }
}

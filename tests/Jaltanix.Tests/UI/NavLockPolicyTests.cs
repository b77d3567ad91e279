/*
 * Checks NavLockPolicy.GateFor by the gate's name for each page tag, mode and builder target:
 * Autounattend, WimUtil and Optimize in Profile or Builder mode.
 */
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class NavLockPolicyTests
{
    [Theory]
    [InlineData("Autounattend", JaltanixMode.Profile, BuilderTarget.CurrentPc, "Open")]
    [InlineData("WimUtil", JaltanixMode.Profile, BuilderTarget.Autounattend, "Locked")]
    [InlineData("Autounattend", JaltanixMode.Builder, BuilderTarget.Autounattend, "EnterBuilder")]
    [InlineData("Optimize", JaltanixMode.Builder, BuilderTarget.CurrentPc, "Open")]
    public void Only_the_builder_pages_are_gated(string tag, JaltanixMode mode, BuilderTarget target, string gate) =>
        Assert.Equal(gate, NavLockPolicy.GateFor(tag, mode, target).ToString());
}

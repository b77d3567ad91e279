/*
 * These tests check how RegTargetReader.Read turns a RegTarget into a TargetReading. It reads the
 * target through an IDetectionContext, which here is a fake dictionary of path and value-name
 * pairs. The outcomes are a value, Absent when nothing is there, and Malformed when the stored
 * value has the wrong kind for the target's shape. A MessageDurationTarget is read through the
 * context's own method instead of a registry value.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.Core;

public class RegTargetReaderTests
{
    private const string Hkcu = @"HKEY_CURRENT_USER\Software\Test";
    private const string Hklm = @"HKEY_LOCAL_MACHINE\SOFTWARE\Test";

    /// <summary>
    /// A key exists when any stored pair lies under its path. A missing pair reads as null, and the
    /// message duration is always 7.
    /// </summary>
    private sealed class FakeContext(Dictionary<(string Path, string Name), object> values) : IDetectionContext
    {
        public bool KeyExists(string path) => values.Keys.Any(k => k.Path == path);
        public object? GetValue(string path, string valueName) => values.GetValueOrDefault((path, valueName));
        public object? GetMessageDuration(MessageDurationTarget target) => 7;
    }

    /// <summary>
    /// The value is stored only at Hkcu "V", and a null value leaves the store empty, so both the
    /// key and the value are absent.
    /// </summary>
    private static TargetReading Read(RegTarget target, object? value) =>
        RegTargetReader.Read(target, new FakeContext(value is null ? [] : new() { [(Hkcu, "V")] = value }));

    /// <summary>
    /// Builds a string target for value "V", under Hkcu unless other paths are given.
    /// </summary>
    private static RegTarget Value(string[]? paths = null) => new("k", paths ?? [Hkcu], "V", RegistryValueKind.String);

    [Fact]
    public void The_machine_value_wins_over_the_user_value()
    {
        var ctx = new FakeContext(new() { [(Hkcu, "V")] = "user", [(Hklm, "V")] = "machine" });

        // Both paths hold "V", and the reading is the HKLM one even though Hkcu comes first in the
        // list.
        Assert.Equal(TargetReading.Of("machine"), RegTargetReader.Read(Value([Hkcu, Hklm]), ctx));
    }

    [Fact]
    public void A_key_only_target_reads_the_key()
    {
        var target = new RegTarget("k", [Hkcu], null, RegistryValueKind.String);

        // With no value name, a present key reads as a value of null, while a missing key reads as
        // Absent.
        Assert.Equal(TargetReading.Of(null!), Read(target, "anything"));
        Assert.Equal(TargetReading.Absent, Read(target, null));
    }

    [Fact]
    public void Each_shape_reads_its_part_of_the_value()
    {
        // The key "B" matches "b" regardless of case, and the text splits only at the first '=',
        // so "b=2=3" gives "2=3". A missing key gives Absent.
        Assert.Equal(TargetReading.Of("2=3"), Read(Value() with { CompositeStringKey = "B" }, "a=1;b=2=3"));
        Assert.Equal(TargetReading.Absent, Read(Value() with { CompositeStringKey = "c" }, "a=1;b=2"));
        // "items:Wifi; clock" holds "Clock" after the prefix, with a space and different case, so
        // the reading is true. A list without the "items:" prefix gives false for Clock but true
        // for Wifi.
        Assert.Equal(TargetReading.Of(true), Read(Value() with { ListItem = "Clock", ListPrefix = "items:" }, "items:Wifi; clock"));
        Assert.Equal(TargetReading.Of(false), Read(Value() with { ListItem = "Clock", ListPrefix = "items:" }, "showonly:Clock"));
        Assert.Equal(TargetReading.Of(true), Read(Value() with { ListItem = "Wifi", ListPrefix = "items:" }, "showonly:Clock"));
        // 7 & 6 = 6 fills the whole mask and gives true. 4 & 6 = 4 leaves a bit missing and gives
        // false.
        Assert.Equal(TargetReading.Of(true), Read(Value() with { StringFlagMask = 6 }, "7"));
        Assert.Equal(TargetReading.Of(false), Read(Value() with { StringFlagMask = 6 }, "4"));
        // Byte 1 is 0x0C, and 0x0C & 0x04 is nonzero, so the reading is true. ByteOnly returns the
        // byte itself, and index 5 past a two-byte array gives Absent.
        Assert.Equal(TargetReading.Of(true), Read(Value() with { BitMask = 0x04, ByteIndex = 1 }, new byte[] { 0, 0x0C }));
        Assert.Equal(TargetReading.Of((byte)0x0C), Read(Value() with { ByteOnly = true, ByteIndex = 1 }, new byte[] { 0, 0x0C }));
        Assert.Equal(TargetReading.Absent, Read(Value() with { ByteOnly = true, ByteIndex = 5 }, new byte[] { 0, 0x0C }));
    }

    [Fact]
    public void A_value_of_the_wrong_kind_is_malformed_not_absent()
    {
        // An integer for a composite string and text for a byte mask are Malformed. Text that does
        // not parse for a flag mask counts as Absent instead.
        Assert.Equal(TargetReading.Malformed, Read(Value() with { CompositeStringKey = "a" }, 1));
        Assert.Equal(TargetReading.Malformed, Read(Value() with { BitMask = 1, ByteIndex = 0 }, "text"));
        Assert.Equal(TargetReading.Absent, Read(Value() with { StringFlagMask = 1 }, "not a number"));
    }

    [Fact]
    public void Message_duration_is_read_through_the_system() =>
        Assert.Equal(TargetReading.Of(7),
            Read(new MessageDurationTarget("k", [@"HKEY_CURRENT_USER\Control Panel\Accessibility"], "MessageDuration"), null));
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog
{
    #region value semantics

    /// <summary>
    /// Resolves the value written to registry for a single byte of a REG_BINARY
    /// value whose key already exists. Pure - no environment access.
    /// </summary>
    public static class BinaryValueRecovery
    {
        /// <summary>
        /// Lower bound for recovered buffers: buffers built here are at least this
        /// many bytes long.
        /// </summary>
        public const int MinimumLength = 12;

        /// <summary>
        /// Returns a writable byte array for the current value of the key. An existing
        /// byte array is returned as it is; a missing value yields a zeroed buffer of at
        /// least <paramref name="byteIndex"/> + 1 bytes and at least <see cref="MinimumLength"/>.
        /// If the key holds a string, its Unicode bytes are used as the seed, padded the
        /// same way. Any other value type yields null.
        /// </summary>
        public static byte[] Resolve(object currentValue, int byteIndex)
        {
            // The required length is at least 12 bytes and always covers byteIndex. For example,
            // byteIndex 3 gives 12 and byteIndex 20 gives 21.
            int required = Math.Max(MinimumLength, byteIndex + 1);

            switch (currentValue)
            {
                // An existing array is returned as the same instance and is not padded, so it can
                // be shorter than byteIndex + 1.
                case byte[] b:
                    return b;

                case null:
                    return new byte[required];

                case string s:
                    byte[] unicode = Encoding.Unicode.GetBytes(s);
                    // The UTF-16LE bytes (two per char) are never truncated, only zero-padded. For
                    // example, "abc" gives 6 bytes grown to 12, and an 8-char string gives 16
                    // bytes, which stays 16 for byteIndex 2.
                    byte[] grown = new byte[Math.Max(required, unicode.Length)];
                    Array.Copy(unicode, grown, unicode.Length);
                    return grown;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Whether the buffer for <paramref name="currentValue"/> is recovered from a
        /// string value.
        /// </summary>
        public static bool IsRecoveredFromString(object currentValue) =>
            currentValue is string;
    }

    #endregion

    #region single target readers

    /// <summary>
    /// Read-only interpretation of one registry/value target, shared by every
    /// detection shape. Pure: does not write, does not launch.
    /// </summary>
    public static class RegTargetReader
    {
        public const string ShowOnlyPrefix = "showonly:";

        /// <summary>
        /// Paths are tried HKLM-first; the first path holding a value wins.
        /// </summary>
        public static TargetReading Read(RegTarget target, IDetectionContext ctx)
        {
            if (target.ValueName is null)
            {
                // With no value name only key existence counts. A present key reads as present
                // with a null value.
                foreach (string path in OrderHklmFirst(target.Paths))
                    if (ctx.KeyExists(path))
                        return TargetReading.Of(null);
                return TargetReading.Absent;
            }

            object current = null;
            // The first non-null value wins, so an HKCU value is ignored whenever an HKLM path
            // holds one.
            foreach (string path in OrderHklmFirst(target.Paths))
            {
                object value = ReadValue(target, path, ctx);
                if (value is not null)
                {
                    current = value;
                    break;
                }
            }

            if (current is null)
                return TargetReading.Absent;

            // The shapes are tried in a fixed order: composite, list, flag mask, bit mask, byte
            // only. Only the first one the target sets is used.
            if (target.CompositeStringKey is string key)
            {
                if (current is not string composite)
                    return TargetReading.Malformed;
                foreach (string part in
                    composite.Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    // cut > 0 skips entries with an empty name. Only the first '=' splits, so with
                    // "a=1;b=2=3" the key "b" reads "2=3".
                    int cut = part.IndexOf('=');
                    if (cut > 0 && string.Equals(
                            part[..cut], key, StringComparison.OrdinalIgnoreCase))
                        return TargetReading.Of(part[(cut + 1)..]);
                }
                return TargetReading.Absent; // genuinely default: the composite omits this key
            }

            if (target.ListItem is string listItem)
            {
                if (current is not string text)
                    return TargetReading.Malformed;

                // The ListPrefix form wins over the show-only form. An item named in a show-only
                // list reads false, and one left out of it reads true.
                if (ListItems(text, target.ListPrefix) is { } items)
                    return TargetReading.Of(items.Contains(listItem, StringComparer.OrdinalIgnoreCase));

                if (ShowOnlyItems(text) is { } showOnly)
                    return TargetReading.Of(!showOnly.Contains(listItem, StringComparer.OrdinalIgnoreCase));

                // An unparseable list reads as disabled, not as genuinely default.
                return TargetReading.Of(false);
            }

            if (target.StringFlagMask is int flagMask)
            {
                if (current is not string flags)
                    return TargetReading.Malformed;
                // Every bit of the mask must be set: mask 6 matches "7" but not "4". A non-numeric
                // string reads as absent, not malformed.
                return long.TryParse(flags, out long bits)
                    ? TargetReading.Of((bits & flagMask) == flagMask)
                    : TargetReading.Absent;
            }

            if (target.BitMask is byte bitMask && target.ByteIndex is int index)
            {
                if (current is not byte[] bytes)
                    return TargetReading.Malformed;
                // An array too short for the index reads as absent, not malformed.
                return bytes.Length > index
                    ? TargetReading.Of((bytes[index] & bitMask) == bitMask)
                    : TargetReading.Absent;
            }

            if (target.ByteOnly && target.ByteIndex is int indexOnly)
            {
                if (current is not byte[] bytes)
                    return TargetReading.Malformed;
                return bytes.Length > indexOnly
                    ? TargetReading.Of(bytes[indexOnly])
                    : TargetReading.Absent;
            }

            // When no shape is set, the raw value is passed through.
            return TargetReading.Of(current);
        }

        public static object ReadValue(RegTarget target, string path, IDetectionContext ctx) =>
            target is MessageDurationTarget md
                ? ctx.GetMessageDuration(md)
                : ctx.GetValue(path, target.ValueName);

        /// <summary>
        /// Splits a prefixed, semicolon-separated item list; null when the value does
        /// not start with the prefix.
        /// </summary>
        public static List<string> ListItems(string value, string prefix) =>
            value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                ? value[prefix.Length..]
                    .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .ToList()
                : null;

        public static List<string> ShowOnlyItems(string value) =>
            ListItems(value, ShowOnlyPrefix);

        /// <summary>
        /// First throws when the setting has no RegTarget with this key.
        /// </summary>
        public static RegTarget Target(Setting setting, string key) =>
            setting.Targets.OfType<RegTarget>().First(t => t.Key == key);

        /// <summary>
        /// Absent and malformed readings both come back as null here.
        /// </summary>
        public static object Read(Setting setting, string key, IDetectionContext ctx) =>
            Read(Target(setting, key), ctx).Value;

        /// <summary>
        /// true sorts before false, and the ordering is stable, so the declared order is kept
        /// within each group.
        /// </summary>
        internal static IEnumerable<string> OrderHklmFirst(IReadOnlyList<string> paths) =>
            paths.OrderByDescending(p =>
                p.StartsWith("HKEY_LOCAL_MACHINE", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The result of reading one registry/value/composite/list target.
    /// </summary>
    public readonly record struct TargetReading(object Value, bool Present, bool KindMismatch)
    {
        /// <summary>The leaf was read with the expected kind.</summary>
        public static TargetReading Of(object value) => new(value, true, false);

        /// <summary>
        /// The leaf is absent. Reads as a miss, not as a match and not as malformed.
        /// </summary>
        public static readonly TargetReading Absent = new(null, false, false);

        /// <summary>
        /// The leaf is present but its type does not match the target's kind. This is
        /// kept apart from a genuinely absent leaf.
        /// </summary>
        public static readonly TargetReading Malformed = new(null, false, true);
    }

    #endregion

    #region inter-setting relationships

    /// <summary>
    /// Cross-setting link arithmetic. Pure: no environment access, no shared state;
    /// current states are supplied by the caller.
    /// </summary>
    public static class RelationshipResolver
    {
        /// <summary>
        /// A changed setting's outgoing links and child controls: the actions taking
        /// effect for one forward application.
        /// </summary>
        public static IReadOnlyList<ApplyAction> ResolveForward(
            Setting setting,
            LocKey targetStateLabel,
            Func<string, LocKey?> currentStateOf)
        {
            var actions = new List<ApplyAction>();
            var target = setting.States.FirstOrDefault(s => s.Label == targetStateLabel);
            // An unknown target label yields no actions.
            if (target is null)
                return actions;

            // The order of actions is Requires, then Enables, then child controls. The same id can
            // appear more than once.
            foreach (var link in target.Links.Where(l => l.Kind == LinkKind.Requires))
            {
                // Only when the required state is not already current
                if (currentStateOf(link.OtherId) != link.RequiredState)
                    actions.Add(new ApplyAction(link.OtherId, link.RequiredState, link.Force));
            }

            // Enables is unconditional: always driven, regardless of current state,
            // and always forced.
            foreach (var link in target.Links.Where(l => l.Kind == LinkKind.Enables))
                actions.Add(new ApplyAction(link.OtherId, link.RequiredState, Force: true));

            // Child controls are paired with the state this state gives them.
            if (target.Controls is { } controls)
                foreach (var (id, stateLabel) in controls)
                    actions.Add(new ApplyAction(id, stateLabel));

            return actions;
        }

        /// <summary>
        /// ReverseCascade: every other setting whose current state requires the changed
        /// setting in a state other than its new one, through a ReverseCascade link, is
        /// moved to its Windows-default state.
        /// </summary>
        public static IReadOnlyList<ApplyAction> ResolveReverseCascade(
            string changedSettingId, LocKey newStateLabel,
            IReadOnlyList<Setting> allSettings, Func<string, LocKey?> currentStateOf,
            WinBuild build)
        {
            var actions = new List<ApplyAction>();
            foreach (var other in allSettings)
            {
                var currentLabel = currentStateOf(other.Id);
                // A setting with no current state, or an unknown one, is skipped.
                var currentState = currentLabel is null ? null :
                    other.States.FirstOrDefault(s => s.Label == currentLabel);
                // "is not true" also skips a null currentState.
                if (currentState?.Links.Any(l => l.Kind == LinkKind.Requires
                        && l.OtherId == changedSettingId
                        && l.ReverseCascade
                        && l.RequiredState != newStateLabel) is not true)
                    continue;

                // The setting's own Windows-default state, not a fixed label.
                var defaultState = other.States
                    .FirstOrDefault(s => s.HasRole(RoleKind.WindowsDefault, build, PowerContext.Always))?.Label;
                // Nothing is queued when the setting has no Windows-default state for this build,
                // or is already in it.
                if (defaultState is not null && currentStateOf(other.Id) != defaultState)
                    actions.Add(new ApplyAction(other.Id, defaultState.Value, IsReset: true));
            }
            return actions;
        }

        /// <summary>
        /// After a child control changed, brings each parent that controls it to the
        /// first state whose Control entries all match the children's current states.
        /// </summary>
        public static IReadOnlyList<ApplyAction> ResolveReverseSync(
            string changedChildId,
            IReadOnlyList<Setting> allSettings,
            Func<string, LocKey?> currentStateOf)
        {
            var actions = new List<ApplyAction>();
            foreach (var parent in allSettings)
            {
                // Only parents gated on this child at all.
                if (!parent.States.Any(st => st.Controls?.ContainsKey(changedChildId) == true))
                    continue;

                // First-match over States in declaration order.
                LocKey? match = null;
                // States without Control entries are skipped here and are only used as the
                // fallback below.
                foreach (var state in parent.States.Where(s => s.Controls is { Count: > 0 }))
                {
                    // Every Control entry of the state must match, not just the changed child's.
                    if (state.Controls.All(kv => currentStateOf(kv.Key) == kv.Value))
                    {
                        match = state.Label;
                        break;
                    }
                }

                // No fully-matching Control entry - fall back to a state without Control
                // entries if one exists; otherwise leave the parent's current state untouched.
                match ??= parent.States.FirstOrDefault(s => s.Controls is null || s.Controls.Count == 0)?.Label;

                // Nothing is queued when the parent is already in the matched state.
                if (match is { } label && currentStateOf(parent.Id) != label)
                    actions.Add(new ApplyAction(parent.Id, label, false));
            }
            return actions;
        }
    }

    #endregion
}

/*
 * Builds the windowsPE disk layout and install target from the autounattend-disk state and three
 * typed numbers. Option1 gives a recovery, EFI, MSR and Windows layout with a GPT recovery type,
 * and Option2 gives a recovery, active NTFS system and Windows layout with the MBR recovery type.
 * Create and modify entries are numbered separately, and a running partition counter assigns ids.
 * The disk setting's own state is applied after the layout, and InstallTo then points at the
 * Windows partition.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Infrastructure.Features.Autounattend.Writers;

internal sealed class DiskConfigurationWriter : IAutounattendElementWriter
{
    private static readonly XNamespace U = AutounattendDocument.Unattend;
    private const string RecoveryTypeGpt = "de94bba4-06d1-4d40-a16a-bfd50179d6ac";
    private const string RecoveryTypeMbr = "0x27";
    private const int MsrSizeMb = 16;

    /// <summary>
    /// These four ids are the ones whose values this writer reads.
    /// </summary>
    public IReadOnlyCollection<string> Handles =>
        ["autounattend-disk", "autounattend-disk-number", "autounattend-disk-system-size", "autounattend-disk-recovery-size"];

    public void Write(XDocument doc, AutounattendRenderContext context)
    {
        var setting = SettingCatalog.ById["autounattend-disk"];
        var state = context.StateOf("autounattend-disk");
        if (state is null)
        {
            return;
        }
        // Only the Option1 and Option2 labels produce a layout. A missing state or any other label
        // leaves the document unchanged.
        var automatic = state.Label == LocKey.Setting.AutounattendDisk.Option1;
        var reuse = state.Label == LocKey.Setting.AutounattendDisk.Option2;
        if (!automatic && !reuse)
        {
            return;
        }
        // Blank or unparsable text falls back to the default: disk 0, system 300 MB, and recovery
        // 0, which means no recovery partition.
        var diskNumber = Megabytes(context.Text("autounattend-disk-number"), 0);
        var systemSize = Megabytes(context.Text("autounattend-disk-system-size"), 300);
        var recoverySize = Megabytes(context.Text("autounattend-disk-recovery-size"), 0);
        var create = new List<XElement>();
        var modify = new List<XElement>();
        // Example with Option1 and a recovery size of 500: the created partitions are Primary 500,
        // EFI 300, MSR 16 and an extended Primary. The recovery partition gets id 1, the system
        // partition id 2 and Windows id 4.
        var partition = 0;
        if (recoverySize > 0)
        {
            create.Add(CreatePartition(create.Count + 1, "Primary", recoverySize));
            modify.Add(ModifyPartition(
                modify.Count + 1, ++partition, "Recovery", "NTFS",
                typeId: automatic ? RecoveryTypeGpt : RecoveryTypeMbr));
        }
        // Option1 creates EFI and MSR partitions, and the system partition is formatted FAT32.
        if (automatic)
        {
            create.Add(CreatePartition(create.Count + 1, "EFI", systemSize));
            modify.Add(ModifyPartition(modify.Count + 1, ++partition, "System", "FAT32"));
            // MSR gets no ModifyPartition entry, but it still occupies a partition number.
            // Incrementing the counter keeps the Windows id in line with the creation order.
            create.Add(CreatePartition(create.Count + 1, "MSR", MsrSizeMb));
            partition++;
        }
        else
        {
            create.Add(CreatePartition(create.Count + 1, "Primary", systemSize));
            modify.Add(ModifyPartition(modify.Count + 1, ++partition, "System", "NTFS", active: true));
        }
        // A null size makes this partition Extend, so it takes the remaining space.
        create.Add(CreatePartition(create.Count + 1, "Primary", null));
        // Without a recovery partition this is 3 for Option1 and 2 for Option2.
        var installPartition = ++partition;
        modify.Add(ModifyPartition(
            modify.Count + 1, installPartition, "Windows", "NTFS", "C"));
        var pass = AutounattendDocument.Pass(doc, "windowsPE");
        var setup = AutounattendDocument.Component(pass, "Microsoft-Windows-Setup");
        var configuration = AutounattendDocument.Child(setup, "DiskConfiguration");
        configuration.Add(new XElement(
            U + "Disk",
            new XAttribute(AutounattendDocument.Wcm + "action", "add"),
            new XElement(U + "DiskID", diskNumber),
            new XElement(U + "WillWipeDisk", "true"),
            new XElement(U + "CreatePartitions", create),
            new XElement(U + "ModifyPartitions", modify)));
        // The disk setting's element targets and commands are applied after the layout.
        AutounattendElementWriter.WriteState(doc, setting, state);
        // InstallTo uses the same disk and the Windows partition id computed above.
        var install = AutounattendDocument.Child(setup, "ImageInstall");
        install.Add(new XElement(
            U + "OSImage",
            new XElement(
                U + "InstallTo",
                new XElement(U + "DiskID", diskNumber),
                new XElement(U + "PartitionID", installPartition))));
    }

    /// <summary>
    /// A null size writes Extend=true in place of a Size element.
    /// </summary>
    private static XElement CreatePartition(int order, string type, int? size)
    {
        return new XElement(
            U + "CreatePartition",
            new XAttribute(AutounattendDocument.Wcm + "action", "add"),
            new XElement(U + "Order", order),
            new XElement(U + "Type", type),
            size is { } megabytes
                ? new XElement(U + "Size", megabytes)
                : new XElement(U + "Extend", "true"));
    }

    /// <summary>
    /// Letter, Active and TypeID are added only when given, in that order.
    /// </summary>
    private static XElement ModifyPartition(
        int order, int partitionId, string label, string format,
        string? letter = null, bool active = false, string? typeId = null)
    {
        var result = new XElement(
            U + "ModifyPartition",
            new XAttribute(AutounattendDocument.Wcm + "action", "add"),
            new XElement(U + "Order", order),
            new XElement(U + "PartitionID", partitionId),
            new XElement(U + "Label", label),
            new XElement(U + "Format", format));
        if (letter is not null)
        {
            result.Add(new XElement(U + "Letter", letter));
        }
        if (active)
        {
            result.Add(new XElement(U + "Active", "true"));
        }
        if (typeId is not null)
        {
            result.Add(new XElement(U + "TypeID", typeId));
        }
        return result;
    }

    /// <summary>
    /// NumberStyles.None accepts digits only, so signs, whitespace, overflow, null or empty input
    /// all return the fallback.
    /// </summary>
    private static int Megabytes(string? typed, int fallback)
    {
        return int.TryParse(typed, NumberStyles.None, CultureInfo.InvariantCulture, out var value) ? value : fallback;
    }
}

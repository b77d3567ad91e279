using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Utilities;

// Locks the program's machine-wide folder. SYSTEM and Administrators may write to it.
// Every other user may only read what is in it and run it.
internal static class FolderLock
{
    // Only ever used at machine scope.
    public static string DefaultRoot => AppDataPaths.InstalledMachineRoot;

    /// <summary>
    /// SecurityIdentifier compares by value, so these static SIDs can be checked with == against
    /// SIDs read from an ACL.
    /// </summary>
    private static readonly SecurityIdentifier System = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
    private static readonly SecurityIdentifier Administrators = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
    private static readonly SecurityIdentifier Users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
    /// <summary>
    /// The TrustedInstaller service SID, written out because WellKnownSidType has no member for it.
    /// </summary>
    private static readonly SecurityIdentifier TrustedInstaller = new SecurityIdentifier(
        "S-1-5-80-956008885-3418522649-1831038044-1853292631-2271478464");

    // SYSTEM and Administrators get full control, Users get read and execute,
    // and nobody else gets anything.
    private static readonly (SecurityIdentifier Who, FileSystemRights Rights, string Icacls)[] RootGrants =
    {
        (System, FileSystemRights.FullControl, "F"),
        (Administrators, FileSystemRights.FullControl, "F"),
        (Users, FileSystemRights.ReadAndExecute, "RX"),
    };

    /// <summary>
    /// Container and object inherit together make each root rule reach subfolders and files alike.
    /// </summary>
    private const InheritanceFlags Everything = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
    private const FileSystemRights WriteRights =
        FileSystemRights.WriteData | FileSystemRights.AppendData
        | FileSystemRights.CreateFiles | FileSystemRights.CreateDirectories
        | FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete | FileSystemRights.ChangePermissions
        | FileSystemRights.TakeOwnership;

    // The same grants, written as icacls arguments.
    public static string IcaclsGrantArguments =>
        string.Join(' ', RootGrants.Select(grant => $"'*{grant.Who.Value}:(OI)(CI){grant.Icacls}'"));

    public static bool IsElevated()
    {
        // The token is disposed once the role check is done; the principal only needs it for this
        // call.
        using var identity = WindowsIdentity.GetCurrent();
        return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
    }

    // Checks the folder and everything in it against the lock. When apply is set, it puts
    // right whatever differs. Links inside the folder are removed and counted as problems.
    // Returns the number of problems found.
    public static int Run(string root, bool apply, ILogService log)
    {
        var problems = 0;
        var top = new DirectoryInfo(root);
        if (!top.Exists)
        {
            return 0;
        }
        // A link root is refused before any ACL read or write, since both would act on the target.
        if (top.Attributes.HasFlag(FileAttributes.ReparsePoint))
        {
            // Locking a link would lock whatever it points at.
            log.LogWarning($"{root} is a link, not locking it");
            return 1;
        }

        // The root is compared against the exact lock; the children are only checked for unsafe
        // rules and owners.
        if (!RootMatches(top.GetAccessControl()))
        {
            problems++;
            if (apply)
            {
                top.SetAccessControl(BuildRootSecurity());
            }
        }
        // Children are walked even when the root already matched, since a child can carry its own
        // rules.
        problems += WalkChildren(top, apply, log);
        if (problems > 0 && apply)
        {
            log.LogInformation($"Locked {root}: fixed {problems} permission problem(s)");
        }

        return problems;
    }

    // Checks everything under `directory`. The directory itself is the caller's business.
    private static int WalkChildren(DirectoryInfo directory, bool apply, ILogService log)
    {
        var problems = 0;

        // A null result means the listing was denied, which differs from an empty folder.
        var entries = TryList(directory);
        if (entries == null)
        {
            problems++;
            // A failed listing is counted once, and is listed again only after ownership has been
            // taken back.
            if (apply && TakeBack(directory, log))
            {
                entries = TryList(directory);
            }
            if (entries == null)
            {
                log.LogWarning($"Could not read {directory.FullName}, so what is inside it was not checked");

                return problems;
            }
        }

        foreach (var entry in entries)
        {
            // Links are never followed or fixed, so no ACL change can reach their target.
            if (entry.Attributes.HasFlag(FileAttributes.ReparsePoint))
            {
                problems++;
                if (apply)
                {
                    RemoveLink(entry, log);
                }

                continue;
            }

            // Only directories and runnable files are checked. Plain data files are left alone.
            if (entry is DirectoryInfo || IsRunnable(entry.Name))
            {
                try
                {
                    // FixChild adds at most one problem per entry, however many rules are wrong on
                    // it.
                    problems += FixChild(entry, apply);
                }
                catch (UnauthorizedAccessException)
                {
                    // Even the ACL cannot be read, so take ownership back.
                    problems++;
                    if (apply && !TakeBack(entry, log))
                    {
                        log.LogWarning($"Could not take back {entry.FullName}");
                    }
                }
                catch (Exception ex) when (ex is IOException or InvalidOperationException)
                {
                    log.LogDebug($"Could not check permissions on {entry.FullName}: {ex.Message}");
                }
            }

            // Recursion runs after the directory's own ACL is fixed, so its listing may succeed
            // afterwards.
            if (entry is DirectoryInfo subdir)
            {
                problems += WalkChildren(subdir, apply, log);
            }
        }

        return problems;
    }

    private static List<FileSystemInfo>? TryList(DirectoryInfo directory)
    {
        try
        {
            // Nothing is skipped by attribute, so hidden and system entries are checked too.
            // Without IgnoreInaccessible a denied folder throws instead of listing as empty.
            return directory.EnumerateFileSystemInfos("*", new EnumerationOptions
            {
                AttributesToSkip = FileAttributes.None,
                IgnoreInaccessible = false,
            }).ToList();
        }
        catch (UnauthorizedAccessException)
        {
            return null;
        }
    }

    // Makes Administrators the owner and resets the DACL so that it simply inherits from
    // the parent. After that, the entry can be read and fixed again.
    private static bool TakeBack(FileSystemInfo entry, ILogService log)
    {
        try
        {
            // Taking ownership of an entry whose ACL denies us needs this privilege; being an
            // administrator is not enough without it.
            ProcessPrivilege.Enable("SeTakeOwnershipPrivilege");
            if (entry is DirectoryInfo directory)
            {
                // The owner is set on its own first, because as owner we may then rewrite a DACL
                // that we could not touch before.
                var grabbed = new DirectorySecurity();
                grabbed.SetOwner(Administrators);
                directory.SetAccessControl(grabbed);

                var replacement = new DirectorySecurity();
                // An empty unprotected DACL leaves the entry with only what it inherits from the
                // locked folder above.
                replacement.SetAccessRuleProtection(isProtected: false, preserveInheritance: false);
                directory.SetAccessControl(replacement);
            }
            else
            {
                var file = (FileInfo)entry;
                var grabbed = new FileSecurity();
                grabbed.SetOwner(Administrators);
                file.SetAccessControl(grabbed);

                var replacement = new FileSecurity();
                replacement.SetAccessRuleProtection(isProtected: false, preserveInheritance: false);
                file.SetAccessControl(replacement);
            }

            return true;
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or IOException or InvalidOperationException
            or global::System.ComponentModel.Win32Exception)
        {
            log.LogDebug($"Could not take ownership of {entry.FullName}: {ex.Message}");
            return false;
        }
    }

    private static void RemoveLink(FileSystemInfo link, ILogService log)
    {
        try
        {
            if (link is DirectoryInfo)
            {
                // Removes the link itself. The folder it points at is left alone.
                global::System.IO.Directory.Delete(link.FullName, false);
            }
            else
            {
                global::System.IO.File.Delete(link.FullName);
            }
            log.LogWarning($"Removed the link {link.FullName} from the Jaltanix folder");
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or IOException)
        {
            log.LogWarning($"Could not remove the link {link.FullName}: {ex.Message}");
        }
    }

    // Makes sure `path` is a folder with the same lock as the root. A folder that already
    // exists without that lock is deleted and created again. Returns whether the folder
    // ends up private.
    public static bool EnsurePrivateFolder(string path, ILogService log)
    {
        try
        {
            var info = new DirectoryInfo(path);
            if (info.Exists && !IsPrivate(info))
            {
                // Someone else made this folder, so replace it. A link is removed without
                // deleting through it into what it points at.
                log.LogWarning($"{path} is not private, replacing it");
                // Deleting a link recursively would delete the contents of its target, so links
                // are removed without recursion.
                global::System.IO.Directory.Delete(path, recursive: !info.Attributes.HasFlag(FileAttributes.ReparsePoint));
                info.Refresh();
            }
            if (!info.Exists)
            {
                // The parent has to exist first; only the folder itself gets the lock.
                var parent = info.Parent;
                // Only a missing parent is created, and without the lock; the lock is applied only
                // by the Create call that follows.
                if (parent is { Exists: false })
                {
                    parent.Create();
                }
                // Creating with the security already set leaves no moment when the folder has
                // default permissions.
                info.Create(BuildRootSecurity());
            }

            if (IsPrivate(info))
            {
                return true;
            }

            log.LogWarning($"{path} is not private after it was created");
            return false;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not make {path} private: {ex.Message}");
            return false;
        }
    }

    // Says whether a wallpaper picture may be written at `path`. The path must be a full
    // picture path under the wallpaper folder, at most one folder deep. The folders on the
    // way are created, or checked, with the root's lock. A file already at that spot must be
    // a plain file with a trusted ACL.
    public static bool EnsureProtectedPictureDestination(string path, ILogService log)
    {
        try
        {
            var wallpapers = new DirectoryInfo(@"C:\Wallpapers\Jaltanix");
            var fullPath = Path.GetFullPath(path);
            // Comparing with the full path rejects relative paths and paths with ".." segments.
            // The trailing separator makes sure a sibling such as "Jaltanix2" does not count as
            // inside the folder.
            if (!string.Equals(path, fullPath, StringComparison.OrdinalIgnoreCase)
                || !fullPath.StartsWith(wallpapers.FullName + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                || !PictureFileConstants.IsPicture(fullPath))
            {
                return false;
            }

            // Example: "C:\Wallpapers\Jaltanix\a\b.jpg" gives ["a", "b.jpg"]. Three or more parts
            // are refused.
            var parts = Path.GetRelativePath(wallpapers.FullName, fullPath).Split(Path.DirectorySeparatorChar);
            // Trailing dots and spaces are refused because Windows strips them, which could make a
            // name point somewhere other than it reads.
            if (parts.Length > 2 || parts.Any(part => part.Length == 0 || part.EndsWith('.') || part.EndsWith(' ')
                || part.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || WindowsFileNames.IsReservedDeviceName(part)))
            {
                return false;
            }

            var wallpapersParent = wallpapers.Parent!;
            var drive = wallpapersParent.Parent!;
            // The drive root is not created or locked, so it has to be a real directory whose ACL
            // already stops others from swapping the folder below.
            if (!IsDirectoryWithoutLink(drive.FullName) || !CanProtectChild(drive.GetAccessControl()))
            {
                return false;
            }
            if (!EnsureOwnedDirectory(wallpapersParent) || !EnsureOwnedDirectory(wallpapers))
            {
                return false;
            }

            var folder = new DirectoryInfo(Path.GetDirectoryName(fullPath)!);
            // When the picture is one level deep, the subfolder also has to be owned and locked,
            // and must sit directly under the wallpaper folder.
            if (!string.Equals(folder.FullName, wallpapers.FullName, StringComparison.OrdinalIgnoreCase)
                && (!string.Equals(folder.Parent?.FullName, wallpapers.FullName, StringComparison.OrdinalIgnoreCase)
                    || !EnsureOwnedDirectory(folder)))
            {
                return false;
            }

            var attributes = ExistingAttributes(fullPath);
            if (attributes == null)
            {
                return true;
            }

            // The attributes are read again after the ACL check, so a file turned into a link or
            // folder in the meantime is refused.
            return (attributes.Value & (FileAttributes.Directory | FileAttributes.ReparsePoint)) == 0
                && CanWriteProtectedPicture(new FileInfo(fullPath).GetAccessControl())
                && ExistingAttributes(fullPath) is { } current
                && (current & (FileAttributes.Directory | FileAttributes.ReparsePoint)) == 0;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidOperationException
            or ArgumentException)
        {
            log.LogWarning($"Could not protect wallpaper destination '{path}': {ex.Message}");
            return false;
        }
    }

    // Whether a child folder created under this directory stays safe. The directory must have
    // a DACL and a trusted owner. No untrusted account may create files in it, delete from it,
    // change its permissions or take it over.
    internal static bool CanProtectChild(DirectorySecurity security)
    {
        if (!HasDacl(security) || !OwnerIsTrusted(security))
        {
            return false;
        }
        // Inherited rules count here, because a child created in this folder would receive them.
        return UnsafeRules(security, includeInherited: true)
            .All(rule => (rule.FileSystemRights & (FileSystemRights.CreateFiles
                | FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete
                | FileSystemRights.ChangePermissions | FileSystemRights.TakeOwnership)) == 0);
    }

    /// <summary>
    /// A null DACL grants everyone full access, so it has to be told apart from an empty one.
    /// </summary>
    private static bool HasDacl(FileSystemSecurity security) =>
        new RawSecurityDescriptor(security.GetSecurityDescriptorBinaryForm(), 0).DiscretionaryAcl != null;

    private static bool CanWriteProtectedPicture(FileSecurity security) =>
        HasDacl(security) && OwnerIsTrusted(security) && UnsafeRules(security, includeInherited: true).Count == 0
        && security.GetAccessRules(true, true, typeof(SecurityIdentifier)).Cast<FileSystemAccessRule>().Any(rule =>
            rule.AccessControlType == AccessControlType.Allow && rule.IdentityReference == Users &&
            (rule.FileSystemRights & FileSystemRights.ReadAndExecute) == FileSystemRights.ReadAndExecute) &&
        !security.GetAccessRules(true, true, typeof(SecurityIdentifier)).Cast<FileSystemAccessRule>().Any(rule =>
            rule.AccessControlType == AccessControlType.Deny);

    private static FileAttributes? ExistingAttributes(string path)
    {
        try
        {
            return File.GetAttributes(path);
        }
        catch (Exception ex) when (ex is FileNotFoundException or DirectoryNotFoundException)
        {
            return null;
        }
    }

    private static bool IsDirectoryWithoutLink(string path) => ExistingAttributes(path) is { } attributes
        && (attributes & (FileAttributes.Directory | FileAttributes.ReparsePoint)) == FileAttributes.Directory;

    private static bool EnsureOwnedDirectory(DirectoryInfo directory)
    {
        if (ExistingAttributes(directory.FullName) == null)
        {
            directory.Create(BuildRootSecurity());
        }

        // The check is repeated after the ACL read, so a link that appears while the ACL is read
        // is still caught.
        return IsDirectoryWithoutLink(directory.FullName) && RootMatches(directory.GetAccessControl())
            && IsDirectoryWithoutLink(directory.FullName);
    }

    private static bool IsPrivate(DirectoryInfo info)
    {
        // An existing link passes every other check - owner, rules, the fixed ACL - while
        // Windows still hands out whatever it points at, so it is never "private".
        info.Refresh();
        // Refresh drops the cached attributes, so a link created since this DirectoryInfo was made
        // is still seen.
        if (info.Attributes.HasFlag(FileAttributes.ReparsePoint))
        {
            return false;
        }

        var actual = info.GetAccessControl();
        return OwnerIsTrusted(actual) && RootMatches(actual);
    }

    // Whether `actual` is exactly what BuildRootSecurity puts on the folder, compared by
    // SID + rights + inheritance flags rather than as string SDDL.
    // A protected DACL of explicit Allow rules, one per entry of RootGrants, naming nobody else,
    // owned by Administrators.
    internal static bool RootMatches(DirectorySecurity actual)
    {
        // A root that still inherits, or is owned by someone else, fails even when all its rules
        // are correct.
        if (!actual.AreAccessRulesProtected
            || actual.GetOwner(typeof(SecurityIdentifier)) as SecurityIdentifier != Administrators)
        {
            return false;
        }

        var wanted = BuildRootSecurity()
            .GetAccessRules(true, false, typeof(SecurityIdentifier))
            .Cast<FileSystemAccessRule>()
            .ToList();
        var rules = actual.GetAccessRules(true, true, typeof(SecurityIdentifier)).Cast<FileSystemAccessRule>().ToList();

        // An equal count together with each wanted rule being found rules out any extra rules.
        // Synchronize is masked out because Windows adds it to granted rights.
        return rules.Count == wanted.Count
            && wanted.All(want => rules.Any(have =>
                   have.AccessControlType == AccessControlType.Allow
                   && !have.IsInherited
                   && have.IdentityReference == want.IdentityReference
                   && have.InheritanceFlags == want.InheritanceFlags
                   && have.PropagationFlags == want.PropagationFlags
                   && ((uint)have.FileSystemRights & ~(uint)FileSystemRights.Synchronize)
                       == ((uint)want.FileSystemRights & ~(uint)FileSystemRights.Synchronize)));
    }

    // The lock for a root. It is owned by Administrators, shut off from inheritance above it,
    // and passed down to everything below it. The rules are fixed (see RootGrants).
    internal static DirectorySecurity BuildRootSecurity()
    {
        var security = new DirectorySecurity();
        security.SetOwner(Administrators);
        // Protection without preserving inheritance drops everything from above, so only
        // RootGrants apply.
        security.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);
        foreach (var (who, rights, _) in RootGrants)
        {
            security.AddAccessRule(new FileSystemAccessRule(who, rights, Everything, PropagationFlags.None,
                AccessControlType.Allow));
        }

        return security;
    }

    // Allow rules that let an untrusted account write, delete, change permissions or take
    // ownership. With `includeInherited`, inherited rules count too, except rules that only
    // reach what is below.
    internal static List<FileSystemAccessRule> UnsafeRules(FileSystemSecurity security,
        bool includeInherited = false) =>
        security.GetAccessRules(true, includeInherited, typeof(SecurityIdentifier))
            .Cast<FileSystemAccessRule>()
            .Where(rule => rule.AccessControlType == AccessControlType.Allow
                && (rule.FileSystemRights & (FileSystemRights.WriteData | FileSystemRights.AppendData
                    | FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete
                    | FileSystemRights.ChangePermissions | FileSystemRights.TakeOwnership)) != 0
                && (!includeInherited || !rule.PropagationFlags.HasFlag(PropagationFlags.InheritOnly))
                && !IsTrusted((SecurityIdentifier)rule.IdentityReference))
            .ToList();

    /// <summary>
    /// Extensions are matched by the final extension only: "a.ps1.txt" does not count, while ".xml"
    /// does.
    /// </summary>
    private static readonly string[] RunnableExtensions = { ".ps1", ".cmd", ".bat", ".exe", ".dll", ".reg", ".vbs", ".js", ".xml" };
    internal static bool IsRunnable(string fileName) =>
        RunnableExtensions.Contains(Path.GetExtension(fileName), StringComparer.OrdinalIgnoreCase);

    // Whether someone other than SYSTEM, Administrators or TrustedInstaller could have changed
    // this file or folder. That is the case when it has an untrusted owner, or when any rule,
    // inherited rules included, gives an untrusted account write rights. A path whose ACL
    // cannot be read counts as changeable.
    public static bool CanBeChangedByOthers(string path)
    {
        try
        {
            // A path that exists as neither a file nor a folder goes the file route, and the
            // failed read counts as changeable.
            var security = Directory.Exists(path)
                ? (FileSystemSecurity)new DirectoryInfo(path).GetAccessControl()
                : new FileInfo(path).GetAccessControl();
            return !OwnerIsTrusted(security) || UnsafeRules(security, includeInherited: true).Count > 0;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException
            or InvalidOperationException)
        {
            return true;
        }
    }

    // Whether the owner is SYSTEM, Administrators or TrustedInstaller.
    private static bool OwnerIsTrusted(FileSystemSecurity security) =>
        security.GetOwner(typeof(SecurityIdentifier)) is SecurityIdentifier owner && IsTrusted(owner);

    internal static bool IsTrusted(SecurityIdentifier sid) =>
        sid == System || sid == Administrators || sid == TrustedInstaller;

    private static int FixChild(FileSystemInfo entry, bool apply)
    {
        var isDir = entry is DirectoryInfo;
        FileSystemSecurity security = isDir ? ((DirectoryInfo)entry).GetAccessControl() : ((FileInfo)entry).GetAccessControl();
        var unsafeRules = UnsafeRules(security);
        var badOwner = !OwnerIsTrusted(security);
        // This is true when the entry has been cut off from inheritance, so it may not follow the
        // root's lock.
        var inheritanceBlocked = security.AreAccessRulesProtected;
        if (unsafeRules.Count == 0 && !badOwner && !inheritanceBlocked)
        {
            return 0;
        }

        if (apply)
        {
            if (inheritanceBlocked)
            {
                // Turn inheritance back on, so the child follows the lock on the folder above it.
                security.SetAccessRuleProtection(isProtected: false, preserveInheritance: true);
            }
            foreach (var rule in unsafeRules)
            {
                // Only explicit unsafe rules are removed, since UnsafeRules is called here without
                // inherited ones.
                security.RemoveAccessRuleSpecific(rule);
            }
            if (badOwner)
            {
                security.SetOwner(Administrators);
            }
            if (isDir)
            {
                ((DirectoryInfo)entry).SetAccessControl((DirectorySecurity)security);
            }
            else
            {
                ((FileInfo)entry).SetAccessControl((FileSecurity)security);
            }
        }

        return 1;
    }
}

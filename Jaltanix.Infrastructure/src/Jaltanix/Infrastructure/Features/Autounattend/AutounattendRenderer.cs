using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Autounattend.ScriptSections;
using Jaltanix.Infrastructure.Features.Autounattend.Serialization;
using Jaltanix.Infrastructure.Features.Autounattend.Writers;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;

namespace Jaltanix.Infrastructure.Features.Autounattend;

/// <summary>
/// Writes autounattend.xml from the builder's selection: the skeleton filled by the element
/// writers, the accounts and the computer name, the carried config and files, and two scripts for
/// the settings that live in the registry — one run as SYSTEM in specialize, one at each user's
/// first sign-in.
/// </summary>
internal sealed class AutounattendRenderer(IFileSystemService files)
{
    /// <summary>Rows of name, displayName, group, password and autoLogon ("true" signs that account in after setup).</summary>
    internal const string AccountsId = "autounattend-accounts";

    /// <summary>Where the own installers are on the new PC; the image utility copies them there when asked to stage them.</summary>
    internal const string InstallersFolder = @"C:\ProgramData\Jaltanix\Unattend\Installers";

    internal const string SystemScriptPath = EmbeddedScriptSection.ScriptFolder + @"\Specialize.ps1";
    internal const string UserScriptPath = EmbeddedScriptSection.ScriptFolder + @"\UserOnce.ps1";

    private static readonly XNamespace U = AutounattendDocument.Unattend;
    private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

    // The providers turn a chosen option into what it does and read nothing of this PC, so one serves every file.
    private static readonly OptionProviderRegistry OptionProviders = new();

    /// <summary>
    /// Renders the file and writes it, unless its check finds a fault that would stop setup; then
    /// nothing is written and the faults are thrown.
    /// </summary>
    public async Task<EmitResult> SaveAsync(SelectionSet set, int? targetBuild, string path, CancellationToken cancellationToken = default)
    {
        var (doc, result) = Render(set, targetBuild);
        AnswerFileValidator.Check(doc).ThrowIfInvalidGenerated();
        await AnswerFileSteps.SaveAsync(files, path, doc, cancellationToken).ConfigureAwait(false);
        return result;
    }

    /// <summary>The answer file for the set; a null build means the running one, as in a config.</summary>
    public static (XDocument Document, EmitResult Result) Render(SelectionSet set, int? targetBuild)
    {
        // The answer-file rules settle the set first, so the file and the config it carries agree.
        set = AutounattendInputService.Enforce(JaltanixOnNewPc.Enforce(set));
        var doc = AutounattendDocument.NewSkeleton();
        var context = new AutounattendRenderContext(set);
        IAutounattendElementWriter[] dedicated = [new DiskConfigurationWriter(), new OobeNetworkWriter()];
        var claimed = dedicated.SelectMany(writer => writer.Handles)
            .Concat([AccountsId, UniqueComputerName.NameSettingId, UniqueComputerName.SettingId])
            .ToHashSet();
        new AutounattendElementWriter(claimed).Write(doc, context);
        // The dedicated writers read their settings from the catalog by id, so one whose settings
        // the catalog lacks has nothing to write.
        foreach (var writer in dedicated.Where(writer => writer.Handles.All(id => SettingCatalog.Find(id) is not null)))
            writer.Write(doc, context);

        var build = targetBuild is { } number ? new WinBuild(number, 0) : ConfigLoadService.CurrentBuild;
        var signIn = WriteAccounts(doc, set);
        var result = Emit(set, build, claimed) with { SignInAfterSetup = signIn };

        var typed = context.Text(UniqueComputerName.NameSettingId);
        var unique = set.Value(UniqueComputerName.SettingId) is ChoiceValue.Toggle { On: true } or ChoiceValue.CheckBox { Checked: true };
        if (!unique && !string.IsNullOrWhiteSpace(typed))
            doc.Pass("specialize").Component("Microsoft-Windows-Shell-Setup").Child("ComputerName").Value = typed.Trim();

        var scripts = UserScriptFiles.From(set);
        var system = new StringBuilder();
        foreach (var (feature, script) in result.SystemPassByFeature)
            system.AppendLine("# " + feature).Append(script);
        if (unique)
            AppendComputerName(system, typed);
        foreach (var script in scripts.Where(script => script.Run == RunContext.System))
            system.AppendLine(RunLine(script));
        foreach (var installer in OwnInstaller.From(set))
            system.AppendLine(InstallLine(installer));
        if (AutounattendCleanup.Wanted(set))
            CleanupScriptSection.AppendCleanupTask(system, AutounattendCleanup.Options(set), string.Empty);

        var user = new StringBuilder();
        foreach (var (feature, script) in result.UserPassByFeature)
            user.AppendLine("# " + feature).Append(script);
        foreach (var script in scripts.Where(script => script.Run == RunContext.User))
            user.AppendLine(RunLine(script));

        var version = (Assembly.GetEntryAssembly() ?? typeof(AutounattendRenderer).Assembly).GetName().Version?.ToString() ?? string.Empty;
        var extensions = doc.Extensions();
        extensions.Add(
            new XElement(X + "Generator", new XAttribute("version", version)),
            new XElement(X + "Config", AnswerFileConfig.Serialize(CarriedConfig(set, targetBuild, version))));
        foreach (var file in set.Files)
            extensions.Add(new XElement(X + "File", new XAttribute("path", file.Destination), new XAttribute("encoding", "base64"), file.Base64));
        // Carried as the bytes each kind of script needs (a .reg file as UTF-16, for one), since
        // the extract command writes text as UTF-8.
        foreach (var script in scripts)
            extensions.Add(new XElement(X + "File", new XAttribute("path", script.Path), new XAttribute("encoding", "base64"),
                Convert.ToBase64String(MediaPayloads.BytesOf(new XElement(X + "File", new XAttribute("path", script.Path), script.Content)))));

        // Each new user runs the user script once at first sign-in, through the default profile.
        if (user.Length > 0)
        {
            AnswerFileSteps.EnsureScriptFile(doc.Root!, UserScriptPath, user.ToString());
            system.AppendLine(@"reg.exe load HKU\DefaultUser C:\Users\Default\NTUSER.DAT")
                .AppendLine(@"[Microsoft.Win32.Registry]::SetValue('HKEY_USERS\DefaultUser\Software\Microsoft\Windows\CurrentVersion\RunOnce', 'JaltanixUserOnce', "
                    + $"'powershell.exe -NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"{UserScriptPath}\"')")
                .AppendLine(@"reg.exe unload HKU\DefaultUser");
        }
        if (system.Length > 0)
            AnswerFileSteps.EnsureScriptFile(doc.Root!, SystemScriptPath, system.ToString());
        if (extensions.Elements(X + "File").Any())
        {
            // The carried files are written to disk first, then the setup script runs.
            var deployment = doc.Pass("specialize").Component("Microsoft-Windows-Deployment");
            var runSynchronous = deployment.Child("RunSynchronous");
            var existing = runSynchronous.Elements(U + "RunSynchronousCommand").ToList();
            var order = AnswerFileSteps.NextOrder(existing);
            AnswerFileSteps.AddExtractCommandIfMissing(runSynchronous, existing, ref order);
            if (system.Length > 0)
                deployment.AddRunSynchronousCommand($"powershell.exe -NoProfile -ExecutionPolicy Bypass -File \"{SystemScriptPath}\"",
                    "Apply the Jaltanix settings");
        }
        return (doc, result);
    }

    /// <summary>
    /// The scripts of the chosen settings that are not answer-file settings, by feature and side.
    /// Ops with no setup form and choices that name nothing are reported, not written.
    /// </summary>
    private static EmitResult Emit(SelectionSet set, WinBuild build, IReadOnlySet<string> claimed)
    {
        var system = new Dictionary<string, string>();
        var user = new Dictionary<string, string>();
        var warnings = new List<string>();
        PowerPlanChoice? plan = null;
        foreach (var choice in set.Settings)
        {
            if (SettingCatalog.Find(choice.SettingId) is not { } setting)
            {
                // The settings written here by id need no catalog entry.
                if (!claimed.Contains(SettingIdAliases.Normalize(choice.SettingId)))
                    warnings.Add(ApplyOpScriptEmitter.MissingSettingMessage(choice.SettingId));
                continue;
            }
            if (setting.IsAnswerFileOnly || ApplyOpScriptEmitter.IsUnselectedAction(setting, choice.Value))
                continue;
            if (ApplyOpScriptEmitter.OpsFor(setting, choice.Value, SettingCatalog.All, build, OptionProviders) is not { } ops)
            {
                warnings.Add(ApplyOpScriptEmitter.UnresolvedMessage(setting, choice.Value));
                continue;
            }
            var feature = SettingCatalog.FeatureById[setting.Id];
            foreach (var op in ops)
            {
                if (op is EffectOp { Effect: PowerPlanEffect power })
                    plan = new PowerPlanChoice(power.Guid, choice.Value is ChoiceValue.Keyed keyed ? keyed.Label : power.Guid);
                if (ApplyOpScriptEmitter.ScriptFor(op) is not { } script)
                {
                    warnings.Add($"'{setting.Id}': {op.GetType().Name} cannot run during setup, so it is left out");
                    continue;
                }
                var side = script.User ? user : system;
                side[feature] = side.GetValueOrDefault(feature) + script.Script + Environment.NewLine;
            }
        }
        // No op the catalog yields sets a power value, so there are no power rows to write.
        return new EmitResult(system, user, [], plan, warnings, string.Empty);
    }

    /// <summary>
    /// One local account per row, as typed (a bad name is left for the check to refuse). The first
    /// row marked for automatic sign-in signs in once after setup; its name is returned, or empty.
    /// </summary>
    private static string WriteAccounts(XDocument doc, SelectionSet set)
    {
        if (set.Value(AccountsId) is not ChoiceValue.List { Rows.Count: > 0 } accounts)
            return string.Empty;
        var shell = doc.Pass("oobeSystem").Component("Microsoft-Windows-Shell-Setup");
        var local = shell.ElementPath("UserAccounts/LocalAccounts");
        var signIn = string.Empty;
        foreach (var row in accounts.Rows)
        {
            var name = Field(row, "name");
            var password = Field(row, "password");
            var displayName = Field(row, "displayName");
            var group = Field(row, "group");
            local.Add(new XElement(U + "LocalAccount",
                new XAttribute(AutounattendDocument.Wcm + "action", "add"),
                Password(password),
                displayName.Length > 0 ? new XElement(U + "DisplayName", displayName) : null,
                new XElement(U + "Group", group.Length > 0 ? group : "Administrators"),
                new XElement(U + "Name", name)));
            if (signIn.Length == 0 && bool.TryParse(Field(row, "autoLogon"), out var autoLogon) && autoLogon)
            {
                signIn = name;
                shell.Child("AutoLogon").Add(
                    Password(password),
                    new XElement(U + "Enabled", "true"),
                    new XElement(U + "LogonCount", "1"),
                    new XElement(U + "Username", name));
            }
        }
        return signIn;
    }

    /// <summary>Setup reads an account's and the automatic sign-in's password with the same suffix.</summary>
    private static XElement Password(string password) => new(U + "Password",
        new XElement(U + "Value", AccountPasswords.Obscure(password, "Password")),
        new XElement(U + "PlainText", "false"));

    private static string Field(ChoiceValue.ListRow row, string key) => row.Values.GetValueOrDefault(key, string.Empty).Trim();

    /// <summary>
    /// Names the machine during setup, from its own serial number, else its network card, else by
    /// chance, by UniqueComputerName's rules, so no two machines fed this file share a name.
    /// </summary>
    private static void AppendComputerName(StringBuilder sb, string? typed)
    {
        var length = UniqueComputerName.EndingLength;
        var placeholders = string.Join(", ", UniqueComputerName.PlaceholderSerials.Select(ApplyOpScriptEmitter.Quote));
        sb.AppendLine($$"""
            $serial = "$((Get-CimInstance Win32_BIOS).SerialNumber)" -replace '[^A-Za-z0-9]'
            $mac = "$((Get-CimInstance Win32_NetworkAdapter -Filter 'PhysicalAdapter=True' | Where-Object MACAddress | Select-Object -First 1).MACAddress)" -replace '[^0-9A-Fa-f]'
            if ($serial.Length -ge {{length}} -and @($serial.ToUpperInvariant().ToCharArray() | Select-Object -Unique).Count -gt 1 -and $serial -notin @({{placeholders}})) { $ending = $serial.Substring($serial.Length - {{length}}) }
            elseif ($mac.Length -ge {{length}}) { $ending = $mac.Substring($mac.Length - {{length}}) }
            else { $ending = '{0:X{{length}}}' -f (Get-Random -Maximum 65536) }
            $name = '{{UniqueComputerName.Prefix(typed)}}-' + $ending.ToUpperInvariant()
            Set-ItemProperty -LiteralPath 'HKLM:\SYSTEM\CurrentControlSet\Control\ComputerName\ComputerName' -Name ComputerName -Value $name
            Set-ItemProperty -LiteralPath 'HKLM:\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters' -Name 'NV Hostname' -Value $name
            """);
    }

    /// <summary>An own installer's place on the new PC, by its file name.</summary>
    internal static string InstalledFrom(OwnInstaller installer) => $@"{InstallersFolder}\{Path.GetFileName(installer.FilePath)}";

    /// <summary>Runs an own installer with its switches and waits for it; one that is not on the PC is left out.</summary>
    private static string InstallLine(OwnInstaller installer)
    {
        var path = ApplyOpScriptEmitter.Quote(InstalledFrom(installer));
        var arguments = installer.SilentSwitches.Length > 0 ? " -ArgumentList " + ApplyOpScriptEmitter.Quote(installer.SilentSwitches) : string.Empty;
        return $"if (Test-Path -LiteralPath {path}) {{ Start-Process -FilePath {path}{arguments} -Wait }}";
    }

    private static string RunLine(UserScriptFile script) => script.Extension switch
    {
        ".ps1" => $"& powershell.exe -NoProfile -ExecutionPolicy Bypass -File '{script.Path}'",
        ".reg" => $"reg.exe import '{script.Path}'",
        _ => $"cmd.exe /c '{script.Path}'",
    };

    /// <summary>
    /// The set as a config file to read back: its settings, with account passwords encoded, and
    /// its apps. Carried files travel as File elements beside it, not inside it.
    /// </summary>
    private static JaltanixConfigFile CarriedConfig(SelectionSet set, int? targetBuild, string version)
    {
        var settings = set.Settings.Select(choice => SettingIdAliases.Normalize(choice.SettingId) == AccountsId && choice.Value is ChoiceValue.List list
            ? choice with
            {
                Value = new ChoiceValue.List([.. list.Rows.Select(row => new ChoiceValue.ListRow(new Dictionary<string, string>(row.Values)
                {
                    ["password"] = AccountPasswords.Obscure(Field(row, "password"), "Password"),
                }))]),
            }
            : choice).ToList();
        var config = ConfigFileMapper.ToFile(set with { Settings = settings, Files = [] }, SettingCatalog.ByFeature);
        config.Version = version;
        config.TargetBuild = targetBuild;
        return config;
    }
}

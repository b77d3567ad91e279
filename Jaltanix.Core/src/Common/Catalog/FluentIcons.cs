/*
 * Holds a fixed catalog of 285 named Icon values. Each one is built once as a static readonly
 * field from IconPack.Fluent and a string that matches the field's own identifier character for
 * character. Code that reads a field such as FluentIcons.Search gets the pack and the name
 * together. A misspelt field name fails to compile, whereas a misspelt string passed straight to
 * Icon would not. There are no methods and no call order to follow. The runtime runs every
 * initializer before any field is first read, and the fields cannot be reassigned afterwards.
 * Entries are kept in ordinal, case-sensitive order of their names.
 */
namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// Fluent icons used in the Jaltanix UI.
/// </summary>
public static class FluentIcons
{
    /// <summary>
    /// Each initializer uses a target-typed new, so it calls the Icon constructor with two
    /// arguments: the pack, which is the same for every entry, and the name string. When adding or
    /// renaming an entry, keep the string equal to the identifier. Otherwise the name callers type
    /// and the name Icon receives drift apart, and nothing in this class would catch it.
    /// </summary>
    public static readonly Icon Alert = new(IconPack.Fluent, "Alert");
    /// <summary>
    /// A base name sorts before every longer name that starts with it. So Alert comes first, then
    /// AlertBadge, AlertOff, AlertOn and AlertUrgent, with those four ordered by their first
    /// differing letter: B, then O, then U.
    /// </summary>
    public static readonly Icon AlertBadge = new(IconPack.Fluent, "AlertBadge");
    public static readonly Icon AlertOff = new(IconPack.Fluent, "AlertOff");
    public static readonly Icon AlertOn = new(IconPack.Fluent, "AlertOn");
    public static readonly Icon AlertUrgent = new(IconPack.Fluent, "AlertUrgent");
    /// <summary>
    /// The class has no static constructor, so field initializers run in textual order as one type
    /// initialization. The runtime may run it at any point before the first field is read. Reading
    /// FluentIcons.Alert alone still builds all 285 Icon values. If any constructor call throws,
    /// every later read of any field here fails with a TypeInitializationException, not only the
    /// bad entry.
    /// </summary>
    public static readonly Icon AlignCenterHorizontal = new(IconPack.Fluent, "AlignCenterHorizontal");
    public static readonly Icon Apps = new(IconPack.Fluent, "Apps");
    public static readonly Icon AppsAddIn = new(IconPack.Fluent, "AppsAddIn");
    public static readonly Icon AppsListDetail = new(IconPack.Fluent, "AppsListDetail");
    /// <summary>
    /// readonly only stops a field being assigned outside initialization; it does not say whether
    /// the Icon object itself can change. const is not an option, because the language allows const
    /// only for built-in constant types such as numbers, strings and enums. Icon is built with
    /// constructor arguments, so it is none of those.
    /// </summary>
    public static readonly Icon ArrowBetweenDown = new(IconPack.Fluent, "ArrowBetweenDown");
    public static readonly Icon ArrowClockwise = new(IconPack.Fluent, "ArrowClockwise");
    public static readonly Icon ArrowCounterclockwiseInfo = new(IconPack.Fluent, "ArrowCounterclockwiseInfo");
    public static readonly Icon ArrowDownload = new(IconPack.Fluent, "ArrowDownload");
    public static readonly Icon ArrowRouting = new(IconPack.Fluent, "ArrowRouting");
    public static readonly Icon ArrowSwap = new(IconPack.Fluent, "ArrowSwap");
    public static readonly Icon ArrowSync = new(IconPack.Fluent, "ArrowSync");
    public static readonly Icon ArrowSyncOff = new(IconPack.Fluent, "ArrowSyncOff");
    public static readonly Icon ArrowTrending = new(IconPack.Fluent, "ArrowTrending");
    public static readonly Icon ArrowTrendingDown = new(IconPack.Fluent, "ArrowTrendingDown");
    public static readonly Icon ArrowUpLeft = new(IconPack.Fluent, "ArrowUpLeft");
    /// <summary>
    /// The digit in Battery0 and Battery2 is part of the identifier, not an index; the two are
    /// unrelated fields. In ordinal order a digit sorts below any letter ('0' is 48, 'C' is 67),
    /// which is why both precede BatteryCharge and BatteryWarning.
    /// </summary>
    public static readonly Icon Battery0 = new(IconPack.Fluent, "Battery0");
    public static readonly Icon Battery2 = new(IconPack.Fluent, "Battery2");
    public static readonly Icon BatteryCharge = new(IconPack.Fluent, "BatteryCharge");
    public static readonly Icon BatteryWarning = new(IconPack.Fluent, "BatteryWarning");
    public static readonly Icon Beaker = new(IconPack.Fluent, "Beaker");
    public static readonly Icon BookDefault = new(IconPack.Fluent, "BookDefault");
    public static readonly Icon BookmarkMultiple = new(IconPack.Fluent, "BookmarkMultiple");
    /// <summary>
    /// Bot and BotSparkle are separate fields with separate Icon instances. Nothing in this class
    /// ties a variant to its base name, so each one is reached only through its own identifier.
    /// </summary>
    public static readonly Icon Bot = new(IconPack.Fluent, "Bot");
    public static readonly Icon BotSparkle = new(IconPack.Fluent, "BotSparkle");
    public static readonly Icon Box = new(IconPack.Fluent, "Box");
    public static readonly Icon BoxDismiss = new(IconPack.Fluent, "BoxDismiss");
    public static readonly Icon Braces = new(IconPack.Fluent, "Braces");
    public static readonly Icon BrainCircuit = new(IconPack.Fluent, "BrainCircuit");
    public static readonly Icon BranchCompare = new(IconPack.Fluent, "BranchCompare");
    public static readonly Icon BriefcaseMedical = new(IconPack.Fluent, "BriefcaseMedical");
    public static readonly Icon BriefcaseSearch = new(IconPack.Fluent, "BriefcaseSearch");
    public static readonly Icon BrightnessHigh = new(IconPack.Fluent, "BrightnessHigh");
    public static readonly Icon Broom = new(IconPack.Fluent, "Broom");
    public static readonly Icon Bug = new(IconPack.Fluent, "Bug");
    public static readonly Icon Building = new(IconPack.Fluent, "Building");
    public static readonly Icon BuildingShop = new(IconPack.Fluent, "BuildingShop");
    public static readonly Icon CalendarClock = new(IconPack.Fluent, "CalendarClock");
    public static readonly Icon CalendarMonth = new(IconPack.Fluent, "CalendarMonth");
    public static readonly Icon CalendarWeekStart = new(IconPack.Fluent, "CalendarWeekStart");
    public static readonly Icon Call = new(IconPack.Fluent, "Call");
    public static readonly Icon CallExclamation = new(IconPack.Fluent, "CallExclamation");
    public static readonly Icon Camera = new(IconPack.Fluent, "Camera");
    public static readonly Icon CameraOff = new(IconPack.Fluent, "CameraOff");
    public static readonly Icon ChatDismiss = new(IconPack.Fluent, "ChatDismiss");
    public static readonly Icon ChatHistory = new(IconPack.Fluent, "ChatHistory");
    public static readonly Icon ChatOff = new(IconPack.Fluent, "ChatOff");
    public static readonly Icon ChatWarning = new(IconPack.Fluent, "ChatWarning");
    public static readonly Icon CheckboxChecked = new(IconPack.Fluent, "CheckboxChecked");
    public static readonly Icon ChevronDown = new(IconPack.Fluent, "ChevronDown");
    public static readonly Icon ChevronUp = new(IconPack.Fluent, "ChevronUp");
    public static readonly Icon CircleHalfFill = new(IconPack.Fluent, "CircleHalfFill");
    public static readonly Icon ClipboardClock = new(IconPack.Fluent, "ClipboardClock");
    public static readonly Icon ClockAlarm = new(IconPack.Fluent, "ClockAlarm");
    public static readonly Icon ClockPause = new(IconPack.Fluent, "ClockPause");
    public static readonly Icon ClockWarning = new(IconPack.Fluent, "ClockWarning");
    public static readonly Icon CloudArrowUp = new(IconPack.Fluent, "CloudArrowUp");
    public static readonly Icon CloudOff = new(IconPack.Fluent, "CloudOff");
    public static readonly Icon CloudSync = new(IconPack.Fluent, "CloudSync");
    public static readonly Icon CloudWords = new(IconPack.Fluent, "CloudWords");
    /// <summary>
    /// In expressions written inside this class, an unqualified Color names this field rather than
    /// any type called Color. The same holds for Image, Timer, Window and Document below. Code
    /// added here that calls static members of such a type must qualify the type name, or it will
    /// bind to the Icon field and fail to compile.
    /// </summary>
    public static readonly Icon Color = new(IconPack.Fluent, "Color");
    public static readonly Icon CommentBadge = new(IconPack.Fluent, "CommentBadge");
    public static readonly Icon CommentText = new(IconPack.Fluent, "CommentText");
    public static readonly Icon Connector = new(IconPack.Fluent, "Connector");
    public static readonly Icon Cube = new(IconPack.Fluent, "Cube");
    public static readonly Icon CurrencyDollarEuro = new(IconPack.Fluent, "CurrencyDollarEuro");
    public static readonly Icon Cursor = new(IconPack.Fluent, "Cursor");
    public static readonly Icon CursorClick = new(IconPack.Fluent, "CursorClick");
    public static readonly Icon CursorHover = new(IconPack.Fluent, "CursorHover");
    public static readonly Icon DataBarVertical = new(IconPack.Fluent, "DataBarVertical");
    public static readonly Icon DataHistogram = new(IconPack.Fluent, "DataHistogram");
    public static readonly Icon DataLine = new(IconPack.Fluent, "DataLine");
    public static readonly Icon DataUsage = new(IconPack.Fluent, "DataUsage");
    /// <summary>
    /// This line shows the sort is ordinal, not case-insensitive. In DatabaseArrowDown the letter
    /// after "Data" is lowercase 'b' (98), which ranks above uppercase 'U' (85) in DataUsage, so it
    /// follows DataUsage. A case-insensitive sort would instead put it right after DataBarVertical.
    /// Place new entries by code point to keep the list consistent.
    /// </summary>
    public static readonly Icon DatabaseArrowDown = new(IconPack.Fluent, "DatabaseArrowDown");
    public static readonly Icon DatabaseSearch = new(IconPack.Fluent, "DatabaseSearch");
    public static readonly Icon Delete = new(IconPack.Fluent, "Delete");
    public static readonly Icon Desktop = new(IconPack.Fluent, "Desktop");
    public static readonly Icon DesktopArrowDown = new(IconPack.Fluent, "DesktopArrowDown");
    public static readonly Icon DesktopCursor = new(IconPack.Fluent, "DesktopCursor");
    public static readonly Icon DesktopOff = new(IconPack.Fluent, "DesktopOff");
    public static readonly Icon DesktopPulse = new(IconPack.Fluent, "DesktopPulse");
    public static readonly Icon DesktopSpeaker = new(IconPack.Fluent, "DesktopSpeaker");
    public static readonly Icon DeveloperBoard = new(IconPack.Fluent, "DeveloperBoard");
    public static readonly Icon DeveloperBoardLightning = new(IconPack.Fluent, "DeveloperBoardLightning");
    public static readonly Icon DismissCircle = new(IconPack.Fluent, "DismissCircle");
    /// <summary>
    /// Twelve consecutive fields start with Document, from here through DocumentWord. They are
    /// ordered by the first character after the shared prefix, with the bare Document first because
    /// it is the shortest.
    /// </summary>
    public static readonly Icon Document = new(IconPack.Fluent, "Document");
    public static readonly Icon DocumentCheckmark = new(IconPack.Fluent, "DocumentCheckmark");
    public static readonly Icon DocumentEndnote = new(IconPack.Fluent, "DocumentEndnote");
    public static readonly Icon DocumentGlobe = new(IconPack.Fluent, "DocumentGlobe");
    public static readonly Icon DocumentImage = new(IconPack.Fluent, "DocumentImage");
    public static readonly Icon DocumentLock = new(IconPack.Fluent, "DocumentLock");
    public static readonly Icon DocumentMultipleSync = new(IconPack.Fluent, "DocumentMultipleSync");
    public static readonly Icon DocumentQuestionMark = new(IconPack.Fluent, "DocumentQuestionMark");
    public static readonly Icon DocumentSparkle = new(IconPack.Fluent, "DocumentSparkle");
    public static readonly Icon DocumentTable = new(IconPack.Fluent, "DocumentTable");
    public static readonly Icon DocumentTextClock = new(IconPack.Fluent, "DocumentTextClock");
    public static readonly Icon DocumentWord = new(IconPack.Fluent, "DocumentWord");
    public static readonly Icon Drag = new(IconPack.Fluent, "Drag");
    public static readonly Icon DualScreenDesktop = new(IconPack.Fluent, "DualScreenDesktop");
    public static readonly Icon Eraser = new(IconPack.Fluent, "Eraser");
    public static readonly Icon ErrorCircle = new(IconPack.Fluent, "ErrorCircle");
    public static readonly Icon Eye = new(IconPack.Fluent, "Eye");
    public static readonly Icon EyeOff = new(IconPack.Fluent, "EyeOff");
    public static readonly Icon FastAcceleration = new(IconPack.Fluent, "FastAcceleration");
    public static readonly Icon Fax = new(IconPack.Fluent, "Fax");
    public static readonly Icon Fingerprint = new(IconPack.Fluent, "Fingerprint");
    public static readonly Icon Flash = new(IconPack.Fluent, "Flash");
    public static readonly Icon FolderList = new(IconPack.Fluent, "FolderList");
    public static readonly Icon FolderMultiple = new(IconPack.Fluent, "FolderMultiple");
    public static readonly Icon FolderOpen = new(IconPack.Fluent, "FolderOpen");
    public static readonly Icon FolderPerson = new(IconPack.Fluent, "FolderPerson");
    public static readonly Icon FolderSearch = new(IconPack.Fluent, "FolderSearch");
    public static readonly Icon FolderSwap = new(IconPack.Fluent, "FolderSwap");
    public static readonly Icon FolderSync = new(IconPack.Fluent, "FolderSync");
    public static readonly Icon FolderZip = new(IconPack.Fluent, "FolderZip");
    public static readonly Icon FullScreenMaximize = new(IconPack.Fluent, "FullScreenMaximize");
    public static readonly Icon Games = new(IconPack.Fluent, "Games");
    public static readonly Icon Gauge = new(IconPack.Fluent, "Gauge");
    public static readonly Icon Globe = new(IconPack.Fluent, "Globe");
    public static readonly Icon GlobeClock = new(IconPack.Fluent, "GlobeClock");
    public static readonly Icon GlobeOff = new(IconPack.Fluent, "GlobeOff");
    public static readonly Icon GlobeProhibited = new(IconPack.Fluent, "GlobeProhibited");
    public static readonly Icon GlobeSearch = new(IconPack.Fluent, "GlobeSearch");
    public static readonly Icon GlobeShield = new(IconPack.Fluent, "GlobeShield");
    public static readonly Icon Grid = new(IconPack.Fluent, "Grid");
    public static readonly Icon HandWave = new(IconPack.Fluent, "HandWave");
    public static readonly Icon HardDrive = new(IconPack.Fluent, "HardDrive");
    public static readonly Icon HatGraduation = new(IconPack.Fluent, "HatGraduation");
    /// <summary>
    /// Hd precedes Hdr because a prefix sorts first. Hdr precedes HeadsetVr because its second
    /// letter 'd' (100) ranks below 'e' (101). HatGraduation sits above all three since 'a' (97)
    /// ranks lower still.
    /// </summary>
    public static readonly Icon Hd = new(IconPack.Fluent, "Hd");
    public static readonly Icon Hdr = new(IconPack.Fluent, "Hdr");
    public static readonly Icon HeadsetVr = new(IconPack.Fluent, "HeadsetVr");
    public static readonly Icon History = new(IconPack.Fluent, "History");
    public static readonly Icon Home = new(IconPack.Fluent, "Home");
    public static readonly Icon HourglassHalf = new(IconPack.Fluent, "HourglassHalf");
    /// <summary>
    /// Image begins a run of six fields sharing that prefix. The run ends with ImageStack, whose
    /// 'S' follows 'O' in ImageOff. Their strings likewise begin with "Image", so the shared prefix
    /// reaches Icon unchanged.
    /// </summary>
    public static readonly Icon Image = new(IconPack.Fluent, "Image");
    public static readonly Icon ImageCircle = new(IconPack.Fluent, "ImageCircle");
    public static readonly Icon ImageDismiss = new(IconPack.Fluent, "ImageDismiss");
    public static readonly Icon ImageMultiple = new(IconPack.Fluent, "ImageMultiple");
    public static readonly Icon ImageOff = new(IconPack.Fluent, "ImageOff");
    public static readonly Icon ImageStack = new(IconPack.Fluent, "ImageStack");
    public static readonly Icon Keyboard = new(IconPack.Fluent, "Keyboard");
    /// <summary>
    /// Keyboard123 follows Keyboard as a longer name with the same prefix. It precedes KeyboardOff
    /// and KeyboardShift because '1' (49) ranks below 'O' (79) and 'S' (83).
    /// </summary>
    public static readonly Icon Keyboard123 = new(IconPack.Fluent, "Keyboard123");
    public static readonly Icon KeyboardOff = new(IconPack.Fluent, "KeyboardOff");
    public static readonly Icon KeyboardShift = new(IconPack.Fluent, "KeyboardShift");
    public static readonly Icon Laptop = new(IconPack.Fluent, "Laptop");
    public static readonly Icon Layer = new(IconPack.Fluent, "Layer");
    public static readonly Icon LayoutCellFour = new(IconPack.Fluent, "LayoutCellFour");
    public static readonly Icon LayoutColumnTwoSplitRight = new(IconPack.Fluent, "LayoutColumnTwoSplitRight");
    public static readonly Icon LayoutRowTwoFocusTopSettings = new(IconPack.Fluent, "LayoutRowTwoFocusTopSettings");
    public static readonly Icon LeafOne = new(IconPack.Fluent, "LeafOne");
    public static readonly Icon Library = new(IconPack.Fluent, "Library");
    public static readonly Icon Lightbulb = new(IconPack.Fluent, "Lightbulb");
    public static readonly Icon LightbulbCircle = new(IconPack.Fluent, "LightbulbCircle");
    public static readonly Icon LightbulbFilament = new(IconPack.Fluent, "LightbulbFilament");
    /// <summary>
    /// Every identifier here is a legal C# name: none starts with a digit, contains spaces or needs
    /// escaping. A name string for Icon that could not be written as an identifier would need a
    /// field name that differs from its string, breaking the one-to-one match the list keeps.
    /// </summary>
    public static readonly Icon LineHorizontal3 = new(IconPack.Fluent, "LineHorizontal3");
    public static readonly Icon Link = new(IconPack.Fluent, "Link");
    public static readonly Icon ListBar = new(IconPack.Fluent, "ListBar");
    public static readonly Icon LocalLanguage = new(IconPack.Fluent, "LocalLanguage");
    public static readonly Icon LocalLanguageGlobe = new(IconPack.Fluent, "LocalLanguageGlobe");
    public static readonly Icon Location = new(IconPack.Fluent, "Location");
    public static readonly Icon LocationOff = new(IconPack.Fluent, "LocationOff");
    public static readonly Icon LockClosed = new(IconPack.Fluent, "LockClosed");
    public static readonly Icon LockClosedKey = new(IconPack.Fluent, "LockClosedKey");
    public static readonly Icon Map = new(IconPack.Fluent, "Map");
    public static readonly Icon Megaphone = new(IconPack.Fluent, "Megaphone");
    public static readonly Icon Mic = new(IconPack.Fluent, "Mic");
    public static readonly Icon MicOff = new(IconPack.Fluent, "MicOff");
    public static readonly Icon MicSync = new(IconPack.Fluent, "MicSync");
    /// <summary>
    /// MicrophoneChat comes after MicSync rather than before it. Both begin with "Mic", then
    /// uppercase 'S' (83) ranks below lowercase 'r' (114) in ordinal comparison. MicOff is earlier
    /// still because 'O' is 79.
    /// </summary>
    public static readonly Icon MicrophoneChat = new(IconPack.Fluent, "MicrophoneChat");
    public static readonly Icon MusicNote1 = new(IconPack.Fluent, "MusicNote1");
    public static readonly Icon Navigation = new(IconPack.Fluent, "Navigation");
    public static readonly Icon NetworkCheck = new(IconPack.Fluent, "NetworkCheck");
    /// <summary>
    /// News follows NetworkCheck because the fourth letters compare as 't' (116) against 'w' (119).
    /// The shared "Ne" prefix has no effect on the order.
    /// </summary>
    public static readonly Icon News = new(IconPack.Fluent, "News");
    public static readonly Icon Notebook = new(IconPack.Fluent, "Notebook");
    public static readonly Icon NotebookLightning = new(IconPack.Fluent, "NotebookLightning");
    public static readonly Icon NotepadEdit = new(IconPack.Fluent, "NotepadEdit");
    public static readonly Icon Options = new(IconPack.Fluent, "Options");
    public static readonly Icon PaintBrush = new(IconPack.Fluent, "PaintBrush");
    public static readonly Icon PaintBucket = new(IconPack.Fluent, "PaintBucket");
    public static readonly Icon PanelBottom = new(IconPack.Fluent, "PanelBottom");
    public static readonly Icon PanelRight = new(IconPack.Fluent, "PanelRight");
    public static readonly Icon PanelTopExpand = new(IconPack.Fluent, "PanelTopExpand");
    public static readonly Icon Payment = new(IconPack.Fluent, "Payment");
    public static readonly Icon PaymentWireless = new(IconPack.Fluent, "PaymentWireless");
    public static readonly Icon PenOff = new(IconPack.Fluent, "PenOff");
    public static readonly Icon PenSparkle = new(IconPack.Fluent, "PenSparkle");
    /// <summary>
    /// People sorts after PenOff and PenSparkle because the third letters compare 'n' (110) against
    /// 'o' (111). It precedes the Person entries because "Peo" ranks below "Per".
    /// </summary>
    public static readonly Icon People = new(IconPack.Fluent, "People");
    public static readonly Icon PersonFeedback = new(IconPack.Fluent, "PersonFeedback");
    public static readonly Icon PersonInfo = new(IconPack.Fluent, "PersonInfo");
    public static readonly Icon PersonKey = new(IconPack.Fluent, "PersonKey");
    public static readonly Icon PersonProhibited = new(IconPack.Fluent, "PersonProhibited");
    public static readonly Icon PersonSettings = new(IconPack.Fluent, "PersonSettings");
    public static readonly Icon PersonVoice = new(IconPack.Fluent, "PersonVoice");
    public static readonly Icon Phone = new(IconPack.Fluent, "Phone");
    public static readonly Icon PhoneLaptop = new(IconPack.Fluent, "PhoneLaptop");
    public static readonly Icon PhoneLock = new(IconPack.Fluent, "PhoneLock");
    public static readonly Icon PhotoFilter = new(IconPack.Fluent, "PhotoFilter");
    public static readonly Icon Pin = new(IconPack.Fluent, "Pin");
    /// <summary>
    /// Two separate fields may in principle pass the same string to Icon, and each would get its
    /// own constructor call. Field names, however, must be unique, and the compiler rejects a
    /// duplicate. Here every string differs, so each name reaches Icon exactly once through this
    /// class.
    /// </summary>
    public static readonly Icon Play = new(IconPack.Fluent, "Play");
    public static readonly Icon PlayCircle = new(IconPack.Fluent, "PlayCircle");
    public static readonly Icon PlugDisconnected = new(IconPack.Fluent, "PlugDisconnected");
    public static readonly Icon PortUsbA = new(IconPack.Fluent, "PortUsbA");
    public static readonly Icon Power = new(IconPack.Fluent, "Power");
    public static readonly Icon PreviewLink = new(IconPack.Fluent, "PreviewLink");
    public static readonly Icon Print = new(IconPack.Fluent, "Print");
    public static readonly Icon PulseSquare = new(IconPack.Fluent, "PulseSquare");
    public static readonly Icon Radar = new(IconPack.Fluent, "Radar");
    public static readonly Icon Ram = new(IconPack.Fluent, "Ram");
    public static readonly Icon ReadAloud = new(IconPack.Fluent, "ReadAloud");
    public static readonly Icon Record = new(IconPack.Fluent, "Record");
    public static readonly Icon Resize = new(IconPack.Fluent, "Resize");
    public static readonly Icon ResizeImage = new(IconPack.Fluent, "ResizeImage");
    public static readonly Icon ResizeSmall = new(IconPack.Fluent, "ResizeSmall");
    public static readonly Icon Rocket = new(IconPack.Fluent, "Rocket");
    public static readonly Icon Router = new(IconPack.Fluent, "Router");
    public static readonly Icon Ruler = new(IconPack.Fluent, "Ruler");
    public static readonly Icon Script = new(IconPack.Fluent, "Script");
    public static readonly Icon Search = new(IconPack.Fluent, "Search");
    public static readonly Icon SearchSparkle = new(IconPack.Fluent, "SearchSparkle");
    public static readonly Icon SearchVisual = new(IconPack.Fluent, "SearchVisual");
    public static readonly Icon SelectObject = new(IconPack.Fluent, "SelectObject");
    public static readonly Icon Server = new(IconPack.Fluent, "Server");
    /// <summary>
    /// Settings, then SettingsChat, follows the prefix-first rule. PersonSettings, StarSettings,
    /// WindowSettings and WrenchSettings share only the suffix, so the sort scatters them by their
    /// first letters.
    /// </summary>
    public static readonly Icon Settings = new(IconPack.Fluent, "Settings");
    public static readonly Icon SettingsChat = new(IconPack.Fluent, "SettingsChat");
    public static readonly Icon Share = new(IconPack.Fluent, "Share");
    public static readonly Icon ShareAndroid = new(IconPack.Fluent, "ShareAndroid");
    public static readonly Icon ShareScreenStart = new(IconPack.Fluent, "ShareScreenStart");
    public static readonly Icon Shield = new(IconPack.Fluent, "Shield");
    public static readonly Icon ShieldBadge = new(IconPack.Fluent, "ShieldBadge");
    public static readonly Icon ShieldCheckmark = new(IconPack.Fluent, "ShieldCheckmark");
    public static readonly Icon ShieldDismiss = new(IconPack.Fluent, "ShieldDismiss");
    public static readonly Icon ShieldError = new(IconPack.Fluent, "ShieldError");
    public static readonly Icon ShieldLock = new(IconPack.Fluent, "ShieldLock");
    public static readonly Icon ShieldPerson = new(IconPack.Fluent, "ShieldPerson");
    public static readonly Icon SlideTextCursor = new(IconPack.Fluent, "SlideTextCursor");
    public static readonly Icon SlideTransition = new(IconPack.Fluent, "SlideTransition");
    public static readonly Icon Sparkle = new(IconPack.Fluent, "Sparkle");
    /// <summary>
    /// Speaker1 and Speaker2 sort before SpeakerOff because digits (49 and 50) rank below uppercase
    /// 'O' (79). SquareShadow follows because "Sq" ranks above "Sp".
    /// </summary>
    public static readonly Icon Speaker1 = new(IconPack.Fluent, "Speaker1");
    public static readonly Icon Speaker2 = new(IconPack.Fluent, "Speaker2");
    public static readonly Icon SpeakerOff = new(IconPack.Fluent, "SpeakerOff");
    public static readonly Icon SquareShadow = new(IconPack.Fluent, "SquareShadow");
    public static readonly Icon Stack = new(IconPack.Fluent, "Stack");
    public static readonly Icon StarSettings = new(IconPack.Fluent, "StarSettings");
    public static readonly Icon Stethoscope = new(IconPack.Fluent, "Stethoscope");
    public static readonly Icon StoreMicrosoft = new(IconPack.Fluent, "StoreMicrosoft");
    public static readonly Icon Tab = new(IconPack.Fluent, "Tab");
    public static readonly Icon TableSparkle = new(IconPack.Fluent, "TableSparkle");
    public static readonly Icon Temperature = new(IconPack.Fluent, "Temperature");
    public static readonly Icon TextBulletList = new(IconPack.Fluent, "TextBulletList");
    public static readonly Icon TextBulletListTree = new(IconPack.Fluent, "TextBulletListTree");
    public static readonly Icon TextDensity = new(IconPack.Fluent, "TextDensity");
    public static readonly Icon TextEffects = new(IconPack.Fluent, "TextEffects");
    public static readonly Icon TextFontSize = new(IconPack.Fluent, "TextFontSize");
    public static readonly Icon TextWrap = new(IconPack.Fluent, "TextWrap");
    public static readonly Icon Timeline = new(IconPack.Fluent, "Timeline");
    /// <summary>
    /// Timer follows Timeline because, after "Time", 'l' (108) ranks below 'r' (114). As with
    /// Color, an unqualified Timer inside this class binds to this field in expressions.
    /// </summary>
    public static readonly Icon Timer = new(IconPack.Fluent, "Timer");
    public static readonly Icon TooltipQuote = new(IconPack.Fluent, "TooltipQuote");
    public static readonly Icon TopSpeed = new(IconPack.Fluent, "TopSpeed");
    public static readonly Icon Translate = new(IconPack.Fluent, "Translate");
    public static readonly Icon TransparencySquare = new(IconPack.Fluent, "TransparencySquare");
    public static readonly Icon Usb = new(IconPack.Fluent, "Usb");
    public static readonly Icon Video = new(IconPack.Fluent, "Video");
    public static readonly Icon Wallet = new(IconPack.Fluent, "Wallet");
    public static readonly Icon Wand = new(IconPack.Fluent, "Wand");
    public static readonly Icon Warning = new(IconPack.Fluent, "Warning");
    public static readonly Icon WarningLockOpen = new(IconPack.Fluent, "WarningLockOpen");
    public static readonly Icon WeatherMoon = new(IconPack.Fluent, "WeatherMoon");
    public static readonly Icon WeatherSnowflake = new(IconPack.Fluent, "WeatherSnowflake");
    /// <summary>
    /// WiFi keeps an uppercase F in both the identifier and the string. Because the string is
    /// passed exactly as written, changing its casing changes the argument Icon receives, whatever
    /// Icon does with it.
    /// </summary>
    public static readonly Icon WiFi = new(IconPack.Fluent, "WiFi");
    public static readonly Icon WiFiOff = new(IconPack.Fluent, "WiFiOff");
    /// <summary>
    /// The Window run is ordered character by character after the shared prefix. WindowAdOff
    /// precedes WindowApps because 'd' (100) ranks below 'p' (112), and the bare Window comes first
    /// because it is the shortest.
    /// </summary>
    public static readonly Icon Window = new(IconPack.Fluent, "Window");
    public static readonly Icon WindowAd = new(IconPack.Fluent, "WindowAd");
    public static readonly Icon WindowAdOff = new(IconPack.Fluent, "WindowAdOff");
    public static readonly Icon WindowApps = new(IconPack.Fluent, "WindowApps");
    public static readonly Icon WindowConsole = new(IconPack.Fluent, "WindowConsole");
    public static readonly Icon WindowDevTools = new(IconPack.Fluent, "WindowDevTools");
    public static readonly Icon WindowMultiple = new(IconPack.Fluent, "WindowMultiple");
    public static readonly Icon WindowSettings = new(IconPack.Fluent, "WindowSettings");
    public static readonly Icon Wrench = new(IconPack.Fluent, "Wrench");
    public static readonly Icon WrenchSettings = new(IconPack.Fluent, "WrenchSettings");
    /// <summary>
    /// The final field closes the ordinal order. An entry sorting later would start with a letter
    /// above X in code point order. Any identifier starting with a lowercase letter would follow
    /// every uppercase one, because all lowercase code points exceed all uppercase ones.
    /// </summary>
    public static readonly Icon XboxControllerError = new(IconPack.Fluent, "XboxControllerError");
}

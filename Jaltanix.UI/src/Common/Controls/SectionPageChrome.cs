using System;

using FluentIcons.WinUI;

using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// The window-level smart controls a section page ALWAYS carries: the search box, the breadcrumb
/// root button, and the Quick-Actions + View menu buttons. They live in the window's header strip,
/// which is global chrome — so each <see cref="SectionPage"/> lends its own instances (and their
/// per-section state) to the window while it is the active page, and <see cref="WindowSmartControls"/>
/// wires/unwires the menu Click handlers.
///
/// The whole kit travels as one value: a section may either deliver a complete set in a single
/// <see cref="SectionPage.SetPageChrome"/> call (a tool page with extra menu items), or raise its
/// <see cref="SectionPage.HeaderChromeChanged"/> marker for the hosting window to pull
/// <see cref="SectionPage.PageChrome"/> — optionally enriched with preset-aware bulk items.
///
/// <see cref="ScrollViewer"/> is a member like the rest: it is owned by the hosting window /
/// content area layout, not by the section page — pages delegate to it. It is a provider delegate
/// rather than a plain value because the scroller may be created lazily
/// while the chrome is built eagerly, so the kit captures a reference to read at press time.
/// </summary>
public sealed record SectionPageChrome(
    /// <summary>The scrollable control the Quick Actions scroll-to menu targets (resolved at press
    /// time, so lazily-created scrollers work). Null for kit variants without one.</summary>
    Func<ScrollViewer?>? OverviewScroller,
    /// <summary>
    /// Whether the page carries section content (smart search, view menu, breadcrumb) rather than
    /// plain chrome (settings, maintenance).
    /// </summary>
    bool HasSectionContent,
    /// <summary>
    /// The section's inner navigation frame — null on chromeless pages.
    /// </summary>
    Frame? ContentFrame = null,
    /// <summary>The smart search box.</summary>
    AutoSuggestBox? SearchBox = null,
    /// <summary>The breadcrumb's clickable root button.</summary>
    Button? BreadcrumbRoot = null,
    /// <summary>The "Quick Actions" caption above its dropdown.</summary>
    TextBlock? QuickActionsLabel = null,
    /// <summary>The Quick Actions dropdown button.</summary>
    DropDownButton? QuickActionsButton = null,
    /// <summary>Whole-section "recommended" action — included only when the kit carries one.</summary>
    MenuFlyoutItem? ApplyRecommendedItem = null,
    /// <summary>The recommended item's icon.</summary>
    FluentIcon? ApplyRecommendedIcon = null,
    /// <summary>Whole-section "plain out-of-the-box state" action.</summary>
    MenuFlyoutItem? ResetDefaultsItem = null,
    /// <summary>The "View" menu's caption above its dropdown.</summary>
    TextBlock? ViewMenuLabel = null,
    /// <summary>The View menu dropdown button.</summary>
    DropDownButton? ViewMenuButton = null,
    /// <summary>View-menu toggle: show option descriptions.</summary>
    ToggleMenuFlyoutItem? TechnicalDetailsToggle = null,
    /// <summary>View-menu toggle: show item info badges.</summary>
    ToggleMenuFlyoutItem? InfoBadgesToggle = null,
    /// <summary>View-menu toggle: show new-item badges.</summary>
    ToggleMenuFlyoutItem? NewBadgesToggle = null,
    /// <summary>View-menu separator before the radios for the per-section state filter.
    /// Null on kits that carry no filter members.</summary>
    MenuFlyoutSeparator? StateFilterSeparator = null,
    /// <summary>State-filter radio: show every item.</summary>
    RadioMenuFlyoutItem? StateFilterAllItem = null,
    /// <summary>State-filter radio: only items on the recommended baseline.</summary>
    RadioMenuFlyoutItem? StateFilterRecommendedItem = null,
    /// <summary>State-filter radio: only items on the Windows-default baseline.</summary>
    RadioMenuFlyoutItem? StateFilterWindowsDefaultItem = null,
    /// <summary>State-filter radio: only items matching neither baseline.</summary>
    RadioMenuFlyoutItem? StateFilterCustomItem = null,
    /// <summary>View-menu toggle: show only changes.</summary>
    ToggleMenuFlyoutItem? ShowOnlyChangesToggle = null,
    /// <summary>View-menu separator after the show-only-changes toggle.</summary>
    MenuFlyoutSeparator? ShowOnlyChangesSeparator = null,
    /// <summary>Per-drill filter action: include every item.</summary>
    MenuFlyoutItem? IncludeAllItem = null,
    /// <summary>Per-drill filter action: exclude every item.</summary>
    MenuFlyoutItem? ExcludeAllItem = null,
    /// <summary>Separator before the per-drill include/exclude actions.</summary>
    MenuFlyoutSeparator? IncludeActionsSeparator = null);

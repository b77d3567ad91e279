/*
 * Links the named elements of a setting item template, ids 15 to 33, to binding state driven by a
 * SettingItemViewModel. Connect stores each element under its connection id and pushes the
 * matching saved DeferredValue fields into it. DisconnectUnloadedObject does the reverse: it reads
 * the element's current property values back into those fields, clears the reference, and recurses
 * into the ids nested beneath it. Data arrives by one of two paths. DataContextChangedHandler
 * responds to the root panel's data context. ProcessBindings handles phased container updates.
 * Both end in Update_, with the initialized flag and bindingsTracking listeners shared across
 * Initialize, Update, Recycle and StopTracking.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Jaltanix.UI.Features.Common.Resources
{
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Resources_SettingTemplatesWinRTTypeDetails))]
    public sealed partial class SettingTemplates : 
        global::Microsoft.UI.Xaml.ResourceDictionary, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.JaltanixVtableClasses.Jaltanix_UI_Features_Common_Controls_SelectAllBar_SelectAllBar_obj12_BindingsWinRTTypeDetails))]
        private partial class SettingTemplates_obj15_Bindings : 
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            SettingTemplates.ISettingTemplates_Bindings
        {
            /// <summary>
            /// Called once per named element with its connection id. Unknown ids fall to the
            /// default branch and are ignored. The branch for an id restores whatever
            /// DisconnectUnloadedObject last saved for it, so an element reconnected after
            /// unloading shows its previous values.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // For every branch that applies values, the element reference is stored first, and
                // each setter runs only when the type test succeeded.
                switch(connectionId)
                {
                    default:
                        break;
                    case 15:
                        // Element 15 is held through a WeakReference, unlike every other element
                        // here. It is cast with a hard cast, so a target that is not a StackPanel
                        // throws InvalidCastException, where the other branches use 'as' and
                        // simply leave the field null.
                        this.obj15 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.StackPanel)target);
                        // The weak reference's Target is read back and type-tested before use, and
                        // the same Target expression supplies the element passed to the setter.
                        if (this.obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel), obj15VisibilityDeferredValue);
                        }
                        break;
                    case 16:
                        // Element 16 receives IsEnabled, CornerRadius, MinHeight and Padding from
                        // its deferred fields. These are the same four values that
                        // DisconnectUnloadedObject(16) saves, so the two methods round-trip them.
                        this.obj16 = target as global::CommunityToolkit.WinUI.Controls.SettingsCard;
                        if (this.obj16 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj16, obj16IsEnabledDeferredValue);
                        }
                        if (this.obj16 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_CornerRadius(obj16, obj16CornerRadiusDeferredValue);
                        }
                        if (this.obj16 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_MinHeight(obj16, obj16MinHeightDeferredValue);
                        }
                        if (this.obj16 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding(obj16, obj16PaddingDeferredValue);
                        }
                        break;
                    case 17:
                        this.obj17 = target as global::Microsoft.UI.Xaml.Controls.ContentControl;
                        if (this.obj17 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj17, obj17IsEnabledDeferredValue);
                        }
                        // Connecting element 17 queues id 21, which sits beneath 17 in the
                        // disconnect tree. The Contains check keeps id 21 from being queued twice
                        // when 17 connects again before the queue is drained.
                        if (!this.UnloadedElementsToUpdate.Contains(21))
                        {
                            this.UnloadedElementsToUpdate.Enqueue(21);
                        }
                        break;
                    case 18:
                        // TechnicalDetailsPanel gets six values: Matrix, IsExpanded, HeaderLabel,
                        // BarCornerRadius and the two commands. Each mirrors a field saved in
                        // DisconnectUnloadedObject(18).
                        this.obj18 = target as global::Jaltanix.UI.Features.Common.Controls.TechnicalDetailsPanel;
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_Matrix(obj18, obj18MatrixDeferredValue, null);
                        }
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_IsExpanded(obj18, obj18IsExpandedDeferredValue);
                        }
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_HeaderLabel(obj18, obj18HeaderLabelDeferredValue, null);
                        }
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_BarCornerRadius(obj18, obj18BarCornerRadiusDeferredValue);
                        }
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_ToggleCommand(obj18, obj18ToggleCommandDeferredValue, null);
                        }
                        if (this.obj18 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_TechnicalDetailsPanel_RegeditCommand(obj18, obj18RegeditCommandDeferredValue, null);
                        }
                        break;
                    case 19:
                        this.obj19 = target as global::Microsoft.UI.Xaml.Controls.ContentControl;
                        if (this.obj19 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj19, obj19ContentDeferredValue, null);
                        }
                        break;
                    case 20:
                        this.obj20 = target as global::Microsoft.UI.Xaml.Controls.ItemsControl;
                        if (this.obj20 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj20, obj20ItemsSourceDeferredValue, null);
                        }
                        break;
                    case 21:
                        // The cast target is QuietInfoBar, but the message goes through the
                        // InfoBar Message setter, so this path depends on QuietInfoBar being
                        // usable as an InfoBar.
                        this.obj21 = target as global::Jaltanix.UI.Features.Common.Controls.QuietInfoBar;
                        if (this.obj21 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj21, obj21MessageDeferredValue, null);
                        }
                        break;
                    case 22:
                        this.obj22 = target as global::Microsoft.UI.Xaml.Controls.CheckBox;
                        if (this.obj22 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj22, obj22ContentDeferredValue, null);
                        }
                        if (this.obj22 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj22, obj22IsCheckedDeferredValue, null);
                        }
                        // The checkbox is handed to bindingsTracking for two-way updates. Recycle
                        // and StopTracking both call ReleaseAllListeners, which is the teardown
                        // for this registration.
                        this.bindingsTracking.RegisterTwoWayListener_22(obj22);
                        break;
                    case 23:
                        this.obj23 = target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (this.obj23 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj23, obj23TextDeferredValue, null);
                        }
                        break;
                    case 24:
                        this.obj24 = target as global::Jaltanix.UI.Features.Common.Controls.SettingTileSelection;
                        if (this.obj24 != null){
                            // SettingTileSelection takes its Setting through the
                            // SettingBoundControl setter. This relies on SettingTileSelection
                            // being accepted where a SettingBoundControl is expected.
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingBoundControl_Setting(obj24, obj24SettingDeferredValue, null);
                        }
                        if (this.obj24 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj24, obj24IsEnabledDeferredValue);
                        }
                        break;
                    case 25:
                        // Element 25 has the longest list here, nine values including the attached
                        // ToolTip and AutomationId. Every one of them is captured again in
                        // DisconnectUnloadedObject(25).
                        this.obj25 = target as global::CommunityToolkit.WinUI.Controls.SettingsCard;
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj25, obj25IsEnabledDeferredValue);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj25, obj25ToolTipDeferredValue, null);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId(obj25, obj25AutomationIdDeferredValue, null);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_HeaderIcon(obj25, obj25HeaderIconDeferredValue, null);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_CornerRadius(obj25, obj25CornerRadiusDeferredValue);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_MinHeight(obj25, obj25MinHeightDeferredValue);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_ContentAlignment(obj25, obj25ContentAlignmentDeferredValue);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_HorizontalContentAlignment(obj25, obj25HorizontalContentAlignmentDeferredValue);
                        }
                        if (this.obj25 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Padding(obj25, obj25PaddingDeferredValue);
                        }
                        // Ids 29 and 31 are both direct children of 25 in the disconnect tree.
                        // Each is queued at most once because of its Contains check.
                        if (!this.UnloadedElementsToUpdate.Contains(29))
                        {
                            this.UnloadedElementsToUpdate.Enqueue(29);
                        }
                        if (!this.UnloadedElementsToUpdate.Contains(31))
                        {
                            this.UnloadedElementsToUpdate.Enqueue(31);
                        }
                        break;
                    case 26:
                        // The Border elements 26 and 31 carry no bound values of their own. They
                        // are only stored, and on disconnect they serve as parents for 28 and 32.
                        this.obj26 = target as global::Microsoft.UI.Xaml.Controls.Border;
                        break;
                    case 27:
                        this.obj27 = target as global::Microsoft.UI.Xaml.Controls.ContentControl;
                        if (this.obj27 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj27, obj27ContentDeferredValue, null);
                        }
                        break;
                    case 28:
                        this.obj28 = target as global::Microsoft.UI.Xaml.Controls.ProgressRing;
                        if (this.obj28 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj28, obj28IsActiveDeferredValue);
                        }
                        break;
                    case 29:
                        this.obj29 = target as global::Jaltanix.UI.Features.Common.Controls.SettingDescriptionWithBadges;
                        if (this.obj29 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_DescriptionText(obj29, obj29DescriptionTextDeferredValue, null);
                        }
                        if (this.obj29 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_Link(obj29, obj29LinkDeferredValue, null);
                        }
                        if (this.obj29 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_BadgeRow(obj29, obj29BadgeRowDeferredValue, null);
                        }
                        if (this.obj29 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingDescriptionWithBadges_ShowBadges(obj29, obj29ShowBadgesDeferredValue);
                        }
                        break;
                    case 30:
                        this.obj30 = target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (this.obj30 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj30, obj30TextDeferredValue, null);
                        }
                        break;
                    case 31:
                        this.obj31 = target as global::Microsoft.UI.Xaml.Controls.Border;
                        break;
                    case 32:
                        this.obj32 = target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (this.obj32 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj32, obj32TextDeferredValue, null);
                        }
                        break;
                    case 33:
                        this.obj33 = target as global::Jaltanix.UI.Features.Common.Controls.SettingsCardItem;
                        if (this.obj33 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Jaltanix_UI_Features_Common_Controls_SettingsCardItem_Setting(obj33, obj33SettingDeferredValue, null);
                        }
                        if (this.obj33 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj33, obj33IsEnabledDeferredValue);
                        }
                        if (this.obj33 != null){
                            global::Jaltanix.UI.Features.Common.Resources.SettingTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_HelpText(obj33, obj33HelpTextDeferredValue, null);
                        }
                        break;
                }
            }

            /// <summary>
            /// Returns null for every connection id and target, so no element is given a separate
            /// connector.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Update runs only when SetDataRoot reports true for the new DataContext value. A
            /// false result leaves the elements untouched.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Adapts a ContainerContentChanging event to the four-argument overload. It passes the
            /// item, the index and the phase cast to int, and returns whatever that overload leaves
            /// in nextPhase.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting the template only releases tracking listeners through Recycle. Element
            /// references and the initialized flag are kept.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Every path leaves nextPhase at -1. Phase 0 sets the data root and does one-time
            /// setup; any other phase skips straight to Update_.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        // removedDataContextHandler makes this detach happen once. After it,
                        // DataContextChanged on the root StackPanel no longer calls
                        // DataContextChangedHandler, and the item passed here becomes the only
                        // source of data. It relies on Connect(15) having stored obj15.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            var element =  obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                            if (element != null){
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        // Marks the bindings as initialized, so a later Initialize will not run a
                        // full, non-phased Update.
                        initialized = true;
                        break;
                }
                // The phase becomes a one-bit mask for Update_. Phase 0 gives 1, phase 1 gives 2
                // and phase 3 gives 8. A non-SettingItemViewModel item reaches Update_ as null
                // through the 'as' cast. C# masks an int shift count to its low five bits, so
                // phase 32 would yield 1 again.
                this.Update_(item as global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel, 1 << phase);
            }


            /// <summary>
            /// Releases the tracking listeners, including the checkbox's two-way listener, but
            /// leaves initialized unchanged, unlike StopTracking.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Performs the first full update only when neither Update nor phase 0 of
            /// ProcessBindings has already set initialized.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Runs Update_ against the stored dataRoot with the NOT_PHASED marker instead of a
            /// phase bit, then sets initialized so Initialize becomes a no-op.
            /// </summary>
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Drops every tracking listener and clears initialized, so the next Initialize call
            /// performs a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// Disconnecting an id saves the element's current values into its DeferredValue fields
            /// for a later Connect, then clears the reference and cascades. The tree is: 15 covers
            /// 16, 17, 18, 19, 25, 26 and 27; 16 covers 23 and 24; 17 covers 20 and 21; 21 covers
            /// 22; 25 covers 29, 30, 31 and 33; 26 covers 28; 31 covers 32. Ids outside 15 to 33
            /// throw, whereas Connect ignores them.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                switch (connectionId)
                {
                    case 15:
                        if (obj15 != null)
                        {
                            // Visibility is read through the weak reference's current Target
                            // before the reference itself is cleared.
                            obj15VisibilityDeferredValue = (obj15.Target as global::Microsoft.UI.Xaml.Controls.StackPanel).Visibility;
                            obj15 = null;
                        }
                        // Disconnecting the root panel walks every id under it. For example,
                        // DisconnectUnloadedObject(17) saves IsEnabled and clears obj17. It then
                        // saves 20's ItemsSource, then 21's Message, and 21 in turn saves 22's
                        // Content and IsChecked.
                        DisconnectUnloadedObject(16);
                        DisconnectUnloadedObject(17);
                        DisconnectUnloadedObject(18);
                        DisconnectUnloadedObject(19);
                        DisconnectUnloadedObject(25);
                        DisconnectUnloadedObject(26);
                        DisconnectUnloadedObject(27);
                        break;
                    case 16:
                        // The null check keeps a second disconnect from overwriting the saved
                        // values with nothing. The cascade below it still runs either way.
                        if (obj16 != null)
                        {
                            obj16IsEnabledDeferredValue = obj16.IsEnabled;
                            obj16CornerRadiusDeferredValue = obj16.CornerRadius;
                            obj16MinHeightDeferredValue = obj16.MinHeight;
                            obj16PaddingDeferredValue = obj16.Padding;
                            obj16 = null;
                        }
                        DisconnectUnloadedObject(23);
                        DisconnectUnloadedObject(24);
                        break;
                    case 17:
                        if (obj17 != null)
                        {
                            obj17IsEnabledDeferredValue = obj17.IsEnabled;
                            obj17 = null;
                        }
                        DisconnectUnloadedObject(20);
                        DisconnectUnloadedObject(21);
                        break;
                    case 18:
                        if (obj18 != null)
                        {
                            obj18MatrixDeferredValue = obj18.Matrix;
                            obj18IsExpandedDeferredValue = obj18.IsExpanded;
                            obj18HeaderLabelDeferredValue = obj18.HeaderLabel;
                            obj18BarCornerRadiusDeferredValue = obj18.BarCornerRadius;
                            obj18ToggleCommandDeferredValue = obj18.ToggleCommand;
                            obj18RegeditCommandDeferredValue = obj18.RegeditCommand;
                            obj18 = null;
                        }
                        break;
                    case 19:
                        if (obj19 != null)
                        {
                            obj19ContentDeferredValue = obj19.Content;
                            obj19 = null;
                        }
                        break;
                    case 20:
                        if (obj20 != null)
                        {
                            obj20ItemsSourceDeferredValue = obj20.ItemsSource;
                            obj20 = null;
                        }
                        break;
                    case 21:
                        if (obj21 != null)
                        {
                            obj21MessageDeferredValue = obj21.Message;
                            obj21 = null;
                        }
                        DisconnectUnloadedObject(22);
                        break;
                    case 22:
                        if (obj22 != null)
                        {
                            obj22ContentDeferredValue = obj22.Content;
                            // Both the checkbox Content and its IsChecked state are saved here.
                            // Connect(22) reapplies them before registering the two-way listener
                            // again.
                            obj22IsCheckedDeferredValue = obj22.IsChecked;
                            obj22 = null;
                        }
                        break;
                    case 23:
                        if (obj23 != null)
                        {
                            obj23TextDeferredValue = obj23.Text;
                            obj23 = null;
                        }
                        break;
                    case 24:
                        if (obj24 != null)
                        {
                            obj24SettingDeferredValue = obj24.Setting;
                            obj24IsEnabledDeferredValue = obj24.IsEnabled;
                            obj24 = null;
                        }
                        break;
                    case 25:
                        if (obj25 != null)
                        {
                            obj25IsEnabledDeferredValue = obj25.IsEnabled;
                            // ToolTip and AutomationId are attached properties, so they are read
                            // through the static ToolTipService and AutomationProperties getters
                            // rather than instance properties.
                            obj25ToolTipDeferredValue = global::Microsoft.UI.Xaml.Controls.ToolTipService.GetToolTip(obj25);
                            obj25AutomationIdDeferredValue = global::Microsoft.UI.Xaml.Automation.AutomationProperties.GetAutomationId(obj25);
                            obj25HeaderIconDeferredValue = obj25.HeaderIcon;
                            obj25CornerRadiusDeferredValue = obj25.CornerRadius;
                            obj25MinHeightDeferredValue = obj25.MinHeight;
                            obj25ContentAlignmentDeferredValue = obj25.ContentAlignment;
                            obj25HorizontalContentAlignmentDeferredValue = obj25.HorizontalContentAlignment;
                            obj25PaddingDeferredValue = obj25.Padding;
                            obj25 = null;
                        }
                        // Ids 29 and 31, queued by Connect(25), are cleared here along with 30 and
                        // 33, all of them children of element 25.
                        DisconnectUnloadedObject(29);
                        DisconnectUnloadedObject(30);
                        DisconnectUnloadedObject(31);
                        DisconnectUnloadedObject(33);
                        break;
                    case 26:
                        if (obj26 != null)
                        {
                            // Only the reference is cleared, since Connect(26) applies no values,
                            // and the cascade then reaches the ProgressRing at id 28.
                            obj26 = null;
                        }
                        DisconnectUnloadedObject(28);
                        break;
                    case 27:
                        if (obj27 != null)
                        {
                            obj27ContentDeferredValue = obj27.Content;
                            obj27 = null;
                        }
                        break;
                    case 28:
                        if (obj28 != null)
                        {
                            // IsActive is saved so that reconnecting element 28 restores the
                            // ring's running state.
                            obj28IsActiveDeferredValue = obj28.IsActive;
                            obj28 = null;
                        }
                        break;
                    case 29:
                        if (obj29 != null)
                        {
                            obj29DescriptionTextDeferredValue = obj29.DescriptionText;
                            obj29LinkDeferredValue = obj29.Link;
                            obj29BadgeRowDeferredValue = obj29.BadgeRow;
                            // All four description values are captured: text, link, badge row and
                            // ShowBadges. These are the fields Connect(29) reapplies.
                            obj29ShowBadgesDeferredValue = obj29.ShowBadges;
                            obj29 = null;
                        }
                        break;
                    case 30:
                        if (obj30 != null)
                        {
                            obj30TextDeferredValue = obj30.Text;
                            obj30 = null;
                        }
                        break;
                    case 31:
                        if (obj31 != null)
                        {
                            obj31 = null;
                        }
                        DisconnectUnloadedObject(32);
                        break;
                    case 32:
                        if (obj32 != null)
                        {
                            obj32TextDeferredValue = obj32.Text;
                            obj32 = null;
                        }
                        break;
                    case 33:
                        if (obj33 != null)
                        {
                            obj33SettingDeferredValue = obj33.Setting;
                            obj33IsEnabledDeferredValue = obj33.IsEnabled;
                            // HelpText is an attached automation property, so it is read through
                            // AutomationProperties.GetHelpText alongside the instance properties
                            // Setting and IsEnabled.
                            obj33HelpTextDeferredValue = global::Microsoft.UI.Xaml.Automation.AutomationProperties.GetHelpText(obj33);
                            obj33 = null;
                        }
                        break;
                    default:
                        // Any id not handled above raises ArgumentException, so recursive calls
                        // must name only ids 15 to 33.
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
        }
    }
}

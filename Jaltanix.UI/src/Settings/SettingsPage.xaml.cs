/*
 * Binds one CategoryRow view model to the controls of a SettingsCard item template: the card's
 * header, description and icon, an optional drop-down button, four optional command buttons, and
 * four status pills, each with a text block. Updates reach Update_ from two places,
 * ProcessBindings when a list container is prepared or DataContextChangedHandler when the card's
 * data context changes. Update_ passes each row property to a per-property method that writes to
 * the live control or stores the value in a deferred field when that control is not loaded.
 * Connect records each control as it loads and applies its deferred values, and
 * DisconnectUnloadedObject copies a control's current values back into those fields before it
 * drops the reference. Connect queues some connection ids, and CompleteUpdate drains that queue at
 * the end of every Update_ so that load decisions also reach controls that only exist once their
 * parent has loaded.
 */
namespace Jaltanix.UI.Features.Settings;

using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using global::Windows.ApplicationModel;
using global::Windows.Foundation;
using global::Windows.Foundation.Collections;
using global::Windows.Graphics;
using global::Windows.Media;
using global::Windows.Storage;
using global::Windows.Storage.Pickers;
using global::Windows.Storage.Provider;
using global::Windows.Storage.Streams;
using global::Windows.System;
using global::Windows.UI.Text;

public sealed partial class SettingsPage : Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class SettingsPage_obj14_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Jaltanix.UI.Features.Settings.SettingsPage.ISettingsPage_Bindings
    {
        /// <summary>
        /// Row that Update reads from. It is only assigned by SetDataRoot, which ignores null, so
        /// clearing the data context keeps the previous row. A non-null value of another type
        /// becomes null through the 'as' cast.
        /// </summary>
        private global::Jaltanix.UI.Features.Settings.ViewModels.CategoryRow dataRoot;
        /// <summary>
        /// Set by Update and by phase 0 of ProcessBindings. While it is true, Initialize does
        /// nothing, so a row that was already bound is not bound a second time.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Only the sign bit is set. The masks in the Update methods test 'phase &amp; (NOT_PHASED
        /// | 1)', so both NOT_PHASED and the phase-0 bit (1 &lt;&lt; 0 = 1) pass. Phase 1 becomes 1
        /// &lt;&lt; 1 = 2, and 2 &amp; (0x80000000 | 1) = 0, so that phase sets nothing.
        /// </summary>
        private const int NOT_PHASED = global::System.Int32.MinValue;
        private const int DATA_CHANGED = 1 << 30;
        /// <summary>
        /// Resources of the converter lookup root. LookupConverter fills this on its first call,
        /// and every later lookup reads it instead of going back to the root.
        /// </summary>
        private Microsoft.UI.Xaml.ResourceDictionary localResources = null;
        /// <summary>
        /// Weak reference, so holding the lookup root does not keep that element alive.
        /// LookupConverter clears it once the resources have been cached.
        /// </summary>
        private global::System.WeakReference<Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot = null;
        /// <summary>
        /// Makes sure the DataContextChanged handler is removed from the card only once, on the
        /// first phase-0 call to ProcessBindings.
        /// </summary>
        private bool removedDataContextHandler = false;

        /// <summary>
        /// The SettingsCard that is the root of the template, held weakly. Every write to the card
        /// and every FindName goes through Target.
        /// </summary>
        private global::System.WeakReference obj14;
        /// <summary>
        /// Drop-down button, connection 15. The LoadDeferredValue field holds the last
        /// HasTaskActions value, and the ContentDeferredValue field holds the content to apply
        /// while the button is not loaded.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.DropDownButton obj15;
        private bool obj15LoadDeferredValue;
        private object obj15ContentDeferredValue;

        /// <summary>
        /// Buttons 16 to 19 share one pattern: a load flag plus the Content, Command and
        /// CommandParameter values that are kept while the button is unloaded and applied again by
        /// Connect.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Button obj16;
        private bool obj16LoadDeferredValue;
        private object obj16ContentDeferredValue;
        private global::System.Windows.Input.ICommand obj16CommandDeferredValue;
        private object obj16CommandParameterDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Button obj17;
        private bool obj17LoadDeferredValue;
        private object obj17ContentDeferredValue;
        private global::System.Windows.Input.ICommand obj17CommandDeferredValue;
        private object obj17CommandParameterDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Button obj18;
        private bool obj18LoadDeferredValue;
        private object obj18ContentDeferredValue;
        private global::System.Windows.Input.ICommand obj18CommandDeferredValue;
        private object obj18CommandParameterDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Button obj19;
        private bool obj19LoadDeferredValue;
        private object obj19ContentDeferredValue;
        private global::System.Windows.Input.ICommand obj19CommandDeferredValue;
        private object obj19CommandParameterDeferredValue;

        /// <summary>
        /// Borders 20 to 23 keep only a load flag. DisconnectUnloadedObject pairs each border with
        /// one text block (20 with 27, 21 with 26, 22 with 25, 23 with 24).
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Border obj20;
        private bool obj20LoadDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Border obj21;
        private bool obj21LoadDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Border obj22;
        private bool obj22LoadDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.Border obj23;
        private bool obj23LoadDeferredValue;

        /// <summary>
        /// Text blocks 24 to 27 keep their Text here while they are disconnected, so that Connect
        /// can restore it when they load again.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj24;
        private string obj24TextDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj25;
        private string obj25TextDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj26;
        private string obj26TextDeferredValue;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj27;
        private string obj27TextDeferredValue;

        /// <summary>
        /// Connection ids whose load flag must be applied again by CompleteUpdate. Connect checks
        /// Contains before it enqueues, so an id is queued at most once.
        /// </summary>
        private global::System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new global::System.Collections.Generic.Queue<int>();

        public SettingsPage_obj14_Bindings()
        {
        }

        /// <summary>
        /// Connect(int connectionId, object target)
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            // Called as each control in the template is created. It stores the control under its
            // connection id and pushes any values that were deferred while the control did not
            // exist.
            switch (connectionId)
            {
                case 14:
                    // The 'as' cast means a target of another type gives a weak reference to null,
                    // and the card is then skipped wherever Target is checked.
                    obj14 = new global::System.WeakReference(target as global::CommunityToolkit.WinUI.Controls.SettingsCard);
                    break;
                case 15:
                    // Direct cast: a null target is stored as null, but a target of another type
                    // throws InvalidCastException.
                    obj15 = (global::Microsoft.UI.Xaml.Controls.DropDownButton)target;
                    if (obj15 != null)
                    {
                        // Applies content that was set or saved while the drop-down was unloaded.
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj15, obj15ContentDeferredValue, null);
                    }

                    // Once the drop-down exists, buttons 17, 18 and 19 are queued. CompleteUpdate
                    // can then load or unload them from their stored flags, which matches the way
                    // disconnecting 15 also disconnects those three.
                    if (!UnloadedElementsToUpdate.Contains(17))
                    {
                        UnloadedElementsToUpdate.Enqueue(17);
                    }

                    if (!UnloadedElementsToUpdate.Contains(18))
                    {
                        UnloadedElementsToUpdate.Enqueue(18);
                    }

                    if (!UnloadedElementsToUpdate.Contains(19))
                    {
                        UnloadedElementsToUpdate.Enqueue(19);
                    }

                    break;
                case 16:
                    obj16 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    if (obj16 != null)
                    {
                        // Restores Content, Command and CommandParameter in that order from the
                        // values kept by Update_ or DisconnectUnloadedObject.
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj16, obj16ContentDeferredValue, null);
                    }

                    if (obj16 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj16, obj16CommandDeferredValue, null);
                    }

                    if (obj16 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj16, obj16CommandParameterDeferredValue, null);
                    }

                    break;
                case 17:
                    obj17 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    if (obj17 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj17, obj17ContentDeferredValue, null);
                    }

                    if (obj17 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj17, obj17CommandDeferredValue, null);
                    }

                    if (obj17 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj17, obj17CommandParameterDeferredValue, null);
                    }

                    break;
                case 18:
                    obj18 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    if (obj18 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj18, obj18ContentDeferredValue, null);
                    }

                    if (obj18 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj18, obj18CommandDeferredValue, null);
                    }

                    if (obj18 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj18, obj18CommandParameterDeferredValue, null);
                    }

                    break;
                case 19:
                    obj19 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    if (obj19 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj19, obj19ContentDeferredValue, null);
                    }

                    if (obj19 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj19, obj19CommandDeferredValue, null);
                    }

                    if (obj19 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj19, obj19CommandParameterDeferredValue, null);
                    }

                    break;
                case 20:
                    // Borders bind no properties of their own, so only the reference is stored.
                    obj20 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                case 21:
                    obj21 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                case 22:
                    obj22 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                case 23:
                    obj23 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                case 24:
                    obj24 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    if (obj24 != null)
                    {
                        // Restores text saved by DisconnectUnloadedObject(24).
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj24, obj24TextDeferredValue, null);
                    }

                    break;
                case 25:
                    obj25 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    if (obj25 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj25, obj25TextDeferredValue, null);
                    }

                    break;
                case 26:
                    obj26 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    if (obj26 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj26, obj26TextDeferredValue, null);
                    }

                    break;
                case 27:
                    obj27 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    if (obj27 != null)
                    {
                        global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj27, obj27TextDeferredValue, null);
                    }

                    break;
            }
        }

        /// <summary>
        /// GetBindingConnector(int connectionId, object target)
        /// </summary>
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // Returns null for every connection id.
            return null;
        }

        /// <summary>
        /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // SetDataRoot returns false for a null data context, so no Update runs and the
            // controls keep showing the previous row.
            if (this.SetDataRoot(args.NewValue))
            {
                this.Update();
            }
        }

        /// <summary>
        /// ProcessBindings(ContainerContentChangingEventArgs args)
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            // The Phase from the event arguments is passed as a plain number, and nextPhase stays
            // -1, which asks for no further phase.
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        /// <summary>
        /// ResetTemplate()
        /// </summary>
        public void ResetTemplate()
        {
            // Recycle has an empty body, so resetting the template leaves stored controls, load
            // flags and deferred values unchanged.
            Recycle();
        }

        /// <summary>
        /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        /// </summary>
        public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        {
            // Every path leaves nextPhase at -1, so the container is only processed in the phase
            // it is called with.
            nextPhase = -1;
            if (phase == 0)
            {
                nextPhase = -1;
                // Phase 0 is where a container receives its item, so the row is stored before the
                // masks in Update_ let values through.
                this.SetDataRoot(item);
                // From here on, the list drives updates through phases. Removing the
                // DataContextChanged handler keeps a change of data context from running a second
                // Update on the same card.
                if (!removedDataContextHandler)
                {
                    removedDataContextHandler = true;
                    // Target can be null if the card has been collected, and the null check then
                    // skips removing the handler.
                    var rootElement = (this.obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard);
                    if (rootElement != null)
                    {
                        rootElement.DataContextChanged -= DataContextChangedHandler;
                    }
                }

                // Marks the bindings as initialized so that a later Initialize call does not run
                // Update again.
                initialized = true;
            }

            // Converts the phase number to one bit (phase 0 gives 1, phase 2 gives 4). Only bit 0
            // passes the masks, so later phases only drain the queue. The item is passed directly,
            // so an item that is not a CategoryRow arrives as null.
            Update_(item as global::Jaltanix.UI.Features.Settings.ViewModels.CategoryRow, 1 << (int)phase);
        }

        /// <summary>
        /// Recycle()
        /// </summary>
        public void Recycle()
        {
        }

        /// <summary>
        /// Initialize()
        /// </summary>
        public void Initialize()
        {
            // Runs a first full update only when neither Update nor a phase-0 ProcessBindings has
            // run yet.
            if (!initialized)
            {
                Update();
            }
        }

        /// <summary>
        /// Update()
        /// </summary>
        public void Update()
        {
            // NOT_PHASED passes every mask, so this writes every binding from the current
            // dataRoot.
            Update_(dataRoot, NOT_PHASED);
            initialized = true;
        }

        /// <summary>
        /// StopTracking()
        /// </summary>
        public void StopTracking()
        {
            // Nothing to stop tracking.
        }

        /// <summary>
        /// DisconnectUnloadedObject(global::System.Int32 connectionId)
        /// </summary>
        public void DisconnectUnloadedObject(int connectionId)
        {
            // Saves what the control currently shows into its deferred fields and then drops the
            // reference, so a later Connect of the same id restores those values. Ids that are
            // already null skip the copy but still cascade.
            switch (connectionId)
            {
                case 15:
                    if (obj15 != null)
                    {
                        obj15ContentDeferredValue = obj15.Content;
                        this.obj15 = null;
                    }

                    // Disconnecting the drop-down also disconnects buttons 17, 18 and 19, so their
                    // values are saved as well.
                    DisconnectUnloadedObject(17);
                    DisconnectUnloadedObject(18);
                    DisconnectUnloadedObject(19);
                    break;
                case 16:
                    if (obj16 != null)
                    {
                        obj16ContentDeferredValue = obj16.Content;
                        obj16CommandDeferredValue = obj16.Command;
                        obj16CommandParameterDeferredValue = obj16.CommandParameter;
                        this.obj16 = null;
                    }

                    break;
                case 17:
                    if (obj17 != null)
                    {
                        obj17ContentDeferredValue = obj17.Content;
                        obj17CommandDeferredValue = obj17.Command;
                        obj17CommandParameterDeferredValue = obj17.CommandParameter;
                        this.obj17 = null;
                    }

                    break;
                case 18:
                    if (obj18 != null)
                    {
                        obj18ContentDeferredValue = obj18.Content;
                        obj18CommandDeferredValue = obj18.Command;
                        obj18CommandParameterDeferredValue = obj18.CommandParameter;
                        this.obj18 = null;
                    }

                    break;
                case 19:
                    if (obj19 != null)
                    {
                        obj19ContentDeferredValue = obj19.Content;
                        obj19CommandDeferredValue = obj19.Command;
                        obj19CommandParameterDeferredValue = obj19.CommandParameter;
                        this.obj19 = null;
                    }

                    break;
                case 20:
                    if (obj20 != null)
                    {
                        this.obj20 = null;
                    }

                    // Each border disconnects its paired text block, which saves that block's
                    // Text.
                    DisconnectUnloadedObject(27);
                    break;
                case 21:
                    if (obj21 != null)
                    {
                        this.obj21 = null;
                    }

                    DisconnectUnloadedObject(26);
                    break;
                case 22:
                    if (obj22 != null)
                    {
                        this.obj22 = null;
                    }

                    DisconnectUnloadedObject(25);
                    break;
                case 23:
                    if (obj23 != null)
                    {
                        this.obj23 = null;
                    }

                    DisconnectUnloadedObject(24);
                    break;
                case 24:
                    if (obj24 != null)
                    {
                        obj24TextDeferredValue = obj24.Text;
                        this.obj24 = null;
                    }

                    break;
                case 25:
                    if (obj25 != null)
                    {
                        obj25TextDeferredValue = obj25.Text;
                        this.obj25 = null;
                    }

                    break;
                case 26:
                    if (obj26 != null)
                    {
                        obj26TextDeferredValue = obj26.Text;
                        this.obj26 = null;
                    }

                    break;
                case 27:
                    if (obj27 != null)
                    {
                        obj27TextDeferredValue = obj27.Text;
                        this.obj27 = null;
                    }

                    break;
                default:
                    // Only ids 15 to 27 are handled here. Any other id, including 14 for the card,
                    // throws.
                    throw new global::System.ArgumentException("Invalid connectionId.");
            }
        }

        /// <summary>
        /// UpdateUnloadedElement(System.Int32 connectionId)
        /// </summary>
        private void UpdateUnloadedElement(int connectionId)
        {
            // Applies the stored load flag of one control. A true flag loads the named element
            // through FindName, which leads to Connect for it. A false flag unloads the control if
            // it exists and then saves its values. Only ids 15 to 23 are accepted.
            switch (connectionId)
            {
                case 15:
                    if (obj15LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("BackgroundTaskActionsButton");
                    }
                    else
                    {
                        if (obj15 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj15);
                        }

                        // Runs even when the control is already null, so the cascade to buttons 17
                        // to 19 still takes place.
                        DisconnectUnloadedObject(15);
                    }

                    break;
                case 16:
                    if (obj16LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ToolStopButton");
                    }
                    else
                    {
                        if (obj16 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj16);
                        }

                        DisconnectUnloadedObject(16);
                    }

                    break;
                case 17:
                    if (obj17LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ToolToggleButton");
                    }
                    else
                    {
                        if (obj17 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj17);
                        }

                        DisconnectUnloadedObject(17);
                    }

                    break;
                case 18:
                    if (obj18LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ToolRepairButton");
                    }
                    else
                    {
                        if (obj18 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj18);
                        }

                        DisconnectUnloadedObject(18);
                    }

                    break;
                case 19:
                    if (obj19LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ToolRemoveButton");
                    }
                    else
                    {
                        if (obj19 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj19);
                        }

                        DisconnectUnloadedObject(19);
                    }

                    break;
                case 20:
                    if (obj20LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ActivePill");
                    }
                    else
                    {
                        if (obj20 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj20);
                        }

                        DisconnectUnloadedObject(20);
                    }

                    break;
                case 21:
                    if (obj21LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("InactivePill");
                    }
                    else
                    {
                        if (obj21 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj21);
                        }

                        DisconnectUnloadedObject(21);
                    }

                    break;
                case 22:
                    if (obj22LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ScriptPresentPill");
                    }
                    else
                    {
                        if (obj22 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj22);
                        }

                        DisconnectUnloadedObject(22);
                    }

                    break;
                case 23:
                    if (obj23LoadDeferredValue)
                    {
                        (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ScriptMissingPill");
                    }
                    else
                    {
                        if (obj23 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj23);
                        }

                        DisconnectUnloadedObject(23);
                    }

                    break;
                default:
                    // Text blocks 24 to 27 have no load flag, so queuing one of them would throw
                    // here.
                    throw new global::System.ArgumentException("Invalid connectionId.");
            }
        }

        /// <summary>
        /// SetDataRoot(object newDataRoot)
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            // Null is refused and the current row is kept. The returned bool tells
            // DataContextChangedHandler whether to run Update.
            if (newDataRoot != null)
            {
                this.dataRoot = newDataRoot as global::Jaltanix.UI.Features.Settings.ViewModels.CategoryRow;
                return true;
            }

            return false;
        }

        /// <summary>
        /// SetConverterLookupRoot(Microsoft.UI.Xaml.FrameworkElement rootElement)
        /// </summary>
        public void SetConverterLookupRoot(Microsoft.UI.Xaml.FrameworkElement rootElement)
        {
            // Holds the element only weakly until LookupConverter has read its resources.
            this.converterLookupRoot = new System.WeakReference<Microsoft.UI.Xaml.FrameworkElement>(rootElement);
        }

        /// <summary>
        /// LookupConverter(string key)
        /// </summary>
        public Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
        {
            // On the first call, the root's Resources are cached and the weak reference is
            // dropped, so later calls do not need the root element to still exist.
            if (this.localResources == null)
            {
                Microsoft.UI.Xaml.FrameworkElement rootElement;
                this.converterLookupRoot.TryGetTarget(out rootElement);
                this.localResources = rootElement.Resources;
                this.converterLookupRoot = null;
            }

            // A key in the root's own resources takes precedence over one of the same name in the
            // application resources. The result is cast to IValueConverter.
            return (Microsoft.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : Microsoft.UI.Xaml.Application.Current.Resources[key]);
        }

        private void CompleteUpdate(int phase)
        {
            // The loop tests Count on every pass, so ids enqueued while it drains are handled in
            // the same call. Loading the drop-down here calls Connect(15), which queues 17 to 19,
            // and those are then processed before this method returns.
            while(UnloadedElementsToUpdate.Count > 0)
            {
                UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
            }
        }

        /// <summary>
        /// Update_(global::Jaltanix.UI.Features.Settings.ViewModels.CategoryRow obj, int phase)
        /// </summary>
        private void Update_(global::Jaltanix.UI.Features.Settings.ViewModels.CategoryRow obj, int phase)
        {
            // The order of calls matters. Each load flag is written before that control's text and
            // command, so a control that FindName has just loaded receives its values directly and
            // does not rely on the deferred fields. For example, with CanStop true, ToolStopButton
            // is loaded first, and StopText and Stop then go straight to obj16.
            if(obj != null && ((phase & (NOT_PHASED | (1 << 0))) != 0))
            {
                Update_Title(obj.Title, phase);

                Update_Detail(obj.Detail, phase);

                Update_HasTaskActions(obj.HasTaskActions, phase);

                Update_ActionsText(obj.ActionsText, phase);

                Update_CanStop(obj.CanStop, phase);

                Update_StopText(obj.StopText, phase);

                Update_Stop(obj.Stop, phase);

                Update_CanToggle(obj.CanToggle, phase);

                Update_ToggleText(obj.ToggleText, phase);

                Update_Toggle(obj.Toggle, phase);

                Update_CanRepair(obj.CanRepair, phase);

                Update_RepairText(obj.RepairText, phase);

                Update_Repair(obj.Repair, phase);

                Update_CanRemove(obj.CanRemove, phase);

                Update_RemoveText(obj.RemoveText, phase);

                Update_Remove(obj.Remove, phase);

                Update_Active(obj.Active, phase);

                Update_Inactive(obj.Inactive, phase);

                Update_ShowScriptPresent(obj.ShowScriptPresent, phase);

                Update_ShowScriptMissing(obj.ShowScriptMissing, phase);

                Update_ScriptStatus(obj.ScriptStatus, phase);

                Update_TaskStatus(obj.TaskStatus, phase);
            }

            // This block runs even when obj is null. In phase 0 or NOT_PHASED, the icon converter
            // then receives null, and every button's command parameter is set to null.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if ((obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard) != null)
                {
                    // The whole row, not a single property, is passed to the converter registered
                    // as "IconConverter", and the result is set as the card's HeaderIcon.
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_HeaderIcon(obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard, (global::Microsoft.UI.Xaml.Controls.IconElement)LookupConverter("IconConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Controls.IconElement), null, null), null);
                }

                if (obj16 != null)
                {
                    // Each button receives the row itself as its command parameter. If the button
                    // is unloaded, the row is stored and applied again by Connect.
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj16, obj, null);
                }
                else
                {
                    this.obj16CommandParameterDeferredValue = obj;
                }

                if (obj17 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj17, obj, null);
                }
                else
                {
                    this.obj17CommandParameterDeferredValue = obj;
                }

                if (obj18 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj18, obj, null);
                }
                else
                {
                    this.obj18CommandParameterDeferredValue = obj;
                }

                if (obj19 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj19, obj, null);
                }
                else
                {
                    this.obj19CommandParameterDeferredValue = obj;
                }
            }
            // Runs after every flag has been written, so the queued buttons 17 to 19 are loaded or
            // unloaded from the values of this update.
            CompleteUpdate(phase);
        }

        /// <summary>
        /// Update_Title(string obj, int phase)
        /// </summary>
        private void Update_Title(string obj, int phase)
        {
            // Title becomes the card's Header. This is skipped when the card is no longer alive.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if ((obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard) != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_Header(obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard, obj, null);
                }
            }
        }

        /// <summary>
        /// Update_Detail(string obj, int phase)
        /// </summary>
        private void Update_Detail(string obj, int phase)
        {
            // Detail becomes the card's Description, also only while the card is alive.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if ((obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard) != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_SettingsCard_Description(obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard, obj, null);
                }
            }
        }

        /// <summary>
        /// Update_HasTaskActions(bool obj, int phase)
        /// </summary>
        private void Update_HasTaskActions(bool obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The flag is stored first so that a later UpdateUnloadedElement(15), or a
                // reconnect, gives the drop-down the same state.
                obj15LoadDeferredValue = obj;
                // FindName loads the drop-down by name, and Connect(15) then stores it and queues
                // buttons 17 to 19.
                if (obj)
                {
                    (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("BackgroundTaskActionsButton");
                }
                else
                {
                    // Unloads the drop-down if it exists. The disconnect that follows saves its
                    // content and also disconnects buttons 17 to 19.
                    if (obj15 != null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj15);
                    }

                    DisconnectUnloadedObject(15);
                }
            }
        }

        /// <summary>
        /// Update_ActionsText(string obj, int phase)
        /// </summary>
        private void Update_ActionsText(string obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Writes the text straight to a loaded drop-down. Otherwise it is kept for
                // Connect(15) to apply when the drop-down loads.
                if (obj15 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj15, obj, null);
                }
                else
                {
                    this.obj15ContentDeferredValue = obj;
                }
            }
        }

        /// <summary>
        /// Update_CanStop(bool obj, int phase)
        /// </summary>
        private void Update_CanStop(bool obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Records whether the stop button should exist, and FindName then loads it by
                // name. A false value unloads it and saves its Content, Command and
                // CommandParameter.
                obj16LoadDeferredValue = obj;
                if (obj)
                {
                    (obj14.Target as global::CommunityToolkit.WinUI.Controls.SettingsCard).FindName("ToolStopButton");
                }
                else
                {
                    if (obj16 != null)
                    {
                        global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj16);
                    }

                    DisconnectUnloadedObject(16);
                }
            }
        }

        /// <summary>
        /// Update_StopText(string obj, int phase)
        /// </summary>
        private void Update_StopText(string obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Stop text goes to a loaded button directly. Otherwise it waits in
                // obj16ContentDeferredValue until Connect(16).
                if (obj16 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj16, obj, null);
                }
                else
                {
                    this.obj16ContentDeferredValue = obj;
                }
            }
        }

        /// <summary>
        /// Update_Stop(global::System.Windows.Input.ICommand obj, int phase)
        /// </summary>
        private void Update_Stop(global::System.Windows.Input.ICommand obj, int phase)
        {
            // The Stop command is applied the same way as the text: set directly on a loaded
            // button, otherwise kept for Connect(16) to apply.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if (obj16 != null)
                {
                    global::Jaltanix.UI.Features.Settings.SettingsPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj16, obj, null);
                }
                else
                {
                    this.obj16CommandDeferredValue = obj;
                }
            }
        }
    }
}

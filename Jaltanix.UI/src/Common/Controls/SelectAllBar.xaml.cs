/*
 * A WinUI user control exposes a Source dependency property holding a select-all source, and
 * pauses its compiled bindings while it is out of the visual tree. Unloading stops tracking and
 * sets a flag, and the next Loaded uses that flag to refresh the bindings once.
 */
#nullable enable

namespace Jaltanix.UI.Features.Common.Controls
{
    /// <summary>
    /// SelectAllBar
    /// </summary>
    public sealed partial class SelectAllBar : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SourceProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("Source", typeof(global::Jaltanix.UI.Features.Common.Interfaces.ISelectAllSource), typeof(global::Jaltanix.UI.Features.Common.Controls.SelectAllBar), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Jaltanix.UI.Features.Common.Interfaces.ISelectAllSource)));
        private bool _stoppedTracking;

        /// <summary>
        /// SelectAllBar Constructor
        /// </summary>
        public SelectAllBar()
        {
            this.InitializeComponent();
            this.Unloaded += (_, _) =>
            {
                // Unloaded can arrive after the control has already been reloaded, so tracking is
                // stopped only when it is truly unloaded.
                if (this.IsLoaded)
                    return;

                Bindings.StopTracking();
                _stoppedTracking = true;
            };
            this.Loaded += (_, _) =>
            {
                // Skip the refresh when tracking was never stopped, such as on the first load.
                if (!_stoppedTracking)
                    return;

                _stoppedTracking = false;
                // Re-evaluates the bindings so they pick up changes made while tracking was
                // paused.
                Bindings.Update();
            };
        }

        #region MVVM
        public global::Jaltanix.UI.Features.Common.Interfaces.ISelectAllSource Source { get => (global::Jaltanix.UI.Features.Common.Interfaces.ISelectAllSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        #endregion MVVM
    }
}

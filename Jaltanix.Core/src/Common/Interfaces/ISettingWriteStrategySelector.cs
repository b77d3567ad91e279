namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Returns the write strategy for the app's current apply mode.
    /// </summary>
    public interface ISettingWriteStrategySelector
    {
        /// <summary>
        /// Called for each write so the strategy matches the current apply mode.
        /// </summary>
        ISettingWriteStrategy ForCurrentMode();
    }
}

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Value presence lookup by target key.
    /// </summary>
    public interface IStateReadings
    {
        /// <summary>
        /// present tells whether the value exists, apart from what the value is.
        /// </summary>
        bool TryGet(string targetKey, out object value, out bool present);
    }
}

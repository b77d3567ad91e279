using System;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Token for launching an exe through the unelevated shell.
    /// </summary>
    public interface IShellRelaunchToken : IDisposable
    {
        /// <summary>
        /// Returns false instead of throwing when the launch fails.
        /// </summary>
        bool TryLaunch(string fileName, string arguments = "");
    }
}

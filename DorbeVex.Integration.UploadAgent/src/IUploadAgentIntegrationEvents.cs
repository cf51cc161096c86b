/*
 * Declares the delegates and the COM-visible event interface through which COM clients learn of
 * scan progress messages, scan completion with a ScanResult, and the Int32 result of a server data
 * refresh. Each interface method's signature matches one delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Integration.UploadAgent
{
    #region Event Handlers
    /// <summary />
    public delegate void ScanCompleteEventHandler(ScanResult result);

    /// <summary />
    public delegate void ScanProgressEventHandler(string message);

    /// <summary />
    public delegate void RefreshDataFromServerFinishEventHandler(Int32 result);
    #endregion

    /// <summary />
    [System.Runtime.InteropServices.Guid("A16145B3-BE73-11DF-B30C-005056C00008")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IUploadAgentIntegrationEvents
    {
        /// <summary />
        void OnScanProgress(string message);

        /// <summary />
        void OnScanComplete(ScanResult result);
        /// <summary>
        /// The refresh result is a plain Int32, not an enum like the scan result.
        /// </summary>
        void OnRefreshDataFromServerFinish(Int32 result);
    }
}

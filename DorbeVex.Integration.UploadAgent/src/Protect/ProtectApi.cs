using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Integration.UploadAgent.Protect
    {
    using Library=DorbeVex.Library.WSProtect;

    #region Event Handlers
    public delegate void ProtectSuccessEventHandler ( int fileId,
                                                    int baseLinePk,
                                                    string result,
                                                    string errorMsg );
    public delegate void ProtectErrorEventHandler ( int fileId,
                                                  string result,
                                                  string errorMsg );
    #endregion Event Handlers

    /// <summary>
    /// Interface to protect API
    /// </summary>
    public interface IProtectApi        {
        void Protect ( int fileIdToProtect, string username, string password, string actualfile_name,
                       string actualfile_path, double actualfile_size, string encryptedfile_name, 
                       double encryptedfile_size, string encryptedfile_path, bool isdelta, int cachefilesize, 
                       string uniquekey, double	lngFileSizeInBytesFromClient, double	lngBaselinePkForThisDelta );
        }

    /// <summary />
    [Guid("A16145B6-BE73-11DF-B30C-005056C00008")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IProtectApiEvents    {
        /// <summary>
        /// Fired when Protect() completes with success
        /// </summary>
        [DispId( 101 )]
        void OnProtectSuccess ( int fileId, int baseLinePk, string result, string errorMsg );
        /// <summary>
        /// Fired when Protect() completes with error
        /// </summary>
        [DispId( 100 )]
        void OnProtectError ( int fileId, string result, string errorMsg );
        }

    /// <summary>
    /// API to Protect App
    /// </summary>
    [Guid("A16145B7-BE73-11DF-B30C-005056C00008")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IProtectApiEvents))]
    [ComVisible(true)]
    public class ProtectApi : IProtectApi    {
        private static readonly object SyncObject = new object();
        [DispId(8)]
        private const int ProcessTimeoutMinutes = 10;
        [DispId(9)]
        private const int MillisecondsInMinute = 60000;
        [DispId(7)]
        private string _backupServerAddress;

        /// <summary>
        /// Fired when Protect() completes with success
        /// </summary>
        [DispId(10)]
        public event ProtectSuccessEventHandler OnProtectSuccess;
        /// <summary>
        /// Fired when Protect() completes with error
        /// </summary>
        [DispId(11)]
        public event ProtectErrorEventHandler OnProtectError;
        
        /// <summary>
        /// Protect operation
        /// </summary>
        /// <param name="fileIdToProtect"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="actualfile_name"></param>
        /// <param name="actualfile_path"></param>
        /// <param name="actualfile_size"></param>
        /// <param name="encryptedfile_name"></param>
        /// <param name="encryptedfile_size"></param>
        /// <param name="encryptedfile_path"></param>
        /// <param name="isdelta"></param>
        /// <param name="cachefilesize"></param>
        /// <param name="uniquekey"></param>
        /// <param name="lngFileSizeInBytesFromClient"></param>
        /// <param name="lngBaselinePkForThisDelta"></param>
        [DispId(1)]
        public void Protect ( int fileIdToProtect, string username, string password, string actualfile_name,
                              string actualfile_path, double actualfile_size, string encryptedfile_name, 
                              double encryptedfile_size, string encryptedfile_path, bool isdelta, int cachefilesize, 
                              string uniquekey, double	lngFileSizeInBytesFromClient, double	lngBaselinePkForThisDelta )
            {
            try
                {
                // Resolves the server address only once per instance; later calls with another
                // username reuse the first lookup.
                PrepareServices ( username );
                Library.ProtectSvc protectSvc = SOSLibrary.SosClasses.WS.GetProtect();
                // The handler is attached on each call to the service object returned here; if
                // that object is shared between calls, earlier handlers stay attached and fire
                // again.
                protectSvc.protect2Completed += protect_protect2Completed;
              
                // The service takes the delta flag as an integer: 1 for delta, 0 for whole file.
                int isdeltaInt = 0;
                if ( isdelta == true )
                    {isdeltaInt = 1;}

                // The size doubles go through ToString then int.Parse/long.Parse, so a fractional
                // value, or one above int.MaxValue for the two file sizes, throws FormatException
                // or OverflowException here; the catch below logs it and fires the error event.
                // fileIdToProtect is passed as the user state and read back in the completion
                // handler.
                protectSvc.protect2Async ( username, password, actualfile_name, actualfile_path,
                        int.Parse ( actualfile_size.ToString() ), encryptedfile_name,
                        int.Parse ( encryptedfile_size.ToString() ), encryptedfile_path,
                        DateTime.Now.ToString( "MM/dd/yyyy HH:mm:ss" ), 
                        isdeltaInt, Environment.MachineName, cachefilesize, uniquekey, 0,
						long.Parse(lngFileSizeInBytesFromClient.ToString()), long.Parse(lngBaselinePkForThisDelta.ToString()),
						fileIdToProtect);
                // Returns before completion; the outcome arrives only through OnProtectSuccess or
                // OnProtectError.
                return;
                }
            catch ( Exception e )
                {
                // Failures before the request is sent are logged and reported through the error
                // event.
                Common.SysLog.LogError ( e, "Error calling Protect()");
                ProtectErrorInternal ( fileIdToProtect, Library.ReturnCode.GeneralError.ToString (), e.Message );
                }
            }
        /// <summary>
        /// Protect completed asynchronously
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [DispId(2)]
        void protect_protect2Completed ( object sender, Library.protect2CompletedEventArgs e )
            {
            // -1 and empty strings are the values passed on if parsing stops part way; an
            // exception here leads to the error event.
            int fileIdToProtect = -1;
            bool eventFired = false;
            int baseLinePk = -1;
            string result = "";
            string errorMsg = "";

            try
                {
                baseLinePk = int.Parse ( e.argLngBaselinePkInserted.ToString () );
                result = e.Result.ToString ();
                // errorMsg must hold the server text before the fallback below, so an empty
                // description can be replaced by the result name.
                errorMsg = e.argStrOutErrorDesc;	//do not move this line down to the section where the error message is set
                // The cast throws if the user state is not a boxed int, and then the error event
                // fires.
                fileIdToProtect = ( int ) e.UserState;

                // Falls back to "GeneralError" so callers never receive an empty result string.
                if ( String.IsNullOrEmpty ( result ))
                    result = "GeneralError";

                if ( String.IsNullOrEmpty ( errorMsg ))
                    errorMsg = result;

                string traceMsg = "{0}, {1}, {2}, {3}";
                traceMsg = String.Format ( traceMsg, fileIdToProtect, baseLinePk, result, errorMsg);

                Common.SysLog.Trace ( traceMsg );

                traceMsg = "{0}, {1}, {2}, {3}";
                traceMsg = String.Format ( traceMsg, fileIdToProtect.GetType (), baseLinePk.GetType (), result.GetType (), errorMsg.GetType () );

                Common.SysLog.Trace ( traceMsg );

                Library.ReturnCode returnCode = e.Result;

                // Any code other than Success, including deadlock or user not found, goes to the
                // error event.
                if ( returnCode.Equals ( Library.ReturnCode.Success ) == true )
                    {
                        eventFired = true;
                        ProtectSuccessInternal ( fileIdToProtect, baseLinePk, result, errorMsg);
                    }
                else
                    {
                        eventFired = true;
                        ProtectErrorInternal ( fileIdToProtect, result, errorMsg );
                    }
                }
            catch ( Exception ex )
                {
                Common.SysLog.LogError ( ex, "Error calling protect_protect2Completed()" );
                if ( !eventFired )
                    {
                    if ( e.UserState is int )
                        fileIdToProtect = ( int ) e.UserState;
                    ProtectErrorInternal ( fileIdToProtect, Library.ReturnCode.GeneralError.ToString (), ex.Message );
                    }
                }
            }

        #region Event firing code
        /// <summary />
        [DispId(3)]
        public void ProtectSuccessInternal ( int fileId, int baseLinePk, string result, string errorMsg )
            {
            // Make a temporary copy of the event to avoid possibility of 
            // a null reference exception if the last event handler is removed 
            // after the event is checked but before the event is fired.
            ProtectSuccessEventHandler handler = OnProtectSuccess;
            // The lock serialises handler calls across all instances, since SyncObject is static;
            // a slow handler delays every other completion.
            lock ( SyncObject )
                {
                if ( handler != null )
                    {
                    handler ( fileId, baseLinePk, result, errorMsg );
                    }
                }
            Common.SysLog.Trace ( "OnProtectSuccess called" );
            }

        /// <summary />
        [DispId(4)]
        public void ProtectErrorInternal ( int fileId, string result, string errorMsg )        {
            // Make a temporary copy of the event to avoid possibility of 
            // a null reference exception if the last event handler is removed 
            // after the event is checked but before the event is fired.
            ProtectErrorEventHandler handler = OnProtectError;
            // Same static lock as the success path, so success and error handlers never run at the
            // same time.
            lock ( SyncObject )
                {
                if ( handler != null )
                    {
                    handler ( fileId, result, errorMsg );
                    }
                }
            Common.SysLog.Trace ( "onProtectError called" );
            }

        #endregion Event firing code

        /// <summary />
        [DispId(5)]
        private void PrepareServices ( string userName )
            {
            // Only an empty address triggers the lookup; a value once set is kept for the life of
            // the object.
            if ( String.IsNullOrEmpty ( _backupServerAddress ) )

                {
                _backupServerAddress = SOSLibrary.SosClasses.WS.GetUsers().GetUserIp ( userName );
                }
            }
        }
    }

using System;
using System.Collections.Generic;
using System.Threading;
using DorbeVex.Common;
using DorbeVex.Library.WSClientService;

namespace SOSLibrary.RecoveryInfo
{
    /// <summary>
    /// Refreshes an account's recovery data (tbl_Recover) from the server's list of its stored
    /// versions, on a background thread; one service per account.
    /// </summary>
    public class GrdService
    {
        private static readonly Dictionary<long, GrdService> services = new Dictionary<long, GrdService>();

        private readonly Account account;
        private readonly ManualResetEvent finished = new ManualResetEvent(true);
        private volatile bool running, stopping;
        private RefreshDataResult result = RefreshDataResult.Success;

        private GrdService(Account account)
        {
            this.account = account;
        }

        /// <summary>
        /// Raised on the refresh's thread when it ends.
        /// </summary>
        public event Action<RefreshDataResult> Finish;

        /// <summary>
        /// Raised on the refresh's thread with the number of versions written so far.
        /// </summary>
        public event Action<int> Progress;

        public static GrdService Get(Account account)
        {
            lock (services)
            {
                GrdService service;
                if (!services.TryGetValue(account.id, out service))
                    services[account.id] = service = new GrdService(account);
                return service;
            }
        }

        public bool IsRuning
        {
            get { return running; }
        }

        /// <summary>
        /// True when no refresh has finished since the last one began, or a backup of the account
        /// has ended since that refresh began.
        /// </summary>
        public bool RefreshRequired
        {
            get
            {
                DateTime refreshed;
                RecoveryMax max = new RecoveryMax();
                max.Load(account);
                return !max.GetLastRecoveryDate(out refreshed) || DBManager.GetDataTable(
                    "select dCompleted from tbl_historymaster where tUsername = ? and dCompleted > ?", account.Login, refreshed).Rows.Count > 0;
            }
        }

        /// <summary>
        /// Starts a refresh unless one is running.
        /// </summary>
        public void Start()
        {
            lock (finished)
            {
                if (running)
                    return;
                running = true;
                stopping = false;
                finished.Reset();
            }
            new Thread(Refresh) { IsBackground = true, Name = "GrdService " + account.Login }.Start();
        }

        /// <summary>
        /// Asks a running refresh to stop (it ends with UserCancel); false when none is running.
        /// </summary>
        public bool Stop()
        {
            stopping = running;
            return stopping;
        }

        /// <summary>
        /// Waits for the running refresh to end; the result of the last refresh.
        /// </summary>
        public RefreshDataResult WaitFinish()
        {
            finished.WaitOne();
            return result;
        }

        private void Refresh()
        {
            RefreshDataResult refreshResult = RefreshDataResult.Success;
            try
            {
                DateTime started = DateTime.Now;
                StoredVersion[] versions = new ClientService().GetVersions(account.id);
                DBManager.ExecuteNonQuery("delete from tbl_RecoverMax where id_account = ?", account.id);
                DBManager.ExecuteNonQuery("delete from tbl_Recover where id_account = ?", account.id);
                for (int i = 0; i < versions.Length; i++)
                {
                    if (stopping)
                    {
                        refreshResult = RefreshDataResult.UserCancel;
                        break;
                    }
                    StoredVersion v = versions[i];
                    DBManager.ExecuteNonQuery("insert into tbl_Recover (id_account, tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk, nVer) values (?, ?, ?, ?, ?, ?, ?, ?)",
                        account.id, v.SysName, v.ClientFname, v.Space, v.DateClient, v.VlistPk, v.DeltaPk, v.Version);
                    if ((i + 1) % 100 == 0 || i + 1 == versions.Length)
                        Progress?.Invoke(i + 1);
                }
                if (refreshResult == RefreshDataResult.Success)
                    DBManager.ExecuteNonQuery("insert into tbl_RecoverMax (id_account, dRefreshed) values (?, ?)", account.id, started);
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GrdService.Refresh({0}) = GeneralError", account.Login);
                refreshResult = RefreshDataResult.GeneralError;
            }
            lock (finished)
            {
                result = refreshResult;
                running = false;
                finished.Set();
            }
            Finish?.Invoke(refreshResult);
        }
    }
}

/*
 * Second page of the online recovery wizard. When the page loads, it runs the search filter from
 * step 1 against tbl_Recover for the account and keeps only rows whose file name matches. It turns
 * those rows into RecoveryInfo entries and passes them to a RecoverDataProvider, and the
 * DirsAndFilesProtect tree displays them. RecoverList and RecoverSize read the user's ticked
 * selection back through that provider and the tree's ProtectManager. A Delete command from the
 * tree's context menu removes server versions and then repeats the search.
 */
namespace CyveTix.Recovery
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using SOSLibrary;
    using SOSLibrary.Delete;
    using SOSLibrary.SosClasses;
    using SOSLibrary.TreeView;
    using SOSLibrary.TreeView.RecoveryProviders;
    using DorbeVex.Common;
    using DorbeVex.UI;

    public class OnlineRecoveryStep2 : BaseWizardStep, ISOSWizardStep
    {
        private Account account;
        private RecoverDataProvider recoverDataProvider;
        private IContainer components;
        protected DirsAndFilesProtect ucDirsAndFilesProtect;

        private OnlineRecoveryStep1 step1;

        /// <summary>
        /// Parameters bind by position: account id, end of the last day, LIKE pattern, minimum and
        /// maximum tSpace. LoadData passes them in this order, so reordering either side breaks the
        /// query.
        /// </summary>
        private string sqlTextSelectTblRecover = @"SELECT tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk
				FROM tbl_Recover WHERE
					id_account = ? AND 
					tDateClient <= ?  AND
					tClientFname LIKE ? AND
					tSpace >= ? AND
					tSpace <= ?";


        public OnlineRecoveryStep2(Account account)
        {
            Guard.AgainstNull(account, "account");
            this.account = account;
            this.InitializeComponent();
            ucDirsAndFilesProtect.ProtectManager.RecursiveTop = true;
            
            // жоска отключаем рисование бэкграунда, ибо для отрисовки хедера очень критично
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);
            // This fully transparent colour depends on SupportsTransparentBackColor being set just
            // above, and it replaces the Control colour that InitializeComponent assigned earlier.
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
        }

        #region Свойсва страницы


        /// <summary>
        /// Built afresh on every read from the tree's current ticks, so AllowNext and step 3 each
        /// see the selection as it is at that moment.
        /// </summary>
        public virtual StringCollection RecoverList
        {
            get
            {
                return this.recoverDataProvider.GetRecoverList(this.ucDirsAndFilesProtect.ProtectManager);
            }
        }

        public long RecoverSize
        {
            get
            {
                return this.recoverDataProvider.GetSelectedSize(this.ucDirsAndFilesProtect.ProtectManager);
            }
        }

        public OnlineRecoveryStep1 Step1
        {
            get { return this.step1; }
            set { this.step1 = value; }
        }

        public ProtectManager ProtectManager
        {
            get
            {
                return this.ucDirsAndFilesProtect.ProtectManager;
            }
            set
            {
                this.ucDirsAndFilesProtect.ProtectManager = value;
            }
        }

        public virtual string Title
        {
            get
            {
                return Resources.OnlineRecoveryStep2_Title;
            }
        }

        public virtual string Details
        {
            get
            {
                // The VALSAFEN placeholder in the resource text becomes the configured application
                // name.
                return Resources.OnlineRecoveryStep2_Details.Replace("VALSAFEN", Settings.Application.ApplicationName);
            }
        }


        #endregion

        #region Реализация интерфейса ISOSWizardStep
        //Вызывается во время загрузки данных при нажатии кнопки "ищем"

        private int LoadData(Filter searchFilter)
        {
            if (searchFilter == null)
            {
                throw new ArgumentNullException(Resources.OnlineRecovery_SerachFilterCantBeNull);
            }

            // With type ".*" the name part may appear anywhere, e.g. "report" gives "%report%".
            // Otherwise the extension must end the name, e.g. "report" and ".doc" give
            // "%report%.doc". SqlLike is applied to both parts first.
            string fileName = searchFilter.FileType == ".*" ?
                string.Format("%{0}%", searchFilter.FileNamePart.SqlLike()) :
                string.Format(
                "%{0}%{1}",
                searchFilter.FileNamePart.SqlLike(),
                searchFilter.FileType.SqlLike()
                );

            // Moves the date to the last second of that day so tDateClient <= ? includes the whole
            // day, e.g. midnight on the 10th becomes 23:59:59 on the 10th.
            DateTime lastDate = searchFilter.LastDate.AddHours(23).AddMinutes(59).AddSeconds(59);

            DataTable dataTable = DBManager.GetDataTable(
                sqlTextSelectTblRecover,
                this.account.id,
                lastDate,
                fileName,
				searchFilter.MinSize,
				searchFilter.MaxSize);

            // A null table counts as zero results, so LoadValues returns false.
            if (dataTable == null)
            {
                return 0;
            }

            
            RecoveryInfoCollection infos = new RecoveryInfoCollection();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Проверка не обязательна т.к файл проверяется через like на день позже
                // нужно только отделить имя файла от пути. 
                string tmpFileName = Path.GetFileName(dataRow["tClientFname"].ToString());
                // The LIKE runs against the whole tClientFname, folders included, so a row can
                // match only through a folder name. This check repeats the match on the bare file
                // name, ignoring case in the current culture. Rows whose path yields an empty file
                // name are dropped.
                if (!string.IsNullOrEmpty(tmpFileName) &&
                    tmpFileName.IndexOf(searchFilter.FileNamePart, StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    // A row whose columns cannot be cast, such as a DBNull value, is logged and
                    // skipped, and loading continues.
                    try
                    {
                        // tSpace holds kilobytes and is multiplied as a long, e.g. 2048 becomes
                        // 2097152 bytes. VlistPK packs both keys joined by '?', and the Delete
                        // handler splits them apart again.
                        infos.Add(new RecoveryInfo
                        {
                            FullPath = (string)dataRow["tSysName"] + "\\" + (string)dataRow["tClientFname"],
                            Size = ((int)dataRow["tSpace"]) * 1024L, // в Кб
                            DateUpload = (DateTime)dataRow["tDateClient"],
                            VlistPK = string.Format("{0}?{1}", dataRow["tVlistpk"], dataRow["tDeltapk"]),
                        });
                    }
                    catch (Exception ex)
                    {
                        SysLog.Error(ex);
                    }
                }
            }

            this.recoverDataProvider.FillData(infos);
            // Invoke blocks until the tree has reloaded on its own thread, so the count returned
            // below matches what the tree shows.
            if (this.ucDirsAndFilesProtect.InvokeRequired)
            {
                this.ucDirsAndFilesProtect.Invoke(new MethodInvoker(this.ucDirsAndFilesProtect.LoadStartNodes));
            }
            else
            {
                this.ucDirsAndFilesProtect.LoadStartNodes();
            }

            // This counts rows that passed the file-name check, not the raw rows, and zero makes
            // LoadValues report failure.
            return infos.Count;
        }


        /// <summary>
        /// Keeps the wizard on this page, with a warning, until at least one file is ticked.
        /// </summary>
        public override bool AllowNext()
        {
            if (this.RecoverList.Count == 0)
            {
                SOSMessageBox.Show(
                    this,
                    Resources.MB_OnlineRecovery_PleaseSelectFile,
                    Resources.MB_OnlineRecovery_FileNotSelect,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Step1 must be assigned first, otherwise reading its SearchFilter throws
        /// NullReferenceException.
        /// </summary>
        public override bool LoadValues()
        {
            int result = this.LoadData(this.step1.SearchFilter);
            return result != 0;
        }

        public override void LoadValuesFailed()
        {
            SOSMessageBox.Show(
                this,
                Resources.MB_OnlineRecovery_SearchResultNoResults,
                Resources.MB_OnlineRecovery_SearchResult,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        #endregion


        #region Обработка данных добавлены для рассширения контекстного меню

        /// <summary>
        /// Only "Delete" is handled, and every tag is cast to RecoverFileInfo. For each file it
        /// collects the distinct part of VlistPK before '?', e.g. versions "12?7" and "12?9" give
        /// one entry "12". It builds one collection per file.
        /// </summary>
        private void ucDirsAndFilesProtect_Command(object sender, CommandEventArgs args)
        {
            if (args.CommandName != "Delete")
            {
                return;
            }

            StringCollectionCollection tagsForDelete = new StringCollectionCollection();
            foreach (object tag in args.Tags)
            {
                StringCollection file = new StringCollection();
                RecoverFileInfo recoverFileInfo = (RecoverFileInfo)tag;
                foreach (VersionInfo versionInfo in recoverFileInfo.Versions)
                {
                    string vlistPk = versionInfo.VlistPK.Split('?')[0];
                    if (!file.Contains(vlistPk))
                    {
                        file.Add(vlistPk);
                    }
                }

                tagsForDelete.Add(file);
            }

            // After a successful delete the search runs again to refresh the tree. Its result is
            // ignored, so an empty result here shows no message.
            if (DeleteForm.DeleteFiles(this.ParentForm, tagsForDelete))
            {
                this.LoadValues();
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The same RecoverDataProvider instance is used as both the tree's DataProvider and its
        /// VersionProvider.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineRecoveryStep2));
            this.recoverDataProvider = new RecoverDataProvider();
            this.ucDirsAndFilesProtect = new DirsAndFilesProtect();
            this.SuspendLayout();
            // 
            // ucDirsAndFilesProtect
            // 
            this.ucDirsAndFilesProtect.AllowDrop = true;
            resources.ApplyResources(this.ucDirsAndFilesProtect, "ucDirsAndFilesProtect");
            this.ucDirsAndFilesProtect.DataProvider = this.recoverDataProvider;
            this.ucDirsAndFilesProtect.EnableDeleteFromServer = true;
            this.ucDirsAndFilesProtect.EnableLiveProtect = false;
            this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
            this.ucDirsAndFilesProtect.VersionProvider = this.recoverDataProvider;
            this.ucDirsAndFilesProtect.Command += new SOSLibrary.TreeView.CommandEventHandler(this.ucDirsAndFilesProtect_Command);
            // 
            // OnlineRecoveryStep2
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ucDirsAndFilesProtect);
            resources.ApplyResources(this, "$this");
            this.Name = "OnlineRecoveryStep2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

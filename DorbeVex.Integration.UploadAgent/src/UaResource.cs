/*
 * Names user-interface text resources with explicit values 0 through 12, so each number stays
 * fixed even if members are reordered.
 */
namespace DorbeVex.Integration.UploadAgent
    {
    /// <summary />
    public enum UaResource
        {
        BallonTitle = 0,
        BallonText = 1,
        MenuShow = 2,
        MenuConfigure=3,
        BackupSummary=4,
        Username=5,
        FilesUnchanged=6,
        FilesConfirmed=7,
        BtnPause=8,
        BtnHide=9,
        BtnCancel=10,
        BtnResume=11,
        BtnClose=12,
        }
    }

/*
 * A plain list of RecoveryInfo items that adds nothing to List.
 */
using System.Collections.Generic;

namespace SOSLibrary.TreeView.RecoveryProviders
{
    public class RecoveryInfoCollection : List<RecoveryInfo>
    {
    }
}

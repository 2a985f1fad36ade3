using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster ARC4 key list (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4): CsKeyGrid over
/// KeyManager2's ARC4 key logic. The list is the store's own, so each edit reaches the
/// RadioDataStore.
/// </summary>
public sealed class ClusterArc4KeyPanel : UserControl
{
    private readonly KeyManager2 keyManager = new KeyManager2();
    private readonly CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> grid;

    public ClusterArc4KeyPanel()
    {
        Name = StringLookup.fix(778210045);
        grid = new CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>(keyManager.CreateArc4Key, keyManager.RemoveArc4KeyById, keyManager.ReplaceArc4Key, keyManager.IsArc4EncryptKeyInUse, keyManager.ReassignArc4EncryptKey, keyManager.HasArc4KeyCode, keyManager.HasArc4KeyAlias, true, 10, CS_DBT_DMR_ENCRYPT_KEY_T_ARC4.ValueSize);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
    }

    /// <summary>
    /// Shows the keys. The encryption switch is ClusterEncryptSwitchPanel's to show.
    /// </summary>
    public void LoadKeys(CS_DBT_DMR_ENCRYPT_KEY key, IList<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> keys)
    {
        grid.Bind(keys);
    }
}

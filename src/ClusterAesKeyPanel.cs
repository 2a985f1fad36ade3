using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster AES key list (CS_DBT_DMR_ENCRYPT_KEY_T_AES): CsKeyGrid over
/// KeyManager2's AES key logic. The list is the store's own, so each edit reaches the
/// RadioDataStore.
/// </summary>
public sealed class ClusterAesKeyPanel : UserControl
{
    private readonly KeyManager2 keyManager = new KeyManager2();
    private readonly CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T_AES> grid;

    public ClusterAesKeyPanel()
    {
        Name = StringLookup.fix(778209926);
        grid = new CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T_AES>(keyManager.CreateAesKey, keyManager.RemoveAesKeyById, keyManager.ReplaceAesKey, keyManager.IsAesEncryptKeyInUse, keyManager.ReassignAesEncryptKey, keyManager.HasAesKeyCode, keyManager.HasAesKeyAlias, true, 64, CS_DBT_DMR_ENCRYPT_KEY_T_AES.ValueSize);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
    }

    /// <summary>
    /// Shows the keys. The encryption switch is ClusterEncryptSwitchPanel's to show.
    /// </summary>
    public void LoadKeys(CS_DBT_DMR_ENCRYPT_KEY key, IList<CS_DBT_DMR_ENCRYPT_KEY_T_AES> keys)
    {
        grid.Bind(keys);
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster basic key list (CS_DBT_DMR_ENCRYPT_KEY_T): CsKeyGrid over
/// KeyManager2's basic key logic. The list is the store's own, so each edit reaches the
/// RadioDataStore.
/// </summary>
public sealed class ClusterBasicKeyPanel : UserControl
{
    private readonly KeyManager2 keyManager = new KeyManager2();
    private readonly CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T> grid;

    public ClusterBasicKeyPanel()
    {
        Name = StringLookup.fix(778209902);
        grid = new CsKeyGrid<CS_DBT_DMR_ENCRYPT_KEY_T>(keyManager.CreateKey, keyManager.RemoveKeyById, keyManager.ReplaceKey, keyManager.IsEncryptKeyInUse, keyManager.ReassignEncryptKey, keyManager.HasKeyCode, keyManager.HasKeyAlias, false, 10, CS_DBT_DMR_ENCRYPT_KEY_T.ValueSize);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
    }

    /// <summary>
    /// Shows the keys. The encryption switch is ClusterEncryptSwitchPanel's to show.
    /// </summary>
    public void LoadKeys(CS_DBT_DMR_ENCRYPT_KEY key, IList<CS_DBT_DMR_ENCRYPT_KEY_T> keys)
    {
        grid.Bind(keys);
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one scan list (DBT_SCAN): its fields, and its channels as a checked list of
/// the store's channels, as many as the list has slots. The scan is a copy; each edit is stored
/// back in place of the store's entry with the same id, and the scan's tree node is updated.
/// </summary>
public class ScanPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly SlotList channelList = new SlotList();

    public ScanPanel(DBT_SCAN scan)
    {
        Name = StringLookup.fix(778239448);
        channelList.PlaceBeside(view, "usnChArray", this);
        view.RecordChanged += OnChanged;
        channelList.SlotsChanged += OnChanged;
        LoadScan(scan);
        // The channels are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { LoadScanChannels((DBT_SCAN)view.Record); };
    }

    /// <summary>
    /// Shows the scan's fields.
    /// </summary>
    public void LoadScan(DBT_SCAN scan)
    {
        view.Bind(scan, "ucScanId", "ucChNum");
    }

    /// <summary>
    /// Shows the scan's channels checked, in slot order, then the store's other channels.
    /// </summary>
    public void LoadScanChannels(DBT_SCAN scan)
    {
        channelList.BindChannels(scan.usnChArray, ((MainForm2)ParentForm).Device.GetChannels());
    }

    private void OnChanged(object sender, EventArgs e)
    {
        StoreScan((MainForm2)ParentForm, (DBT_SCAN)view.Record);
    }

    /// <summary>
    /// Stores the scan over the store's entry with the same id, its used slot count following the
    /// slots, and updates its tree node.
    /// </summary>
    private static void StoreScan(MainForm2 form, DBT_SCAN scan)
    {
        ModelCatalog modelCatalog = new ModelCatalog();
        scan.ucChNum = (byte)modelCatalog.CountUsedUShorts(scan.usnChArray);
        IList<DBT_SCAN> scans = form.Device.GetScans();
        for (int i = 0; i < scans.Count; i++)
        {
            if (scans[i].ucScanId == scan.ucScanId)
            {
                scans[i] = scan;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(scan.strName), StringLookup.fix(778224156) + scan.ucScanId.ToString(), scan);
    }
}

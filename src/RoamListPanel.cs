using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one roam list (DBT_ROAM): its fields, and its channels as a checked list of
/// the store's channels, as many as the list has slots. The roam list is a copy; each edit is
/// stored back in place of the store's entry with the same id, and the list's tree node is
/// updated.
/// </summary>
public sealed class RoamListPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly SlotList channelList = new SlotList();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    public RoamListPanel(DBT_ROAM roam)
    {
        Name = StringLookup.fix(778223722);
        channelList.PlaceBeside(view, "usnChArray", this);
        view.RecordChanged += OnChanged;
        channelList.SlotsChanged += OnChanged;
        LoadRoam(roam);
        // The channels are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { LoadRoamChannels((DBT_ROAM)view.Record); };
    }

    /// <summary>
    /// Shows the roam list's fields.
    /// </summary>
    public void LoadRoam(DBT_ROAM roam)
    {
        view.Bind(roam, "ucRoamId", "ucChNum", "ucReserve");
    }

    /// <summary>
    /// Shows the roam list's channels checked, in slot order, then the store's other channels:
    /// its slots have the scan list's layout (RadioConfigBuilder.BuildRoamList).
    /// </summary>
    public void LoadRoamChannels(DBT_ROAM roam)
    {
        channelList.BindChannels(roam.usnChArray, ((MainForm2)ParentForm).Device.GetChannels());
    }

    /// <summary>
    /// The used slot count follows the slots.
    /// </summary>
    private void OnChanged(object sender, EventArgs e)
    {
        MainForm2 form = (MainForm2)ParentForm;
        DBT_ROAM roam = (DBT_ROAM)view.Record;
        roam.ucChNum = (byte)modelCatalog.CountUsedUShorts(roam.usnChArray);
        IList<DBT_ROAM> roams = form.Device.GetRoams();
        for (int i = 0; i < roams.Count; i++)
        {
            if (roams[i].ucRoamId == roam.ucRoamId)
            {
                roams[i] = roam;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(roam.strName), StringLookup.fix(778225523) + roam.ucRoamId.ToString(), roam);
    }
}

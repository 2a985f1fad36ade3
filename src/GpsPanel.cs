using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the GPS settings of the radio (DBT_GPS), without the fields that the model's
/// layout doesn't hold (LayoutFields). The record is a copy, so each edit is stored back with
/// SetGpsSettings.
/// </summary>
public sealed class GpsPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly RadioDataStore store;

    public GpsPanel(DBT_GPS gps, RadioDataStore store)
    {
        this.store = store;
        Name = StringLookup.fix(778185179);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(gps, LayoutFields.Gps(store.GetRadioModel()));
        view.RecordChanged += OnRecordChanged;
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetGpsSettings((DBT_GPS)view.Record);
    }
}

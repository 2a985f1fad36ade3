using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the DMR encryption switch of the radio (DBT_DMR_ENCRYPT_KEY; 1 enables
/// encryption). The record is a copy, so each edit is stored back with SetDmrEncryptKey. The
/// channels that MainForm2 also passes are not shown.
/// </summary>
public sealed class EncryptSwitchPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public EncryptSwitchPanel(DBT_DMR_ENCRYPT_KEY encryptKey, IList<DBT_CHANNEL> channels)
    {
        Name = StringLookup.fix(778182592);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(encryptKey);
        view.RecordChanged += OnRecordChanged;
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        ((MainForm2)ParentForm).Device.SetDmrEncryptKey((DBT_DMR_ENCRYPT_KEY)view.Record);
    }
}

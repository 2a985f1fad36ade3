using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// The batch add dialog: how many new records to add, at most the free slots the caller gives.
/// On OK the records are built one by one with the RadioConfigBuilder builders and added to the
/// store, as the single add does: channels of the given type (BuildChannel), RX group lists
/// (BuildRxGroupList) or DMR contacts (BuildCsDmrContactListA). The new channels and RX group
/// lists are also handed back in ModelCatalog.ChannelList and ModelCatalog.RxGroupList, for the
/// caller to add to its tree and zone.
/// </summary>
public sealed class ContactImportForm : Form
{
    private readonly NumericUpDown countBox = new NumericUpDown();
    private readonly RadioConfigBuilder configBuilder = new RadioConfigBuilder();
    private readonly RadioDataStore store;
    private readonly RadioEnums.ChannelType channelType;
    private readonly RadioEnums.ImportMode mode;

    public ContactImportForm(int freeCount, RadioDataStore store, RadioEnums.ChannelType channelType, RadioEnums.ImportMode mode)
    {
        this.store = store;
        this.channelType = channelType;
        this.mode = mode;
        Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)];
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        countBox.Maximum = Math.Max(freeCount, 0);
        countBox.Value = countBox.Maximum > 0 ? 1 : 0;
        Button okButton = new Button();
        okButton.Text = ModelCatalog.LocalizedStrings["MainForm_OK"];
        okButton.Click += OnOkClick;
        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        FlowLayoutPanel layout = new FlowLayoutPanel();
        layout.AutoSize = true;
        layout.Controls.Add(countBox);
        layout.Controls.Add(okButton);
        layout.Controls.Add(cancelButton);
        Controls.Add(layout);
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        for (int i = 0; i < countBox.Value; i++)
        {
            if (mode == RadioEnums.ImportMode.Channel)
            {
                DBT_CHANNEL channel = configBuilder.BuildChannel(store, (byte)channelType);
                store.GetChannels().Add(channel);
                ModelCatalog.ChannelList.Add(channel);
            }
            else if (mode == RadioEnums.ImportMode.RxGroup)
            {
                DBT_RX_GROUP_LIST group = configBuilder.BuildRxGroupList(store);
                store.GetRxGroupLists().Add(group);
                ModelCatalog.RxGroupList.Add(group);
            }
            else
            {
                store.GetCsDmrContactLists().Add(configBuilder.BuildCsDmrContactListA(store));
            }
        }
        DialogResult = DialogResult.OK;
    }
}

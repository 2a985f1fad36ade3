using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// The body that the channel panels AnalogChannelPanel, DigitalChannelPanel and MixedChannelPanel
/// share: the fields of one channel of a zone (DBT_CHANNEL), without the ones the panel hides for
/// its channel type and the ones the model's layout doesn't hold (LayoutFields), and the channel
/// type as a box of the three types the tree knows (0, 1, 2). Each edit is stored in the store's
/// channel list, the zone's channel list and the zone's tree node
/// (ChannelListBuilder.UpdateChannelInZone) and in the channel's node. A change of type is stored
/// the same way and then raised as ChannelChangedEventArgs, so that MainForm2 renames the node and
/// opens the panel of the new type.
/// </summary>
public abstract class ChannelPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly NumericUpDown typeBox = new NumericUpDown();
    private readonly ChannelListBuilder channelListBuilder = new ChannelListBuilder();
    private readonly string[] hidden;
    private RadioDataStore store;
    private TreeNode node;
    private bool loading;

    private event EventHandler<ChannelChangedEventArgs> ChannelChanged;

    protected ChannelPanel(RadioDataStore store, params string[] hidden)
    {
        this.store = store;
        this.hidden = hidden;
        Label typeLabel = new Label();
        typeLabel.Text = "ucChType";
        typeLabel.AutoSize = true;
        typeLabel.Anchor = AnchorStyles.Left;
        typeBox.Maximum = 2;
        FlowLayoutPanel typePanel = new FlowLayoutPanel();
        typePanel.Dock = DockStyle.Top;
        typePanel.AutoSize = true;
        typePanel.Controls.Add(typeLabel);
        typePanel.Controls.Add(typeBox);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        Controls.Add(typePanel);
        view.RecordChanged += OnRecordChanged;
        typeBox.ValueChanged += OnTypeChanged;
    }

    protected void AddChannelChanged(EventHandler<ChannelChangedEventArgs> listener)
    {
        ChannelChanged += listener;
    }

    /// <summary>
    /// Shows the channel of this node, as the store holds it.
    /// </summary>
    protected void ShowChannel(TreeNode channelNode, RadioDataStore data)
    {
        node = channelNode;
        store = data;
        DBT_CHANNEL channel = (DBT_CHANNEL)channelNode.Tag;
        foreach (DBT_CHANNEL stored in store.GetChannels())
        {
            if (stored.usChId == channel.usChId)
            {
                channel = stored;
                break;
            }
        }
        loading = true;
        typeBox.Value = channel.ucChType;
        loading = false;
        view.Bind(channel, hidden.Concat(LayoutFields.Channel(store.GetRadioModel())).ToArray());
    }

    /// <summary>
    /// Shows the channel of the node shown again, as the store holds it now.
    /// </summary>
    protected void ShowChannel()
    {
        ShowChannel(node, store);
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreChannel((DBT_CHANNEL)view.Record);
    }

    private void OnTypeChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        DBT_CHANNEL channel = (DBT_CHANNEL)view.Record;
        channel.ucChType = (byte)typeBox.Value;
        StoreChannel(channel);
        if (ChannelChanged != null)
        {
            ChannelChanged(this, new ChannelChangedEventArgs(channel, node));
        }
    }

    private void StoreChannel(DBT_CHANNEL channel)
    {
        channelListBuilder.UpdateChannelInZone(node.Parent, channel, store);
        node.Tag = channel;
    }
}

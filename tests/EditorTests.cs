using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;
using Xunit;

public class EditorTests : Fixture
{
    private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
    {
        foreach (TreeNode n in nodes)
        {
            yield return n;
            foreach (TreeNode c in All(n.Nodes))
            {
                yield return c;
            }
        }
    }

    /// <summary>The box RecordView shows for a field (its label is the field name).</summary>
    private static Control Box(Control panel, string field)
    {
        foreach (TableLayoutPanel t in All(panel).OfType<TableLayoutPanel>())
        {
            foreach (Label l in t.Controls.OfType<Label>().Where(l => l.Text == field))
            {
                return t.GetControlFromPosition(1, t.GetRow(l));
            }
        }
        throw new ArgumentException("no box " + field);
    }

    /// <summary>Selects the editor's tree node with this name and gives the panel it shows.</summary>
    private static Control Select(MainForm2 form, string name)
    {
        TreeView tree = (TreeView)Field(form, "tvwMenu");
        TreeNode node = All(tree.Nodes).First(n => n.Name == name);
        tree.SelectedNode = node;
        return form.FindPanelForNode(node);
    }

    private static MainForm2 Editor(RadioDataStore store)
    {
        MainForm2 form = new MainForm2(store, "test");
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static void SetCell(Control panel, string column, string value)
    {
        RecordGrid grid = All(panel).OfType<RecordGrid>().First();
        grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == column).Index].Value = value;
    }

    [Fact]
    public void MenuPanelSavesTheMenuItLoadedAndAChangedBox()
    {
        using (new Boxes())
        {
            RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel02, OptionCatalog.DefaultOption);
            DBT_GS gs = store.GetGeneralSettings();
            gs.ucPowerOnPwd = new byte[] { 0x31, 0x32, 0x33, 0, 0, 0, 0 };
            store.SetGeneralSettings(gs);
            DBT_MENU menu = store.GetMenuSettings();
            using (MainForm2 form = Editor(store))
            {
                Control panel = Select(form, StringLookup.fix(778226691));
                Assert.IsType<MenuSettingsPanel2>(panel);
                // The panel saves when it is validated (focus leaving it).
                Call(panel, "OnValidated", EventArgs.Empty);
                Assert.Equal(menu, store.GetMenuSettings());
                CheckBox box = (CheckBox)Field(panel, "chkGroupFItem2");
                box.Checked = !box.Checked;
                Call(panel, "OnValidated", EventArgs.Empty);
                Assert.Equal(box.Checked, store.GetMenuSettings().menuPart15.ubPresetSmsVisible);
                Assert.NotEqual(menu.menuPart15.ubPresetSmsVisible, box.Checked);
            }
        }
    }

    [Fact]
    public void PanelEditsReachTheStore()
    {
        // Channel tree: the general settings (a record) and the DMR contacts (a grid).
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel01, OptionCatalog.DefaultOption);
        using (MainForm2 form = Editor(store))
        {
            ((NumericUpDown)Box(Select(form, StringLookup.fix(778205241)), "usVoxDelayTime")).Value = 1234;
            Assert.Equal(1234, store.GetGeneralSettings().usVoxDelayTime);
            SetCell(Select(form, StringLookup.fix(778200586)), "strName", "Alice");
            Assert.Equal("Alice", Models.DecodeUnicodeString(store.GetDigitalContacts()[0].strName));
        }

        // Cluster tree: the voice settings (a record), the statuses (a grid) and a contact added in its dialog.
        store = Models.BuildCodePlug(ModelCatalog.PresetModel14, OptionCatalog.DefaultOption);
        using (MainForm2 form = Editor(store))
        {
            ((NumericUpDown)Box(Select(form, StringLookup.fix(778218176)), "ucCallAlertCnt")).Value = 7;
            Assert.Equal(7, store.GetCsVoiceSecondary().ucCallAlertCnt);
            SetCell(Select(form, StringLookup.fix(778220211)), "strContent", "Busy");
            Assert.Equal("Busy", store.GetCsStatuses()[0].strContent);

            Control contacts = Select(form, StringLookup.fix(778208545));
            bool filled = false;
            using (new Boxes(f =>
            {
                if (!(f is HostDialog) || filled)
                {
                    return false;
                }
                filled = true;
                All(f).OfType<TextBox>().First().Text = "Carol";
                // A number of its own: in call mode 0 the new contact is built with the first one's, which the dialog refuses.
                All(f).OfType<NumericUpDown>().ElementAt(1).Value = 1234;
                Button ok = All(f).OfType<Button>().First();
                f.BeginInvoke(new Action(ok.PerformClick));
                return true;
            }))
            {
                Call(contacts, "btn_add_Click", null, EventArgs.Empty);
            }
            Assert.Single(store.GetCsDmrContactLists(), c => c.strDMRName == "Carol");
        }
    }

    /// <summary>Opens the node's context menu item with this hidden key's text, as a right click and a choice do.</summary>
    private static void Menu(TreeView tree, TreeNode node, int key)
    {
        tree.SelectedNode = node;
        node.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == ModelCatalog.LocalizedStrings[StringLookup.fix(key)]).PerformClick();
    }

    private static void Rename(TreeView tree, TreeNode node, string label)
    {
        Menu(tree, node, 778264215);
        tree.Controls.OfType<TextBox>().First().Text = label;
        node.EndEdit(false);
    }

    [Fact]
    public void TreeMenusAddBatchAddRenameAndDelete()
    {
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel13, OptionCatalog.DefaultOption);
        using (MainForm2 form = Editor(store))
        {
            TreeView tree = (TreeView)Field(form, "tvwMenu");
            TreeNode channel = All(tree.Nodes).First(n => n.Tag is DBT_CHANNEL);
            ushort id = ((DBT_CHANNEL)channel.Tag).usChId;
            Rename(tree, channel, "Harbour");
            Assert.Equal("Harbour", store.GetChannels().Single(c => c.usChId == id).strChName);
            Assert.Equal("Harbour", channel.Text);
            TreeNode zone = channel.Parent;
            // A pasted copy takes the channel's name with a suffix.
            Menu(tree, channel, 778264216);
            Menu(tree, zone, 778264185);
            Assert.StartsWith("Harbour", ((DBT_CHANNEL)zone.LastNode.Tag).strChName);
            Menu(tree, channel, 778264237);
            Assert.DoesNotContain(store.GetChannels(), c => c.usChId == id);
            Assert.DoesNotContain(((DBT_ZONE)zone.Tag).LstChannel, c => c.usChId == id);
            Assert.Null(channel.TreeView);

            // Batch add: the dialog asks how many RX group lists; each gets a node of its own.
            TreeNode groups = All(tree.Nodes).First(n => n.Name == StringLookup.fix(778261113));
            int groupCount = store.GetRxGroupLists().Count;
            using (new Boxes(f =>
            {
                All(f).OfType<NumericUpDown>().First().Value = 3;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            }))
            {
                Menu(tree, groups, 778200394);
            }
            Assert.Equal(groupCount + 3, store.GetRxGroupLists().Count);
            Assert.Equal(groupCount + 3, groups.Nodes.Count);

            // A node named by a prefix and an id opens its record's panel, and its Delete acts.
            TreeNode group = groups.LastNode;
            tree.SelectedNode = group;
            Assert.IsType<RxGroupListPanel>(form.FindPanelForNode(group));
            Menu(tree, group, 778264237);
            Assert.Equal(groupCount + 2, store.GetRxGroupLists().Count);

            // After a delete, a digital alarm's node opens that alarm (ids are not places in the list).
            TreeNode alarms = All(tree.Nodes).First(n => n.Name == StringLookup.fix(778263951));
            Menu(tree, alarms, 778264246);
            Menu(tree, alarms, 778264246);
            Menu(tree, alarms.FirstNode, 778264237);
            TreeNode alarm = alarms.FirstNode;
            tree.SelectedNode = alarm;
            Assert.Equal(((DBT_DALARM)alarm.Tag).ucDAlarmId, ((DBT_DALARM)All(form.FindPanelForNode(alarm)).OfType<RecordView>().Single().Record).ucDAlarmId);

            TreeNode sites = All(tree.Nodes).First(n => n.Name == StringLookup.fix(778261242));
            int count = store.SiteInfos.Count;
            Menu(tree, sites, 778264246);
            Assert.Equal(count + 1, store.SiteInfos.Count);
            TreeNode site = sites.LastNode;
            Rename(tree, site, "North");
            Assert.Equal("North", store.SiteInfos.Last().strName);
            Menu(tree, site, 778264237);
            Assert.Equal(count, store.SiteInfos.Count);
            Assert.DoesNotContain(site, All(tree.Nodes));
        }
    }

    [Fact]
    public void OneTouchPanelsKeepTheirValuesAndStoreAnEdit()
    {
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel14, OptionCatalog.DefaultOption);
        using (MainForm2 form = Editor(store))
        {
            TreeView tree = (TreeView)Field(form, "tvwMenu");
            // The channel tree's one-touch panel (type: call 0, menu 1), then the cluster one (mode: please select 255, not set 0).
            foreach (int key in new[] { 778223518, 778217323 })
            {
                TreeNode node = All(tree.Nodes).First(n => n.Name == StringLookup.fix(key));
                tree.Focus();
                DataGridView grid = All(Select(form, StringLookup.fix(key))).OfType<DataGridView>().First(g => g.Visible);
                grid.Focus();
                grid.CurrentCell = grid.Rows[1].Cells[0];
                ComboBox box = (ComboBox)grid.EditingControl;
                box.SelectedIndex = 1 - box.SelectedIndex;
                tree.Focus();
                tree.SelectedNode = node.Parent;
            }
            Assert.Equal(new byte[] { 0, 1, 0 }, store.GetCsOneCalls().Take(3).Select(c => c.ucType));
            Assert.Equal(new byte[] { 0, 255, 0 }, store.GetNsOneCalls().Take(3).Select(c => c.usOneTouchMode));
        }
    }

    [Fact]
    public void ClusterListRootsStopAddingAtTheirLimits()
    {
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel14, OptionCatalog.DefaultOption);
        using (MainForm2 form = Editor(store))
        {
            TreeView tree = (TreeView)Field(form, "tvwMenu");
            // The zone, scan list and RX group list roots of the cluster tree, each filled to its limit.
            foreach (Tuple<int, System.Collections.IList, int> root in new[] { Tuple.Create(778217192, (System.Collections.IList)store.GetZones(), store.GetRadioModel().ZoneMaxCount), Tuple.Create(778263882, (System.Collections.IList)store.GetScans(), Limits.MaxScanCount), Tuple.Create(778263851, (System.Collections.IList)store.GetRxGroupLists(), (int)Field(form, "MAX_ARC4_KEY")) })
            {
                while (root.Item2.Count < root.Item3)
                {
                    root.Item2.Add(root.Item2[0]);
                }
                TreeNode node = All(tree.Nodes).First(n => n.Name == StringLookup.fix(root.Item1));
                tree.SelectedNode = node;
                Call(form, "OnContextMenuPopup", node.ContextMenu, EventArgs.Empty);
                Assert.False(node.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)]).Enabled);
            }
        }
    }
    /// <summary>A field of a record by its path as RecordView names it: names decoded, numbers as decimals.</summary>
    private static object Value(object record, string path)
    {
        foreach (string name in path.Split('.'))
        {
            record = record.GetType().GetField(name).GetValue(record);
        }
        return record is byte[] ? Models.DecodeUnicodeString((byte[])record) : record is bool ? record : Convert.ToDecimal(record);
    }

    [Fact]
    public void RecordPanelsOfferOnlyWhatTheFileKeeps()
    {
        // The record panels of the channel tree (model 0 of the New dialog; models 5 and 6, whose
        // channels and general settings take the other layouts; a model without the high version)
        // and of the cluster tree (model 9), and where the store read back from the file holds each
        // one's record.
        Dictionary<int, Func<RadioDataStore, object>> panels = new Dictionary<int, Func<RadioDataStore, object>>
        {
            { 778186838, s => s.GetGeneralSettings() }, { 778205241, s => s.GetGeneralSettings() },
            { 778215694, s => s.GetGeneralSettings() }, { 778217209, s => s.GetSecondaryGeneralSettings() },
            { 778216406, s => s.GetUiPrompts() }, { 778216572, s => s.GetDmrBasic() },
            { 778217245, s => s.GetScanBasic() }, { 778217993, s => s.GetButtonSettings() },
            { 778185179, s => s.GetGpsSettings() }
        };
        string path = System.IO.Path.GetTempFileName();
        foreach (Tuple<Model, int> model in new[] { Tuple.Create(ModelCatalog.PresetModel13, 5), Tuple.Create(ModelCatalog.PresetModel09, 5), Tuple.Create(ModelCatalog.PresetModel07, 5), Tuple.Create(ModelCatalog.PresetModel12, 6), Tuple.Create(ModelCatalog.PresetModel15, 9) })
        {
            RadioDataStore store = Plug(model.Item1);
            using (new Boxes())
            using (MainForm2 form = Editor(store))
            {
                TreeView tree = (TreeView)Field(form, "tvwMenu");
                // The first channel of each of the three types has its own panel.
                List<TreeNode> nodes = All(tree.Nodes).Where(n => panels.Keys.Any(k => n.Name == StringLookup.fix(k))).Concat(All(tree.Nodes).Where(n => n.Tag is DBT_CHANNEL).GroupBy(n => ((DBT_CHANNEL)n.Tag).ucChType).Select(g => g.First())).ToList();
                Assert.Equal(model.Item2, nodes.Count);
                foreach (TreeNode node in nodes)
                {
                    Control panel = Select(form, node.Name);
                    RecordView view = All(panel).OfType<RecordView>().Single();
                    List<Label> labels = All(view).OfType<Label>().ToList();
                    foreach (Label label in labels)
                    {
                        Control box = Box(view, label.Text);
                        if (box is CheckBox)
                        {
                            ((CheckBox)box).Checked = !((CheckBox)box).Checked;
                        }
                        else if (box is NumericUpDown)
                        {
                            ((NumericUpDown)box).Value = ((NumericUpDown)box).Value == 1 ? 2 : 1;
                        }
                        else
                        {
                            box.Text = "Ab";
                        }
                        IList<DBT_COMMData> rf;
                        IList<DBT_RF_DATA_DT> dt;
                        GroupFileStore.Save(path, store, null, null);
                        RadioDataStore back = GroupFileStore.Load(path, out rf, out dt, false);
                        object kept = panel is ChannelPanel ? back.GetChannels().First(c => c.usChId == ((DBT_CHANNEL)view.Record).usChId) : panels.First(p => node.Name == StringLookup.fix(p.Key)).Value(back);
                        foreach (Label shown in labels)
                        {
                            Assert.True(Equals(Value(view.Record, shown.Text), Value(kept, shown.Text)), panel.GetType().Name + " " + label.Text + ": " + shown.Text);
                        }
                    }
                }
            }
        }
        System.IO.File.Delete(path);
    }
    /// <summary>
    /// A grid painted again asks for no further paint than the one its Refresh asks for.
    /// </summary>
    private static void AssertComesToRest(DataGridView grid)
    {
        grid.Refresh();
        int invalidated = 0;
        grid.Invalidated += delegate { invalidated++; };
        grid.Refresh();
        Assert.Equal(1, invalidated);
    }

    [Fact]
    public void GridsThatFillTheirCellsWhilePaintingComeToRest()
    {
        // The cluster tree's contact list and its three key lists set their cells' values while
        // painting each row: painted again, they ask for no further paint.
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel14, OptionCatalog.DefaultOption);
        using (new Boxes())
        using (MainForm2 form = Editor(store))
        {
            foreach (int key in new[] { 778208545, 778216772, 778216823, 778216796 })
            {
                AssertComesToRest(All(Select(form, StringLookup.fix(key))).OfType<DataGridView>().First(g => g.Visible));
            }
        }
    }
    [Fact]
    public void SmsPanelsKeepTheirMessagesAndStoreAnEdit()
    {
        // The channel tree's preset messages and the cluster tree's messages: shown, the panel keeps
        // the first message and its grid comes to rest; a message typed in row 3 reaches the store
        // when the panel is left.
        SmsDataHelper text = new SmsDataHelper();
        foreach (Tuple<Model, int, int> sms in new[] { Tuple.Create(ModelCatalog.PresetModel13, 778225618, 280), Tuple.Create(ModelCatalog.PresetModel14, 778219566, CS_DBT_SMS.ContentSize) })
        {
            RadioDataStore store = Plug(sms.Item1);
            Func<System.Collections.IList> messages = () => sms.Item1.HasCluster ? (System.Collections.IList)store.GetCsSms() : (System.Collections.IList)store.GetPresetSms();
            object first = messages()[0];
            first.GetType().GetField("ucSmsId").SetValue(first, (byte)0);
            first.GetType().GetField("strContent").SetValue(first, text.EncodeText("Msg0", sms.Item3));
            messages()[0] = first;
            Func<byte, string> message = id => messages().Cast<object>().Where(m => (byte)Field(m, "ucSmsId") == id).Select(m => text.DecodeText((byte[])Field(m, "strContent")).Replace("\0", string.Empty)).Single();
            using (new Boxes())
            using (MainForm2 form = Editor(store))
            {
                DataGridView grid = All(Select(form, StringLookup.fix(sms.Item2))).OfType<DataGridView>().First();
                AssertComesToRest(grid);
                Assert.Equal("Msg0", message(0));

                grid.Focus();
                grid.CurrentCell = grid.Rows[2].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Hello";
                grid.NotifyCurrentCellDirty(true);
                TreeView tree = (TreeView)Field(form, "tvwMenu");
                tree.Focus();
                tree.SelectedNode = tree.Nodes[0];
                Application.DoEvents();
                Assert.Equal("Msg0", message(0));
                Assert.Equal("Hello", message(2));
            }
        }
    }
    [Fact]
    public void DmrSettingsGroupQueueCancelRevertsAndChangeDropsItsContactLinks()
    {
        // A model with the call mode and group queue choices; the stored queue is 1 (in call mode 1, whose ids start at 32820200).
        RadioDataStore store = Plug(ModelCatalog.PresetModel03);
        DBT_DMR_BASIC basic = store.GetDmrBasic();
        basic.ucCallMode = 1;
        basic.ucGroupQueue = 1;
        basic.ulRadioId = 32820300;
        store.SetDmrBasic(basic);
        // A contact of the type that a change of the queue drops (1), id 7, which a channel, a
        // receive group list and a DCG refer to.
        DBT_DCONTACT contact = new RadioConfigBuilder().BuildDContact(RadioEnums.ContactAction.PrivateCall, store);
        contact.usContactId = 7;
        store.GetDigitalContacts().Add(contact);
        DBT_CHANNEL channel = store.GetChannels()[0];
        channel.tDigital.usDefContactId = 7;
        store.GetChannels()[0] = channel;
        DBT_RX_GROUP_LIST rx = store.GetRxGroupLists()[0];
        rx.usnGroupArray[0] = 7;
        store.GetDcgs()[0].usnContactArray[0] = 7;
        using (MainForm2 form = Editor(store))
        {
            ComboBox queue = (ComboBox)Field(Select(form, StringLookup.fix(778201856)), "groupQueueComboBox");
            using (new Boxes(f =>
            {
                f.DialogResult = DialogResult.Cancel;
                f.Close();
                return true;
            }))
            {
                queue.SelectedIndex = 0;
            }
            Assert.Equal(1, queue.SelectedIndex);

            // A confirmed change (Boxes answers OK) drops such contacts and every link to them.
            using (new Boxes())
            {
                queue.SelectedIndex = 0;
            }
            Assert.DoesNotContain(store.GetDigitalContacts(), c => c.usContactId == 7);
            Assert.Equal(65535, store.GetChannels()[0].tDigital.usDefContactId);
            Assert.DoesNotContain((ushort)7, store.GetRxGroupLists()[0].usnGroupArray);
            Assert.DoesNotContain((ushort)7, store.GetDcgs()[0].usnContactArray);
        }
    }
    [Fact]
    public void ZonesKeepTheirPlacesThroughOpenAndPaste()
    {
        // A cluster model's zones read from a file: its first zone, renamed to sort last by name,
        // and a new one.
        RadioDataStore plug = Plug(ModelCatalog.PresetModel14);
        DBT_ZONE renamed = plug.GetZones()[0];
        renamed.strZoneName = "ZZZ";
        plug.GetZones()[0] = renamed;
        plug.GetZones().Add(new RadioConfigBuilder().BuildZone(plug));
        string path = System.IO.Path.GetTempFileName();
        GroupFileStore.Save(path, plug, null, null);
        IList<DBT_COMMData> rf;
        IList<DBT_RF_DATA_DT> dt;
        RadioDataStore store = GroupFileStore.Load(path, out rf, out dt, false);
        System.IO.File.Delete(path);
        List<byte> ids = store.GetZones().Select(z => z.ucZoneId).ToList();
        using (new Boxes())
        using (MainForm2 form = Editor(store))
        {
            TreeView tree = (TreeView)Field(form, "tvwMenu");
            TreeNode zones = All(tree.Nodes).First(n => n.Name == StringLookup.fix(778217192));
            // A pasted zone takes the place after the others; sorted by name, then by place, the zones are back in their order.
            Menu(tree, zones.FirstNode, 778264216);
            Menu(tree, zones, 778264185);
            ids.Add(store.GetZones().Last().ucZoneId);
            tree.SelectedNode = zones;
            MenuItem sort = zones.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264194)]);
            sort.MenuItems[0].PerformClick();
            Assert.Equal(ids[1], store.GetZones()[0].ucZoneId);
            sort.MenuItems[1].PerformClick();
            Assert.Equal(ids, store.GetZones().Select(z => z.ucZoneId));

            // A paste stopped by a channel name grown too long leaves no zone and no channel behind.
            Rename(tree, zones.FirstNode.Nodes[1], "ABCDEFGHIJKLMN");
            int channels = store.GetChannels().Count;
            Menu(tree, zones.FirstNode, 778264216);
            Menu(tree, zones, 778264185);
            Assert.Equal(ids.Count, store.GetZones().Count);
            Assert.Equal(ids.Count, zones.Nodes.Count);
            Assert.Equal(channels, store.GetChannels().Count);
        }
    }
}

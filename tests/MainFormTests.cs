using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DM037_V2.Model;
using Xunit;

public class MainFormTests : Fixture
{
    [Fact]
    public void NewSaveOpenAndCloseGoThroughTheMainWindow()
    {
        // New names its file in ModelCatalog's data folder (under the home folder): here a temp folder.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        System.Reflection.FieldInfo dataFolder = typeof(ModelCatalog).GetField("dataFolder", Any);
        object oldFolder = dataFolder.GetValue(null);
        IPAddress address = ModelCatalog.AnyAddress;
        int port = ModelCatalog.DefaultPort;
        try
        {
            dataFolder.SetValue(null, folder);
            using (MainForm main = new MainForm())
            {
                main.Show();
                ModelSelectorPanel selector = null;
                using (new Boxes(f =>
                {
                    selector = All(f).OfType<ModelSelectorPanel>().FirstOrDefault();
                    if (selector != null)
                    {
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    return selector != null;
                }))
                {
                    Call(main, "OnCommand1", null, EventArgs.Empty);
                }
                MainForm2 created = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
                Assert.Same(selector.GetSelectedModel(), created.Device.GetRadioModel());
                string file = created.GetFileName();
                Assert.StartsWith(folder, file);

                Call(main, "OnCommand3", null, EventArgs.Empty);
                Assert.True(File.Exists(file));

                // Mono's OpenFileDialog is a form: the file's name goes in its name box, then Open.
                bool answered = false;
                using (new Boxes(f =>
                {
                    Button open = All(f).OfType<Button>().FirstOrDefault(b => b == f.AcceptButton);
                    if (answered || open == null)
                    {
                        return false;
                    }
                    answered = true;
                    All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text.Length == 0).Text = Path.GetFileName(file);
                    f.BeginInvoke(new Action(open.PerformClick));
                    return true;
                }))
                {
                    Call(main, "OnCommand2", null, EventArgs.Empty);
                }
                MainForm2 opened = Assert.IsType<MainForm2>(main.MdiChildren.Single(c => c != created));
                Assert.Equal(file, opened.GetFileName());
                AssertSameTables(created.Device, opened.Device, Enumerable.Range(1, created.Device.GetRadioModel().MaxCPSID));

                // Close asks about unsaved changes: Cancel keeps the editor, Yes saves and closes it.
                DBT_GS gs = opened.Device.GetGeneralSettings();
                gs.usVoxDelayTime = 4321;
                opened.Device.SetGeneralSettings(gs);
                foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.Yes })
                {
                    opened.Activate();
                    using (new Boxes(f =>
                    {
                        f.DialogResult = answer;
                        f.Close();
                        return true;
                    }))
                    {
                        Call(main, "OnCommand5", null, EventArgs.Empty);
                        Application.DoEvents();
                    }
                    Assert.Equal(answer == DialogResult.Cancel, main.MdiChildren.Contains(opened));
                }
                IList<DBT_COMMData> rf;
                IList<DBT_RF_DATA_DT> dt;
                Assert.Equal(4321, GroupFileStore.Load(file, out rf, out dt, false).GetGeneralSettings().usVoxDelayTime);
            }
        }
        finally
        {
            ModelCatalog.AnyAddress = address;
            ModelCatalog.DefaultPort = port;
            dataFolder.SetValue(null, oldFolder);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }

    [Fact]
    public void ReadFromTheRadioOpensAnEditorOfItsModel()
    {
        RadioStandIn.Seed(ModelCatalog.PresetModel03, OptionCatalog.DefaultOption);
        using (Boxes boxes = new Boxes())
        using (MainForm main = new MainForm())
        {
            main.Show();
            Call(main, "OnCommand6", null, EventArgs.Empty);
            MainForm2 read = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
            Assert.Same(ModelCatalog.PresetModel03, read.Device.GetRadioModel());
        }
    }

    [Fact]
    public void RebootAndTheRestoresSayHowTheyEnded()
    {
        RadioStandIn.Seed(ModelCatalog.PresetModel01, OptionCatalog.DefaultOption);
        using (MainForm main = new MainForm())
        {
            main.Show();
            Assert.True(((RadioProgrammer)Field(main, "radioProgrammer")).IsUsbMode());
            foreach (string[] handler in new[] { new[] { "OnCommand15", "MainForm_RebootDone" }, new[] { "OnCommand16", "MainForm_FactoryRestoreDone" }, new[] { "OnCommand12", "MainForm_RfRestoreDone" } })
            {
                using (Boxes boxes = new Boxes())
                {
                    Call(main, handler[0], null, EventArgs.Empty);
                    Assert.Contains(ModelCatalog.LocalizedStrings[handler[1]], Assert.Single(boxes.Texts));
                }
            }
        }
    }
}

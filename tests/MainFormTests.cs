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
    /// <summary>
    /// Answers the first file dialog: Mono's file dialogs are forms, so the path goes in the name
    /// box, then the accept button is clicked.
    /// </summary>
    private static Func<Form, bool> FileDialog(string path)
    {
        bool answered = false;
        return f =>
        {
            // The accept button must be one of the form's own controls.
            Button accept = All(f).OfType<Button>().FirstOrDefault(b => b == f.AcceptButton);
            // Only the first dialog that has combo boxes is answered; other forms, such as message
            // boxes, are left to the other handlers.
            if (answered || accept == null || !All(f).OfType<ComboBox>().Any())
            {
                return false;
            }
            answered = true;
            // The name box is taken to be the empty plain ComboBox, not a subclass, that sits
            // highest on the form.
            All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox) && c.Text.Length == 0).OrderBy(c => c.Top).First().Text = path;
            // Posted, so the click runs from the dialog's own message loop after this handler
            // returns.
            f.BeginInvoke(new Action(accept.PerformClick));
            return true;
        };
    }

    [Fact]
    public void NewSaveOpenAndCloseGoThroughTheMainWindow()
    {
        // New names its file in ModelCatalog's data folder (under the home folder): here a temp folder.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        System.Reflection.FieldInfo dataFolder = typeof(ModelCatalog).GetField("dataFolder", Any);
        object oldFolder = dataFolder.GetValue(null);
        // Saved for the finally block, which puts them back for later tests.
        IPAddress address = ModelCatalog.AnyAddress;
        int port = ModelCatalog.DefaultPort;
        // New sets the band chosen in its dialog on the model (the first of the dialog's models).
        FrequencyRange band = ModelCatalog.PresetModel13.Frequency;
        try
        {
            // The folder ends in a separator, so the StartsWith check only matches files inside
            // it.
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
                        ((ComboBox)Field(selector, "cboModelCode")).SelectedItem = "400-470MHz";
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    // True only for the form that holds the model selector.
                    return selector != null;
                }))
                {
                    Call(main, "OnNew", null, EventArgs.Empty);
                }
                MainForm2 created = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
                Assert.Same(selector.GetSelectedModel(), created.Device.GetRadioModel());
                Assert.Equal(470, created.Device.GetProductInfo().usRfFreqHigh);
                string file = created.GetFileName();
                Assert.StartsWith(folder, file);

                Call(main, "OnSave", null, EventArgs.Empty);
                Assert.True(File.Exists(file));

                using (new Boxes(FileDialog(file)))
                {
                    Call(main, "OnOpen", null, EventArgs.Empty);
                }
                // The opened editor is the child that is not the one New made.
                MainForm2 opened = Assert.IsType<MainForm2>(main.MdiChildren.Single(c => c != created));
                Assert.Equal(file, opened.GetFileName());
                // Every table id from 1 to MaxCPSID must match between the saved and reopened
                // store.
                AssertSameTables(created.Device, opened.Device, Enumerable.Range(1, created.Device.GetRadioModel().MaxCPSID));

                // Close asks about unsaved changes: Cancel keeps the editor, Yes saves and closes it.
                DBT_GS gs = opened.Device.GetGeneralSettings();
                gs.usVoxDelayTime = 4321;
                opened.Device.SetGeneralSettings(gs);
                // Order matters. Cancel must come first, while the editor is still open. Created
                // and opened share one file, so answering No for created keeps it from writing
                // over the saved 4321.
                foreach (Tuple<MainForm2, DialogResult> close in new[] { Tuple.Create(opened, DialogResult.Cancel), Tuple.Create(opened, DialogResult.Yes), Tuple.Create(created, DialogResult.No) })
                {
                    // Made active so that the close acts on this editor.
                    close.Item1.Activate();
                    using (new Boxes(f =>
                    {
                        f.DialogResult = close.Item2;
                        f.Close();
                        return true;
                    }))
                    {
                        Call(main, "OnCloseEditor", null, EventArgs.Empty);
                        // Lets the close finish before the child list is checked.
                        Application.DoEvents();
                    }
                    // Only Cancel leaves the editor open.
                    Assert.Equal(close.Item2 == DialogResult.Cancel, main.MdiChildren.Contains(close.Item1));
                }
                // With the last editor closed, the status bar names none.
                Assert.Equal(string.Empty, ((ToolStripStatusLabel)Field(main, "statusLabel1")).Text);
                IList<DBT_COMMData> rf;
                IList<DBT_RF_DATA_DT> dt;
                // Reloaded from disk to show that Yes really saved the change.
                Assert.Equal(4321, GroupFileStore.Load(file, out rf, out dt, false).GetGeneralSettings().usVoxDelayTime);
            }
        }
        finally
        {
            ModelCatalog.AnyAddress = address;
            ModelCatalog.DefaultPort = port;
            ModelCatalog.PresetModel13.Frequency = band;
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
            Call(main, "OnReadRadio", null, EventArgs.Empty);
            MainForm2 read = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
            Assert.Same(ModelCatalog.PresetModel03, read.Device.GetRadioModel());
        }
    }

    [Fact]
    public void RadioCommandsSayHowTheyEndedAndReadFileAsksWhichFile()
    {
        RadioStandIn.Seed(ModelCatalog.PresetModel01, OptionCatalog.DefaultOption);
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        using (MainForm main = new MainForm())
        {
            main.Show();
            RadioProgrammer programmer = (RadioProgrammer)Field(main, "radioProgrammer");
            // The commands below are expected to go over USB.
            Assert.True(programmer.IsUsbMode());
            string backup = Path.Combine(folder, "rf");
            // Each command is paired with the catalog key of the message it ends with; the backup
            // dialog is answered for any command that asks for a file.
            foreach (string[] handler in new[] { new[] { "OnReboot", "MainForm_RebootDone" }, new[] { "OnRestoreFactoryData", "MainForm_FactoryRestoreDone" }, new[] { "OnRestoreRfData", "MainForm_RfRestoreDone" }, new[] { "OnBackupRfData", "MainForm_RfBackupDone" } })
            {
                using (Boxes boxes = new Boxes(FileDialog(backup)))
                {
                    Call(main, handler[0], null, EventArgs.Empty);
                    // Each command shows exactly one message box.
                    Assert.Contains(ModelCatalog.LocalizedStrings[handler[1]], Assert.Single(boxes.Texts));
                }
            }

            // Read file asks for the file's number on the radio first: 1 is the second file written.
            FileInfo[] files = { new FileInfo(Path.Combine(folder, "first")), new FileInfo(Path.Combine(folder, "second")) };
            File.WriteAllBytes(files[0].FullName, new byte[] { 1, 2, 3 });
            File.WriteAllBytes(files[1].FullName, new byte[] { 4, 5, 6, 7 });
            string read = Path.Combine(folder, "read");
            // The file read replaces a longer one that stood there.
            File.WriteAllBytes(read, new byte[8]);
            Func<Form, bool> save = FileDialog(read);
            using (Boxes boxes = new Boxes(f =>
            {
                NumericUpDown number = All(f).OfType<NumericUpDown>().FirstOrDefault();
                if (number == null)
                {
                    // A form without a number box is taken to be the save dialog.
                    return save(f);
                }
                number.Value = 1;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            }))
            {
                // The box texts are the failure message, so a failed write shows what the radio
                // said.
                Assert.True(programmer.WriteFilesToDevice(main, new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true }, files, string.Empty, false), boxes.All);
                Call(main, "OnReadFile", null, EventArgs.Empty);
            }
            // The read file must match the second file byte for byte, including its shorter
            // length.
            Assert.Equal(File.ReadAllBytes(files[1].FullName), File.ReadAllBytes(read));
        }
        Directory.Delete(folder, true);
    }
}

/*
 * An MDI container window that creates code plugs, opens and saves them as files, and moves them,
 * backups and files to and from a radio; the file also holds an integer value holder. Each menu or
 * tool-button handler gets its input from file dialogs or ShowDialogWith, calls RadioProgrammer,
 * GroupFileStore or ModelCatalog, and then calls RefreshView so the status bar and menus follow
 * the active MainForm2 editor. Radio flows report progress through a worker from CreateWorker,
 * which writes percentages into the file-name label until RefreshView puts the name back. The
 * constructor must build the catalog and programmer before InitializeComponent. IntegerVariant
 * keeps an int and converts other holders' values into it.
 */
using BFDX.IO.USB;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    /// <summary>
    /// Set only through InitializeFields in the constructor; it builds default code plugs and picks
    /// free file names for new editors.
    /// </summary>
    private readonly ModelCatalog modelCatalog;
    /// <summary>
    /// Shared by every radio command here; it also keeps the USB/UDP choice that RefreshStatus and
    /// SelectLink read and change.
    /// </summary>
    private RadioProgrammer radioProgrammer;
    /// <summary>
    /// Created in InitializeComponent and handed to radioProgrammer as its USB device.
    /// </summary>
    private ProUSB usb;
    /// <summary>
    /// Owns the image list, so Dispose frees it.
    /// </summary>
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    private ToolStripButton toolStripButton3;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolStripButton4;
    private ToolStripButton toolStripButton5;
    private ToolStripButton toolStripButton6;
    private MenuStrip menuStrip;
    private ToolStripMenuItem menuItem1;
    private ToolStripMenuItem menuItem2;
    private ToolStripMenuItem menuItem3;
    private ToolStripMenuItem menuItem4;
    private ToolStripMenuItem menuItem5;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem menuItem6;
    private ToolStripMenuItem menuItem7;
    private ToolStripMenuItem menuItem8;
    private ToolStripMenuItem menuItem9;
    private ToolStripMenuItem menuItem10;
    private ToolStripMenuItem menuItem11;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripMenuItem menuItem15;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem menuItem22;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel1;
    private ToolStripStatusLabel statusLabel2;
    private ToolStripStatusLabel statusLabel3;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;
    private ToolStripMenuItem menuItem34;
    private ToolStripMenuItem menuItem35;
    private ToolStripMenuItem menuItem36;
    private ToolStripMenuItem menuItem37;
    private ToolStripMenuItem menuItem38;
    private ImageList imageList;
    private ToolStripMenuItem menuItem39;
    private ToolStripMenuItem menuItem40;
    public MainForm()
    {
        // InitializeFields must come first: InitializeComponent hands radioProgrammer its USB
        // device and ends in ApplyTexts, whose RefreshStatus shows the UDP address and port that
        // InitializeFields sets.
        InitializeFields(ref this.modelCatalog, ref this.radioProgrammer);
        this.InitializeComponent();
    }
    /// <summary>
    /// Shows the active code plug and its file in the status bar, then sets the menus for it.
    /// </summary>
    private void RefreshView()
    {
        // Null both when no editor is open and when the active child is not a MainForm2, and then
        // both labels are emptied.
        MainForm2 editor = this.ActiveMdiChild as MainForm2;
        if (editor != null)
        {
            this.statusLabel1.Text = editor.Device.GetRadioModel().ProductName;
            // statusLabel2 also receives progress percentages during radio flows; this call puts
            // the file name back.
            this.statusLabel2.Text = editor.GetFileName();
        }
        else
        {
            this.statusLabel1.Text = string.Empty;
            this.statusLabel2.Text = string.Empty;
        }
        this.UpdateMenus();
    }

    /// <summary>
    /// Shows which link the radio is reached by: USB, or UDP with the radio's address and port.
    /// </summary>
    private void RefreshStatus()
    {
        // menuItem24 and menuItem25 are the USB and UDP items, so exactly one of them is checked.
        bool isUsb = this.radioProgrammer.IsUsbMode();
        this.menuItem24.Checked = isUsb;
        this.menuItem25.Checked = !isUsb;
        // In UDP mode the label reads the UDP text, a space, then address:port from the catalog's
        // static fields.
        this.statusLabel3.Text = isUsb
            ? ModelCatalog.LocalizedStrings["MainForm_Usb"]
            : ModelCatalog.LocalizedStrings["MainForm_Udp"] + " " + ModelCatalog.AnyAddress + ":" + ModelCatalog.DefaultPort;
    }

    /// <summary>
    /// New: the model, frequency range and options are chosen in a ModelSelectorPanel; the default
    /// code plug for them opens in a new editor under the next free file name.
    /// </summary>
    private void OnNew(object sender, EventArgs e)
    {
        ModelSelectorPanel selector = new ModelSelectorPanel();
        selector.Dock = DockStyle.Fill;
        // Returns when the dialog is closed without OK (closing the window gives Cancel) or when
        // no model was picked.
        if (this.ShowDialogWith(selector, ModelCatalog.LocalizedStrings["MainForm_New"]) != DialogResult.OK || selector.GetSelectedModel() == null)
        {
            return;
        }
        DM037_V2.Model.Model model = selector.GetSelectedModel();
        // The band is chosen by its label (FrequencyRange.ToString, as "400-470MHz").
        string[] band = selector.GetSelectedFunctionName().Replace("MHz", string.Empty).Split('-');
        // With the label "400-470MHz", removing "MHz" leaves "400-470", the split gives "400" and
        // "470", and the range becomes 400 to 470; a label not of that shape makes int.Parse
        // throw.
        model.Frequency = new DM037_V2.Model.FrequencyRange(int.Parse(band[0]), int.Parse(band[1]));
        RadioDataStore store = this.modelCatalog.BuildCodePlug(model, selector.GetOptionalFunction());
        // The name is chosen from the product name; the file itself is not written until Save.
        this.OpenEditor(store, this.modelCatalog.NextAvailableFilePath(this, model.ProductName));
    }

    /// <summary>
    /// Open: a code-plug file into a new editor.
    /// </summary>
    private void OnOpen(object sender, EventArgs e)
    {
        string path = this.AskOpenPath(this.FileFilter());
        if (path == null)
        {
            return;
        }
        System.Collections.Generic.IList<DM037_V2.Model.DBT_COMMData> rfList;
        System.Collections.Generic.IList<DM037_V2.Model.DBT_RF_DATA_DT> dtList;
        // The two lists from the file are not used here, and the store alone goes to the editor; a
        // null store opens nothing.
        RadioDataStore store = GroupFileStore.Load(path, out rfList, out dtList, false);
        if (store != null)
        {
            this.OpenEditor(store, path);
        }
    }

    /// <summary>
    /// Save: the active code plug to its file.
    /// </summary>
    private void OnSave(object sender, EventArgs e)
    {
        MainForm2 editor = this.ActiveMdiChild as MainForm2;
        if (editor != null)
        {
            // Saves to the editor's current name without a dialog, even when that name came from
            // NextAvailableFilePath for a new or read code plug.
            this.SaveEditor(editor, editor.GetFileName());
        }
    }

    /// <summary>
    /// Save As: the active code plug to a file the user names.
    /// </summary>
    private void OnSaveAs(object sender, EventArgs e)
    {
        MainForm2 editor = this.ActiveMdiChild as MainForm2;
        if (editor == null)
        {
            return;
        }
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            // The dialog starts in the folder of the current file and offers its name.
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(editor.GetFileName());
            dialog.FileName = System.IO.Path.GetFileName(editor.GetFileName());
            dialog.Filter = this.FileFilter();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.SaveEditor(editor, dialog.FileName);
                // The editor takes the new name only after SaveEditor returns, so Save then goes
                // to that file and RefreshView shows it.
                editor.SetFileName(dialog.FileName);
                this.RefreshView();
            }
        }
    }

    /// <summary>
    /// Close: the active editor, which asks about unsaved changes itself.
    /// </summary>
    private void OnCloseEditor(object sender, EventArgs e)
    {
        if (this.ActiveMdiChild != null)
        {
            this.ActiveMdiChild.Close();
        }
    }

    /// <summary>
    /// Read: the radio's code plug into a new editor.
    /// </summary>
    private void OnReadRadio(object sender, EventArgs e)
    {
        RadioDataStore store = null;
        // The store is opened only when the read reports success and also filled the store.
        if (this.radioProgrammer.ReadConfiguration(this, this.CreateWorker(), ref store, string.Empty) && store != null)
        {
            this.OpenEditor(store, this.modelCatalog.NextAvailableFilePath(this, store.GetRadioModel().ProductName));
        }
        // Runs even after a failed read, so a progress percentage left in statusLabel2 is replaced
        // by the active file's name.
        this.RefreshView();
    }

    /// <summary>
    /// Write: the active code plug to the radio.
    /// </summary>
    private void OnWriteRadio(object sender, EventArgs e)
    {
        MainForm2 editor = this.ActiveMdiChild as MainForm2;
        if (editor != null)
        {
            // Writes the editor's own device store; the mode is the enum's zero value and the
            // other arguments are passed as they stand.
            this.radioProgrammer.ProgramDevice(this, this.CreateWorker(), default(RadioEnums.ProgramMode), editor.Device, string.Empty, 2, false);
            this.RefreshView();
        }
    }

    /// <summary>
    /// Identify: asks the radio for its signature and model.
    /// </summary>
    private void OnIdentify(object sender, EventArgs e)
    {
        bool isHighVersion = false;
        DM037_V2.Model.Model model = null;
        if (this.radioProgrammer.TryIdentifyDevice(this, ref isHighVersion, ref model))
        {
            // The model is shown only when identification succeeded.
            RadioProgrammer.ShowInfo(this, model.ProductName);
        }
    }

    /// <summary>
    /// Back up: the radio's tables and RF data to a file; the radio is identified first.
    /// </summary>
    private void OnBackup(object sender, EventArgs e)
    {
        bool isHighVersion = false;
        DM037_V2.Model.Model model = null;
        // The path is asked for first, so a cancelled dialog never reaches the radio; the backup
        // starts only after the radio is identified, and the identified model is not passed to it.
        string path = this.AskSavePath(this.FileFilter());
        if (path != null && this.radioProgrammer.TryIdentifyDevice(this, ref isHighVersion, ref model))
        {
            this.radioProgrammer.BackupCpsToFile(this, this.CreateWorker(), string.Empty, path, true);
            this.RefreshView();
        }
    }

    /// <summary>
    /// Restore: the radio from a backup or code-plug file.
    /// </summary>
    private void OnRestore(object sender, EventArgs e)
    {
        string path = this.AskOpenPath(this.FileFilter());
        if (path != null)
        {
            // Writes the chosen file to the radio; no editor is opened or changed.
            this.radioProgrammer.ProgramFromFile(this, this.CreateWorker(), string.Empty, path, 2, false, false, true);
            this.RefreshView();
        }
    }

    /// <summary>
    /// Back up RF data: the radio's RF calibration to a file.
    /// </summary>
    private void OnBackupRfData(object sender, EventArgs e)
    {
        string path = this.AskSavePath(this.FileFilter());
        if (path != null)
        {
            // Success or failure comes from the bool BackupRfData returns, shown through
            // ShowOutcome.
            this.ShowOutcome(this.radioProgrammer.BackupRfData(this, path), "MainForm_RfBackupDone", "MainForm_RfBackupFailed");
        }
    }

    /// <summary>
    /// Restore RF data: the radio's RF calibration from its own saved copy.
    /// </summary>
    private void OnRestoreRfData(object sender, EventArgs e)
    {
        this.ShowOutcome(this.radioProgrammer.RestoreRfData(this, 0), "MainForm_RfRestoreDone", "MainForm_RfRestoreFailed");
    }

    /// <summary>
    /// Read file: a file of the radio (by its number, asked first) to disk.
    /// </summary>
    private void OnReadFile(object sender, EventArgs e)
    {
        NumericUpDown fileNumber = new NumericUpDown();
        // The field cannot go above 65535 and its minimum stays at the control's default of 0, so
        // the cast to ushort on the read call cannot overflow.
        fileNumber.Maximum = ushort.MaxValue;
        fileNumber.Dock = DockStyle.Top;
        // The dialog is captioned with the menu item's own text.
        if (this.ShowDialogWith(fileNumber, this.menuItem16.Text) != DialogResult.OK)
        {
            return;
        }
        // An empty filter lets any file name be chosen.
        string path = this.AskSavePath(string.Empty);
        if (path != null)
        {
            this.radioProgrammer.ReadFileFromDevice(this, this.CreateWorker(), (ushort)fileNumber.Value, string.Empty, path);
            this.RefreshView();
        }
    }

    /// <summary>
    /// Write files: files from disk to the radio.
    /// </summary>
    private void OnWriteFiles(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Multiselect = true;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // One FileInfo for each selected name, in the dialog's order; all of them go to the
            // radio in one call.
            System.IO.FileInfo[] files = new System.IO.FileInfo[dialog.FileNames.Length];
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = new System.IO.FileInfo(dialog.FileNames[i]);
            }
            this.radioProgrammer.WriteFilesToDevice(this, this.CreateWorker(), files, string.Empty, true);
            this.RefreshView();
        }
    }

    /// <summary>
    /// Reboot: the radio restarts.
    /// </summary>
    private void OnReboot(object sender, EventArgs e)
    {
        this.ShowOutcome(this.radioProgrammer.RebootDevice(this), "MainForm_RebootDone", "MainForm_RebootFailed");
    }

    /// <summary>
    /// Restore factory data: the radio goes back to its factory settings. When the radio refuses,
    /// RestoreFactoryData says so itself; here only when it gave no answer.
    /// </summary>
    private void OnRestoreFactoryData(object sender, EventArgs e)
    {
        bool done = this.radioProgrammer.RestoreFactoryData(this, string.Empty);
        // A false result with a reply means the radio refused, which RestoreFactoryData has
        // already reported, so nothing more is shown.
        if (done || this.radioProgrammer.LastReply == null)
        {
            this.ShowOutcome(done, "MainForm_FactoryRestoreDone", "MainForm_FactoryRestoreFailed");
        }
    }

    /// <summary>
    /// Tells how a command to the radio ended: the text of doneKey when the radio took it, else
    /// the warning of failedKey.
    /// </summary>
    private void ShowOutcome(bool done, string doneKey, string failedKey)
    {
        if (done)
        {
            // Both keys are looked up in the catalog of the language loaded at that moment.
            RadioProgrammer.ShowInfo(this, ModelCatalog.LocalizedStrings[doneKey]);
        }
        else
        {
            RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[failedKey]);
        }
    }

    /// <summary>
    /// USB: the radio is reached over USB; the choice is kept in the IfUSB setting.
    /// </summary>
    private void OnUseUsb(object sender, EventArgs e)
    {
        // SelectLink also creates the UDP link when it is first needed and saves the choice.
        this.SelectLink(true);
    }

    /// <summary>
    /// UDP: the radio is reached over UDP at the address and port of the UDPIP and UDPPORT
    /// settings.
    /// </summary>
    private void OnUseUdp(object sender, EventArgs e)
    {
        this.SelectLink(false);
    }

    private void OnEnglish(object sender, EventArgs e)
    {
        this.SelectLanguage("English");
    }

    private void OnJapanese(object sender, EventArgs e)
    {
        this.SelectLanguage("日本語");
    }

    private void OnCascade(object sender, EventArgs e)
    {
        this.LayoutMdi(MdiLayout.Cascade);
    }

    private void OnTileHorizontal(object sender, EventArgs e)
    {
        this.LayoutMdi(MdiLayout.TileHorizontal);
    }

    private void OnTileVertical(object sender, EventArgs e)
    {
        this.LayoutMdi(MdiLayout.TileVertical);
    }

    private void OnArrangeIcons(object sender, EventArgs e)
    {
        this.LayoutMdi(MdiLayout.ArrangeIcons);
    }

    private void OnExit(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Another editor became active: the status bar and the menus follow it.
    /// </summary>
    private void OnEditorActivated(object sender, EventArgs e)
    {
        this.RefreshView();
    }

    private void OnCommand27(object sender, EventArgs e)
    {
    }

    private void OnCommand28(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// What needs an open code plug is enabled only while an editor is active.
    /// </summary>
    private void UpdateMenus()
    {
        // Only a MainForm2 child counts as an open code plug.
        bool hasEditor = this.ActiveMdiChild is MainForm2;
        // Save, Save As, Close and Write to radio need an editor; Read, Identify and the
        // file-based radio commands stay enabled.
        this.menuItem4.Enabled = hasEditor;
        this.menuItem5.Enabled = hasEditor;
        this.menuItem6.Enabled = hasEditor;
        this.menuItem10.Enabled = hasEditor;
        // The tool buttons for Save and Write follow the same rule as their menu items.
        this.toolStripButton3.Enabled = hasEditor;
        this.toolStripButton5.Enabled = hasEditor;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                // Frees the image list created with this container.
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The captions of the menus, tool buttons and status bar, from the loaded catalog.
    /// </summary>
    private void ApplyTexts()
    {
        // Each item's key is "MainForm_" plus its name from CreateMenuItem, such as
        // "MainForm_menuItem2" for New, so renaming an item changes the key it reads.
        ToolStripItem[] items = new ToolStripItem[]
        {
            this.menuItem1, this.menuItem2, this.menuItem3, this.menuItem4, this.menuItem5, this.menuItem6, this.menuItem7,
            this.menuItem8, this.menuItem9, this.menuItem10, this.menuItem11, this.menuItem12, this.menuItem13,
            this.menuItem14, this.menuItem15, this.menuItem16, this.menuItem17, this.menuItem18, this.menuItem19,
            this.menuItem20, this.menuItem21, this.menuItem22, this.menuItem23, this.menuItem24, this.menuItem25,
            this.menuItem26, this.menuItem27, this.menuItem28, this.menuItem29, this.menuItem30, this.menuItem31
        };
        foreach (ToolStripItem item in items)
        {
            item.Text = ModelCatalog.LocalizedStrings["MainForm_" + item.Name];
        }
        // The tool buttons have no keys of their own; they copy the captions of the menu items
        // that run the same handlers, so this must come after the loop.
        this.toolStripButton1.Text = this.menuItem2.Text;
        this.toolStripButton2.Text = this.menuItem3.Text;
        this.toolStripButton3.Text = this.menuItem4.Text;
        this.toolStripButton4.Text = this.menuItem9.Text;
        this.toolStripButton5.Text = this.menuItem10.Text;
        this.toolStripButton6.Text = this.menuItem11.Text;
        this.Text = Application.ProductName;
        // The link label is also localized text, so it is rebuilt on each language change.
        this.RefreshStatus();
    }

    /// <summary>
    /// Creates the catalog and the programmer, and sets up the programmer's link: its cipher, and
    /// the UDP link to the radio at the UDPIP and UDPPORT settings when IfUSB is off.
    /// </summary>
    private static void InitializeFields(ref ModelCatalog catalog, ref RadioProgrammer programmer)
    {
        // A static method with ref parameters so that the constructor can set the readonly
        // modelCatalog through it.
        catalog = new ModelCatalog();
        programmer = new RadioProgrammer();
        programmer.InitializeAes();
        // IPAddress.Parse throws when the UDPIP setting is not a valid address, which would stop
        // the window from being built.
        ModelCatalog.AnyAddress = System.Net.IPAddress.Parse(DM037_V2.Properties.Settings.Default.UDPIP);
        ModelCatalog.DefaultPort = DM037_V2.Properties.Settings.Default.UDPPORT;
        // The UDP link is created only for UDP mode; SelectLink creates it later when the user
        // switches to UDP.
        if (!programmer.IsUsbMode())
        {
            programmer.InitializeUdp();
        }
    }

    private void SelectLink(bool isUsb)
    {
        this.radioProgrammer.SetUsbMode(isUsb);
        // The UDP link is created once and kept, so switching back and forth does not create
        // another one.
        if (!isUsb && this.radioProgrammer.UdpLink == null)
        {
            this.radioProgrammer.InitializeUdp();
        }
        // The choice is stored in the settings and saved at once, so the next start begins in the
        // same mode.
        DM037_V2.Properties.Settings.Default.IfUSB = isUsb;
        SaveSettings();
        this.RefreshStatus();
    }

    /// <summary>
    /// Mono's Save writes an empty value for each setting it has not serialized since it loaded
    /// it, which the next start can't read (an empty UDPPORT): each value is set again first, so
    /// that every setting is written as it stands.
    /// </summary>
    private static void SaveSettings()
    {
        foreach (System.Configuration.SettingsPropertyValue value in DM037_V2.Properties.Settings.Default.PropertyValues)
        {
            // Reassigning each value is what makes Save write it, as the summary explains.
            value.PropertyValue = value.PropertyValue;
        }
        DM037_V2.Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Keeps the language in the Language setting, loads its catalog and sets the captions again.
    /// </summary>
    private void SelectLanguage(string language)
    {
        DM037_V2.Properties.Settings.Default.Language = language;
        SaveSettings();
        // The setting is written before the catalog is loaded, and ApplyTexts then reads every
        // caption from the new catalog.
        TranslationLoader.LoadLanguage();
        this.ApplyTexts();
    }

    private void OpenEditor(RadioDataStore store, string fileName)
    {
        MainForm2 editor = new MainForm2(store, fileName);
        // The editor opens inside this window and is listed under the Window menu.
        editor.MdiParent = this;
        // Mono raises MdiChildActivate while a closing editor is still the active one, and not
        // once it is gone: the view follows the editor left active when one closes.
        editor.FormClosed += delegate { this.RefreshView(); };
        // Show activates the editor, and the RefreshView after it sets the labels and menus at
        // once.
        editor.Show();
        this.RefreshView();
    }

    private void SaveEditor(MainForm2 editor, string fileName)
    {
        // Only the device store is written; the two lists that Load can return are passed as null.
        GroupFileStore.Save(fileName, editor.Device, null, null);
        // The editor's saved state is updated only after the write returns, so a write that throws
        // leaves the editor marked as unsaved.
        editor.SaveCurrentState();
    }

    /// <summary>
    /// The flows report their progress through a worker; they run here, on the window's thread,
    /// and the progress shows in the status bar.
    /// </summary>
    private BackgroundWorker CreateWorker()
    {
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        worker.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
        {
            // statusLabel2 is the springing label that shows the file name; the percentage
            // replaces it until the next RefreshView.
            this.statusLabel2.Text = e.ProgressPercentage + "%";
            // The window's thread is busy running the flow and does not repaint on its own, so the
            // strip is repainted at each step.
            this.statusStrip.Refresh();
        };
        return worker;
    }

    /// <summary>
    /// Wraps any control in a 640 by 360 dialog with an OK button; closing the dialog without OK
    /// returns Cancel.
    /// </summary>
    private DialogResult ShowDialogWith(Control content, string caption)
    {
        using (Form dialog = new Form())
        {
            Button ok = new Button();
            ok.Text = ModelCatalog.LocalizedStrings["MainForm_OK"];
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            dialog.Text = caption;
            dialog.ClientSize = new System.Drawing.Size(640, 360);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.Controls.Add(content);
            // Controls added later dock first, so OK takes the bottom edge and a Fill content gets
            // the space left over.
            dialog.Controls.Add(ok);
            // Enter presses OK.
            dialog.AcceptButton = ok;
            return dialog.ShowDialog(this);
        }
    }

    private string FileFilter()
    {
        // The filter's label and its pattern are the same wildcard for one extension.
        return "*" + StringLookup.fix(778268870) + "|*" + StringLookup.fix(778268870);
    }

    private string AskSavePath(string filter)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.InitialDirectory = ModelCatalog.GetDataFolder();
            dialog.Filter = filter;
            // Null means cancelled; each caller checks for null before going on.
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }
    }

    private string AskOpenPath(string filter)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            // Starts in the catalog's data folder, like the save dialog.
            dialog.InitialDirectory = ModelCatalog.GetDataFolder();
            dialog.Filter = filter;
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }
    }

    /// <summary>
    /// Builds the menus, tool strip and status strip; radioProgrammer must already exist for
    /// SetUsbDevice, and the final ApplyTexts and RefreshView set the captions, labels and menu
    /// states from the start.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.usb = new ProUSB();
        this.radioProgrammer.SetUsbDevice(this.usb);
        this.imageList = new ImageList(this.components);
        this.menuStrip = new MenuStrip();
        this.toolStrip = new ToolStrip();
        this.statusStrip = new StatusStrip();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.toolStripSeparator4 = new ToolStripSeparator();
        this.statusLabel1 = new ToolStripStatusLabel();
        this.statusLabel2 = new ToolStripStatusLabel();
        this.statusLabel3 = new ToolStripStatusLabel();
        this.menuItem1 = this.CreateMenuItem(1, null);
        this.menuItem2 = this.CreateMenuItem(2, this.OnNew);
        this.menuItem3 = this.CreateMenuItem(3, this.OnOpen);
        this.menuItem4 = this.CreateMenuItem(4, this.OnSave);
        this.menuItem5 = this.CreateMenuItem(5, this.OnSaveAs);
        this.menuItem6 = this.CreateMenuItem(6, this.OnCloseEditor);
        this.menuItem7 = this.CreateMenuItem(7, this.OnExit);
        this.menuItem8 = this.CreateMenuItem(8, null);
        this.menuItem9 = this.CreateMenuItem(9, this.OnReadRadio);
        this.menuItem10 = this.CreateMenuItem(10, this.OnWriteRadio);
        this.menuItem11 = this.CreateMenuItem(11, this.OnIdentify);
        this.menuItem12 = this.CreateMenuItem(12, this.OnBackup);
        this.menuItem13 = this.CreateMenuItem(13, this.OnRestore);
        this.menuItem14 = this.CreateMenuItem(14, this.OnBackupRfData);
        this.menuItem15 = this.CreateMenuItem(15, this.OnRestoreRfData);
        this.menuItem16 = this.CreateMenuItem(16, this.OnReadFile);
        this.menuItem17 = this.CreateMenuItem(17, this.OnWriteFiles);
        this.menuItem18 = this.CreateMenuItem(18, this.OnReboot);
        this.menuItem19 = this.CreateMenuItem(19, this.OnRestoreFactoryData);
        this.menuItem20 = this.CreateMenuItem(20, null);
        this.menuItem21 = this.CreateMenuItem(21, null);
        this.menuItem22 = this.CreateMenuItem(22, this.OnEnglish);
        this.menuItem23 = this.CreateMenuItem(23, this.OnJapanese);
        this.menuItem24 = this.CreateMenuItem(24, this.OnUseUsb);
        this.menuItem25 = this.CreateMenuItem(25, this.OnUseUdp);
        this.menuItem26 = this.CreateMenuItem(26, null);
        this.menuItem27 = this.CreateMenuItem(27, this.OnCascade);
        this.menuItem28 = this.CreateMenuItem(28, this.OnTileHorizontal);
        this.menuItem29 = this.CreateMenuItem(29, this.OnTileVertical);
        this.menuItem30 = this.CreateMenuItem(30, this.OnArrangeIcons);
        this.menuItem31 = this.CreateMenuItem(31, null);
        this.toolStripButton1 = new ToolStripButton(null, null, this.OnNew, "toolStripButton1");
        this.toolStripButton2 = new ToolStripButton(null, null, this.OnOpen, "toolStripButton2");
        this.toolStripButton3 = new ToolStripButton(null, null, this.OnSave, "toolStripButton3");
        this.toolStripButton4 = new ToolStripButton(null, null, this.OnReadRadio, "toolStripButton4");
        this.toolStripButton5 = new ToolStripButton(null, null, this.OnWriteRadio, "toolStripButton5");
        this.toolStripButton6 = new ToolStripButton(null, null, this.OnIdentify, "toolStripButton6");
        this.menuStrip.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.SuspendLayout();
        // File
        this.menuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem2, this.menuItem3, this.menuItem4, this.menuItem5, this.toolStripSeparator2, this.menuItem6, this.menuItem7 });
        // Radio: read, write, identify; backup and restore; files; service; the link
        this.menuItem8.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem9, this.menuItem10, this.menuItem11, this.menuItem31, this.menuItem16, this.menuItem17, this.menuItem18, this.menuItem19, this.toolStripSeparator3, this.menuItem21 });
        this.menuItem31.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem12, this.menuItem13, this.menuItem14, this.menuItem15 });
        this.menuItem21.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem24, this.menuItem25 });
        // Settings: language
        this.menuItem20.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem22, this.menuItem23 });
        // Window
        this.menuItem26.DropDownItems.AddRange(new ToolStripItem[] { this.menuItem27, this.menuItem28, this.menuItem29, this.toolStripSeparator4, this.menuItem30 });
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuItem1, this.menuItem8, this.menuItem20, this.menuItem26 });
        this.menuStrip.MdiWindowListItem = this.menuItem26;
        this.menuStrip.Name = "menuStrip";
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripSeparator1, this.toolStripButton4, this.toolStripButton5, this.toolStripButton6 });
        this.toolStrip.ImageList = this.imageList;
        this.toolStrip.Name = "toolStrip";
        this.statusLabel2.Spring = true;
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel1, this.statusLabel2, this.statusLabel3 });
        this.statusStrip.Name = "statusStrip";
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.menuStrip);
        this.Controls.Add(this.statusStrip);
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.menuStrip;
        this.ClientSize = new System.Drawing.Size(1024, 720);
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.MdiChildActivate += this.OnEditorActivated;
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
        this.ApplyTexts();
        this.RefreshView();
    }

    /// <summary>
    /// The name "menuItem" plus the number matches the field name and so the catalog key that
    /// ApplyTexts builds; a null handler is for items that only open a submenu.
    /// </summary>
    private ToolStripMenuItem CreateMenuItem(int number, EventHandler onClick)
    {
        ToolStripMenuItem item = new ToolStripMenuItem();
        item.Name = "menuItem" + number;
        if (onClick != null)
        {
            item.Click += onClick;
        }
        return item;
    }
}
/// <summary>
/// A ValueHolder that keeps an int; SetValue and Merge turn other numeric, char, bool and object
/// values into that int.
/// </summary>
internal sealed class IntegerVariant : ValueHolder
{
    private int value;

    public int GetValue() => this.value;

    public void SetValue(int a) => this.value = a;

    /// <summary>
    /// The int is boxed each time.
    /// </summary>
    public override object ToObject() => (object)this.GetValue();

    /// <summary>
    /// Casts from long, ushort, uint, ulong, float and double do not throw here: with default
    /// unchecked arithmetic, uint 4000000000 becomes -294967296 and 3.9 becomes 3; other types go
    /// through Convert.ToInt32, which throws for values out of range.
    /// </summary>
    public override void SetValue(object a)
    {
        switch (a)
        {
            case long _:
                this.SetValue((int) (long) a);
                break;
            case ushort _:
                this.SetValue((int) (ushort) a);
                break;
            case uint _:
                this.SetValue((int) (uint) a);
                break;
            case ulong _:
                this.SetValue((int) (ulong) a);
                break;
            case float _:
                this.SetValue((int) (float) a);
                break;
            case double _:
                this.SetValue((int) (double) a);
                break;
            default:
                this.SetValue(Convert.ToInt32(a));
                break;
        }
    }

    /// <summary>
    /// The copy gets the same value and tag and is not tied to this instance.
    /// </summary>
    public override ValueHolder Clone()
    {
        IntegerVariant copy = new IntegerVariant();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    public override StateKind GetKind() => StateKind.Integer;

    /// <summary>
    /// Changes this instance and returns it; the tag from a is taken before the value is converted,
    /// so a conversion that throws still leaves the new tag.
    /// </summary>
    public override ValueHolder Merge(ValueHolder a)
    {
        this.SetTag(a.GetTag());
        switch (a.GetKind())
        {
            case StateKind.Bool:
                // true becomes 1 and false becomes 0.
                this.SetValue((int) Convert.ToByte(((BoolHolder) a).GetValue()));
                break;
            case StateKind.Long:
                this.SetValue((int) ((LongHolder) a).GetValue());
                break;
            case StateKind.UInt:
                this.SetValue((int) ((UIntHolder) a).GetValue());
                break;
            case StateKind.Integer:
                this.SetValue(((IntegerVariant) a).GetValue());
                break;
            case StateKind.Short:
                this.SetValue((int) ((ShortHolder) a).GetValue());
                break;
            case StateKind.UShort:
                this.SetValue((int) ((UShortHolder) a).GetValue());
                break;
            case StateKind.ULong:
                // Unlike the ulong cast in SetValue(object), Convert.ToInt32 throws when the value
                // is above int.MaxValue.
                this.SetValue(Convert.ToInt32(((ULongHolder) a).GetValue()));
                break;
            case StateKind.Object:
                this.SetValue(Convert.ToInt32(((ObjectHolder) a).GetValue()));
                break;
            case StateKind.Char:
                // A char becomes its UTF-16 code, so 'A' becomes 65.
                this.SetValue(Convert.ToInt32(((CharHolder) a).GetValue()));
                break;
            case StateKind.IntPtr:
                this.SetValue((int) ((IntPtrHolder) a).GetValue());
                break;
            case StateKind.UIntPtr:
                // Goes through uint, so only the low 32 bits are kept.
                this.SetValue((int) (uint) ((UIntPtrHolder) a).GetValue());
                break;
            case StateKind.Float:
                // Truncates toward zero: -2.7 becomes -2.
                this.SetValue((int) ((FloatHolder) a).GetValue());
                break;
            case StateKind.Double:
                this.SetValue((int) ((DoubleHolder) a).GetValue());
                break;
            case StateKind.SByte:
                this.SetValue((int) ((SByteHolder) a).GetValue());
                break;
            case StateKind.Byte:
                this.SetValue((int) ((ByteHolder) a).GetValue());
                break;
            default:
                // Any other kind, including values not named in StateKind, cannot be merged.
                throw new ArgumentOutOfRangeException();
        }
        return (ValueHolder) this;
    }
}

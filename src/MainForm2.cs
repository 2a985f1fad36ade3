/*
 * Edits one radio configuration, held in a RadioDataStore, through a settings tree on the left of
 * a split container and a settings panel on the right. The constructor builds one of two tree
 * layouts, chosen by the model's HasCluster flag, from static MenuItemDef tables and from the
 * Device's lists. Each node's Name carries a lookup key, sometimes followed by a separator and an
 * id, and its Tag carries the entry or id the node stands for. Selecting a node makes
 * OnAfterSelect reuse or create the right-hand panel whose Name matches the node's key, while
 * right-click menus built from a bit mask are enabled by OnContextMenuPopup and carried out by
 * OnMenuItemClick, which changes the Device lists and the tree together. Copy and paste pass zones
 * and channels through the session state held by ModelCatalog, and a checksum taken on load is
 * compared on closing to decide whether to offer a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// The form keeps Device's lists and the tree's node Tags in step by hand: the add, delete, rename
/// and paste handlers below update both, and several of them reselect nodes so that the right-hand
/// panel reloads.
/// </summary>
public sealed class MainForm2 : Form
{
    #region attribute
    /// <summary>
    /// Set once in the constructor; the builders, enable checks and handlers read its lists through
    /// the getters each time rather than caching them, so they work on its current contents.
    /// </summary>
    public RadioDataStore Device;
    /// <summary>
    /// Chosen by radio model in the constructor from Limits. In the shown code it caps the Rx group
    /// lists: CanAddRxGroup compares against it, AddRxGroup subtracts the current count from it to
    /// size a batch import, and it is passed to RxGroupHelper and RxGroupListPanel.
    /// </summary>
    private int MAX_ARC4_KEY;
    /// <summary>
    /// Component container created in InitializeComponent; it owns TreeViewIcons and is disposed in
    /// Dispose.
    /// </summary>
    private IContainer Tool;
    /// <summary>
    /// Panel1 holds the tree; Panel2 collects one panel per node key, created on the first
    /// selection of that key and afterwards shown, hidden and reused until RefreshTree clears
    /// Panel2.
    /// </summary>
    private SplitContainer panContent;
    private TreeView tvwMenu;
    /// <summary>
    /// MenuItemDef.ImageIndex and the fixed indices used below (22 for channel nodes, 51 for the
    /// root, 54 for site nodes) index into this list, which InitializeComponent loads with 55 named
    /// images.
    /// </summary>
    private ImageList TreeViewIcons;
    /// <summary>
    /// Checksum of Device recorded by SaveCurrentState; IsModified treats a null or empty value as
    /// nothing to compare, which OnFormClosing relies on after the user has answered Yes or No.
    /// </summary>
    private string savedChecksum;
    /// <summary>
    /// Path the form was opened with; SetFileName derives the window title from it and
    /// OnFormClosing saves to it.
    /// </summary>
    private string autoLoadFile = String.Empty;
    /// <summary>
    /// Creates the default entries the add handlers insert: alarms, scans, roams, DCGs, Rx group
    /// lists, zones, channels, contacts, sites and CS groups.
    /// </summary>
    private RadioConfigBuilder configBuilder = new RadioConfigBuilder();
    /// <summary>
    /// Decodes and encodes entry names, finds the model in BuildChannelTree, tests for GPS and
    /// Bluetooth, and computes the checksum used for change detection.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();
    /// <summary>
    /// Used only by FocusTree.
    /// </summary>
    private ContactManager contactManager = new ContactManager();
    /// <summary>
    /// Shared instance used for channel removal in EditChannel and for the name-clash test in
    /// OnAfterLabelEdit; the paste paths create their own ChannelListBuilder.
    /// </summary>
    private ChannelListBuilder channelFactory = new ChannelListBuilder();
    /// <summary>
    /// Used by OnAfterSelect to fetch the stored zone by id and by OnAfterLabelEdit for the
    /// duplicate zone-name test.
    /// </summary>
    private ZoneManager zoneBuilder = new ZoneManager();
    /// <summary>
    /// Performs the DCG deletion requested from EditDcg.
    /// </summary>
    private DcgHelper dcgHelper = new DcgHelper();

    /// <summary>
    /// Static child-item tables: each entry gives the context-menu bit mask, the icon index, the
    /// node Tag, the node key, the label and the Code that AddMenuNode compares with the model
    /// code. The labels are read from ModelCatalog.LocalizedStrings once, when these static fields
    /// are initialised, so later changes to that table do not reach them.
    /// </summary>
    private static readonly MenuItemDef[] BasicInfoItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 30, 0, StringLookup.fix(778186838), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
        new MenuItemDef(0, 24, 0, StringLookup.fix(778231913), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty)
    };

    /// <summary>
    /// Kind 1 gives both list nodes an add item; AddAlarmSection then finds these two keys again
    /// and hangs the digital and the analog alarm entries under them.
    /// </summary>
    private static readonly MenuItemDef[] AlarmItems = new MenuItemDef[]
    {
        new MenuItemDef(1, 16, 0, StringLookup.fix(778263951), ModelCatalog.LocalizedStrings[StringLookup.fix(778263922)], string.Empty),
        new MenuItemDef(1, 16, 0, StringLookup.fix(778263913), ModelCatalog.LocalizedStrings[StringLookup.fix(778263903)], string.Empty)
    };

    /// <summary>
    /// Only the second entry (Kind 1) gets an add item and holds the scan entries; the first opens
    /// the ScanBasicPanel in OnAfterSelect.
    /// </summary>
    private static readonly MenuItemDef[] ScanItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778239337), ModelCatalog.LocalizedStrings[StringLookup.fix(778223425)], string.Empty),
        new MenuItemDef(1, 36, 0, StringLookup.fix(778260827), ModelCatalog.LocalizedStrings[StringLookup.fix(778203741)], string.Empty)
    };

    /// <summary>
    /// Same layout as ScanItems: the first entry opens the RoamBasicPanel, the second holds the
    /// roam entries and has an add item.
    /// </summary>
    private static readonly MenuItemDef[] RoamItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778224274), ModelCatalog.LocalizedStrings[StringLookup.fix(778260815)], string.Empty),
        new MenuItemDef(1, 35, 0, StringLookup.fix(778260794), ModelCatalog.LocalizedStrings[StringLookup.fix(778260782)], string.Empty)
    };

    /// <summary>
    /// Children of the cluster tree's third section. Apart from the third entry, which opens the
    /// ClusterMenuPanel, these keys are listed in SectionKeyIds, so selecting one shows the shared
    /// banner, and BuildClusterTree fills them with the Cs tables below.
    /// </summary>
    private static readonly MenuItemDef[] ClusterSystemItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 42, 0, StringLookup.fix(778263582), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty),
        new MenuItemDef(0, 30, 0, StringLookup.fix(778263566), ModelCatalog.LocalizedStrings[StringLookup.fix(778263672)], string.Empty),
        new MenuItemDef(0, 41, 0, StringLookup.fix(778223285), ModelCatalog.LocalizedStrings[StringLookup.fix(778263671)], string.Empty),
        new MenuItemDef(0, 17, 0, StringLookup.fix(778264050), ModelCatalog.LocalizedStrings[StringLookup.fix(778263633)], string.Empty),
        new MenuItemDef(0, 19, 0, StringLookup.fix(778264033), ModelCatalog.LocalizedStrings[StringLookup.fix(778260773)], string.Empty),
        new MenuItemDef(0, 14, 0, StringLookup.fix(778264010), ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)], string.Empty),
        new MenuItemDef(0, 18, 0, StringLookup.fix(778263995), ModelCatalog.LocalizedStrings[StringLookup.fix(778218725)], string.Empty),
        new MenuItemDef(0, 36, 0, StringLookup.fix(778263976), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)], string.Empty),
        new MenuItemDef(0, 39, 0, StringLookup.fix(778263966), ModelCatalog.LocalizedStrings[StringLookup.fix(778260752)], string.Empty)
    };

    /// <summary>
    /// Its one entry opens the ClusterVoicePanel.
    /// </summary>
    private static readonly MenuItemDef[] VoiceItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 24, 0, StringLookup.fix(778217221), ModelCatalog.LocalizedStrings[StringLookup.fix(778236844)], string.Empty)
    };

    /// <summary>
    /// The first entry opens the ClusterButtonPanel, the second the OneTouchDialControl.
    /// </summary>
    private static readonly MenuItemDef[] ButtonItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 30, 0, StringLookup.fix(778217993), ModelCatalog.LocalizedStrings[StringLookup.fix(778191288)], string.Empty),
        new MenuItemDef(0, 28, 0, StringLookup.fix(778217323), ModelCatalog.LocalizedStrings[StringLookup.fix(778191199)], string.Empty)
    };

    /// <summary>
    /// Holds the same entries and keys as AlarmItems; AddClusterAlarmSection fills them the same
    /// way the channel tree does.
    /// </summary>
    private static readonly MenuItemDef[] ClusterAlarmItems = new MenuItemDef[]
    {
        new MenuItemDef(1, 16, 0, StringLookup.fix(778263951), ModelCatalog.LocalizedStrings[StringLookup.fix(778263922)], string.Empty),
        new MenuItemDef(1, 16, 0, StringLookup.fix(778263913), ModelCatalog.LocalizedStrings[StringLookup.fix(778263903)], string.Empty)
    };

    /// <summary>
    /// The second key holds the scan entries; OnContextMenuPopup and OnMenuItemClick accept it
    /// alongside the channel tree's scan-list key for adding scans.
    /// </summary>
    private static readonly MenuItemDef[] ClusterScanItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778217245), ModelCatalog.LocalizedStrings[StringLookup.fix(778223425)], string.Empty),
        new MenuItemDef(1, 36, 0, StringLookup.fix(778263882), ModelCatalog.LocalizedStrings[StringLookup.fix(778203741)], string.Empty)
    };

    /// <summary>
    /// Kind 0 gives these nodes an empty menu, and their Tag is 0, unlike the channel tree's
    /// key-list nodes whose Tags hold the key lists; each opens its own key panel.
    /// </summary>
    private static readonly MenuItemDef[] EncryptKeyItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 6, 0, StringLookup.fix(778216772), ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778216823), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778216796), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)], string.Empty)
    };

    /// <summary>
    /// The fourth entry (Kind 3 = add + batch import) holds the Rx group lists, and the second
    /// holds the three encryption key nodes.
    /// </summary>
    private static readonly MenuItemDef[] ContactItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778216572), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778216748), ModelCatalog.LocalizedStrings[StringLookup.fix(778182644)], string.Empty),
        new MenuItemDef(0, 14, 0, StringLookup.fix(778216458), ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)], string.Empty),
        new MenuItemDef(3, 20, 0, StringLookup.fix(778263851), ModelCatalog.LocalizedStrings[StringLookup.fix(778263826)], string.Empty),
        new MenuItemDef(0, 39, 0, StringLookup.fix(778217311), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty)
    };

    /// <summary>
    /// Holds the same entries as ContactItems, so AddClusterContactSection builds the same nodes
    /// whichever table isPdt selects.
    /// </summary>
    private static readonly MenuItemDef[] PdtContactItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778216572), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778216748), ModelCatalog.LocalizedStrings[StringLookup.fix(778182644)], string.Empty),
        new MenuItemDef(0, 14, 0, StringLookup.fix(778216458), ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)], string.Empty),
        new MenuItemDef(3, 20, 0, StringLookup.fix(778263851), ModelCatalog.LocalizedStrings[StringLookup.fix(778263826)], string.Empty),
        new MenuItemDef(0, 39, 0, StringLookup.fix(778217311), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty)
    };

    /// <summary>
    /// Its one entry opens the ClusterSecondaryVoicePanel.
    /// </summary>
    private static readonly MenuItemDef[] CsVoiceItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 24, 0, StringLookup.fix(778218176), ModelCatalog.LocalizedStrings[StringLookup.fix(778236844)], string.Empty)
    };

    /// <summary>
    /// The first entry opens the KeyButtonSettingsControl, the second the OneTouchSettingsPanel.
    /// </summary>
    private static readonly MenuItemDef[] CsButtonItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 30, 0, StringLookup.fix(778209342), ModelCatalog.LocalizedStrings[StringLookup.fix(778191288)], string.Empty),
        new MenuItemDef(0, 28, 0, StringLookup.fix(778223518), ModelCatalog.LocalizedStrings[StringLookup.fix(778191199)], string.Empty)
    };

    /// <summary>
    /// Its one entry opens the ClusterAlarmPanel for the CS alarm settings.
    /// </summary>
    private static readonly MenuItemDef[] CsAlarmItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 16, 0, StringLookup.fix(778209661), ModelCatalog.LocalizedStrings[StringLookup.fix(778260751)], string.Empty)
    };

    /// <summary>
    /// Its one entry opens the ClusterNetPanel.
    /// </summary>
    private static readonly MenuItemDef[] CsNetItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 38, 0, StringLookup.fix(778219404), ModelCatalog.LocalizedStrings[StringLookup.fix(778218704)], string.Empty)
    };

    /// <summary>
    /// The three entries open the ScanSettingsControl, the ClusterFixedChannelPanel and the
    /// ClusterFlexChannelPanel.
    /// </summary>
    private static readonly MenuItemDef[] CsScanItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 36, 0, StringLookup.fix(778219712), ModelCatalog.LocalizedStrings[StringLookup.fix(778223425)], string.Empty),
        new MenuItemDef(0, 41, 0, StringLookup.fix(778208426), ModelCatalog.LocalizedStrings[StringLookup.fix(778209854)], string.Empty),
        new MenuItemDef(0, 43, 0, StringLookup.fix(778208292), ModelCatalog.LocalizedStrings[StringLookup.fix(778208413)], string.Empty)
    };

    /// <summary>
    /// The third entry opens the ClusterEncryptSwitchPanel and is where AddCsCallSection hangs the
    /// CS key nodes.
    /// </summary>
    private static readonly MenuItemDef[] CsCallItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 37, 0, StringLookup.fix(778210307), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
        new MenuItemDef(0, 32, 0, StringLookup.fix(778211510), ModelCatalog.LocalizedStrings[StringLookup.fix(778213725)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778209878), ModelCatalog.LocalizedStrings[StringLookup.fix(778182644)], string.Empty)
    };

    /// <summary>
    /// The three entries open the ClusterBasicKeyPanel, the ClusterArc4KeyPanel and the
    /// ClusterAesKeyPanel, each bound to the CS encrypt key and its own key list.
    /// </summary>
    private static readonly MenuItemDef[] CsEncryptKeyItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 6, 0, StringLookup.fix(778209902), ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778210045), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)], string.Empty),
        new MenuItemDef(0, 6, 0, StringLookup.fix(778209926), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)], string.Empty)
    };

    /// <summary>
    /// The entries open the SmsGridControl and the ClusterStatusPanel.
    /// </summary>
    private static readonly MenuItemDef[] CsMessageItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 39, 0, StringLookup.fix(778219566), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty),
        new MenuItemDef(0, 35, 0, StringLookup.fix(778220211), ModelCatalog.LocalizedStrings[StringLookup.fix(778239488)], string.Empty)
    };

    /// <summary>
    /// The third entry (Kind 1) holds the CS groups and has an add item; the others open the
    /// individual contact, contact list and group list editors.
    /// </summary>
    private static readonly MenuItemDef[] CsContactItems = new MenuItemDef[]
    {
        new MenuItemDef(0, 21, 0, StringLookup.fix(778219605), ModelCatalog.LocalizedStrings[StringLookup.fix(778191780)], string.Empty),
        new MenuItemDef(0, 20, 0, StringLookup.fix(778208545), ModelCatalog.LocalizedStrings[StringLookup.fix(778191794)], string.Empty),
        new MenuItemDef(1, 19, 0, StringLookup.fix(778263817), ModelCatalog.LocalizedStrings[StringLookup.fix(778208527)], string.Empty),
        new MenuItemDef(0, 33, 0, StringLookup.fix(778208785), ModelCatalog.LocalizedStrings[StringLookup.fix(778208876)], string.Empty)
    };

    /// <summary>
    /// IsSectionNode compares a node name with the lookup of each of these ids; a match makes
    /// OnAfterSelect show the shared StatusBanner with the node's text instead of a settings panel.
    /// </summary>
    private static readonly int[] SectionKeyIds = new int[]
    {
        778260921, 778260908, 778263951, 778263913, 778260893, 778260827, 778260877, 778260794,
        778260840, 778261113, 778261150, 778264293, 778264276, 778263716, 778263700, 778263650,
        778263628, 778263602, 778264263, 778263582, 778263566, 778264050, 778264033, 778264010,
        778263995, 778263976, 778263966, 778263817, 778263882, 778263851
    };

    /// <summary>
    /// InitializeComponent has to run before SetFileName, which sets Text, and before the tree
    /// builders, which need tvwMenu and its image list.
    /// </summary>
    public MainForm2(RadioDataStore device, string fileName)
    {
        Device = device;
        InitializeComponent();
        SetFileName(fileName);

        // R7F models take GroupCount whatever HightVer says; other models take HighGroupCount when
        // HightVer is set and GroupCount otherwise.
        if (Device.GetRadioModel().IsR7F)
        {
            MAX_ARC4_KEY = Limits.GroupCount;
        }
        else
        {
            if (Device.GetRadioModel().HightVer)
            {
                MAX_ARC4_KEY = Limits.HighGroupCount;
            }
            else
            {
                MAX_ARC4_KEY = Limits.GroupCount;
            }
        }

        // Picks the tree layout; RefreshTree makes the same choice when the tree is rebuilt.
        if (Device.GetRadioModel().HasCluster)
        {
            BuildClusterTree();
        }
        else
        {
            BuildChannelTree();
        }

        // BuildChannelTree returns with an empty tree when no model matches the product info,
        // hence the guard. Selecting the root raises AfterSelect, which creates the
        // DeviceInfoPanel, since both layouts give the root the same key.
        if (tvwMenu.Nodes.Count > 0)
        {
            tvwMenu.SelectedNode = tvwMenu.Nodes[0];
        }
    }
    #endregion attribute

    #region public function
    /// <summary>
    /// OnFormClosing saves to this path when the user answers Yes.
    /// </summary>
    public String GetFileName()
    {
        return autoLoadFile;
    }

    /// <summary>
    /// A null path gives a fixed title from the lookup; otherwise the window shows the file name
    /// without folder or extension, so a path ending in radio.dat shows radio.
    /// </summary>
    public void SetFileName(string path)
    {
        autoLoadFile = path;
        if (autoLoadFile != null)
        {
            Text = Path.GetFileNameWithoutExtension(autoLoadFile);
        }
        else
        {
            Text = StringLookup.fix(778264313);
        }
    }
    #endregion

    /// <summary>
    /// The checksum is taken before TrimPresetSms runs, so any message it shortens makes IsModified
    /// report a change when the form closes.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        SaveCurrentState();
        TrimPresetSms();
    }

    #region tree items
    /// <summary>
    /// Builds the channel tree's top-level items in display order: three fixed entries, then GPS,
    /// Bluetooth and GPIO when the model and its optional features have them, then fixed entries,
    /// Phone and Patrol when available, and the SVT-only items.
    /// </summary>
    private MenuItemDef[] BuildRootItems(bool isPdt, bool isSvt)
    {
        List<MenuItemDef> list = new List<MenuItemDef>();
        list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778260921), ModelCatalog.LocalizedStrings[StringLookup.fix(778202246)], string.Empty));
        list.Add(new MenuItemDef(0, 30, 0, StringLookup.fix(778205241), ModelCatalog.LocalizedStrings[StringLookup.fix(778263672)], string.Empty));
        list.Add(new MenuItemDef(0, 41, 0, StringLookup.fix(778226691), ModelCatalog.LocalizedStrings[StringLookup.fix(778263671)], string.Empty));
        // GPS and Bluetooth depend both on the model and on Device's optional features; Bluetooth
        // also gets the model's own Bluetooth.Available flag.
        bool hasGps = modelCatalog.HasGpsFunction(Device.GetRadioModel(), Device.GetOptionalFeatures());
        bool hasBluetooth = modelCatalog.HasBluetoothFunction(Device.GetRadioModel(), Device.GetRadioModel().ModelFunction.Bluetooth.Available, Device.GetOptionalFeatures());
        if (hasGps)
        {
            list.Add(new MenuItemDef(0, 29, 0, StringLookup.fix(778185179), ModelCatalog.LocalizedStrings[StringLookup.fix(778263721)], string.Empty));
        }
        if (hasBluetooth)
        {
            list.Add(new MenuItemDef(0, 52, 0, StringLookup.fix(778191317), ModelCatalog.LocalizedStrings[StringLookup.fix(778190919)], string.Empty));
        }
        if (Device.GetRadioModel().ModelFunction.GPIO.Available)
        {
            list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778190265), StringLookup.fix(778190851), string.Empty));
        }
        list.Add(new MenuItemDef(0, 31, 0, StringLookup.fix(778214950), ModelCatalog.LocalizedStrings[StringLookup.fix(778207306)], string.Empty));
        list.Add(new MenuItemDef(0, 17, 0, StringLookup.fix(778260908), ModelCatalog.LocalizedStrings[StringLookup.fix(778263633)], string.Empty));
        list.Add(new MenuItemDef(0, 36, 0, StringLookup.fix(778260893), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)], string.Empty));
        list.Add(new MenuItemDef(0, 35, 0, StringLookup.fix(778260877), ModelCatalog.LocalizedStrings[StringLookup.fix(778260861)], string.Empty));
        // The contacts entry's label is this prefix followed by a localized string; PDT models get
        // a different prefix.
        string prefix = StringLookup.fix(778202268);
        if (isPdt)
        {
            prefix = StringLookup.fix(778202251);
        }
        // This key is the contacts section that BuildChannelTree later fills through
        // AddContactSection.
        list.Add(new MenuItemDef(0, 14, 0, StringLookup.fix(778260840), prefix + ModelCatalog.LocalizedStrings[StringLookup.fix(778263587)], string.Empty));
        if (Device.GetRadioModel().ModelFunction.Phone.Available)
        {
            list.Add(new MenuItemDef(0, 21, 0, StringLookup.fix(778225369), ModelCatalog.LocalizedStrings[StringLookup.fix(778184284)], string.Empty));
        }
        if (Device.GetRadioModel().ModelFunction.Patrol.Available)
        {
            list.Add(new MenuItemDef(0, 32, 0, StringLookup.fix(778224970), ModelCatalog.LocalizedStrings[StringLookup.fix(778227079)], string.Empty));
        }
        if (isSvt)
        {
            list.Add(new MenuItemDef(0, 19, 0, StringLookup.fix(778214893), ModelCatalog.LocalizedStrings[StringLookup.fix(778232325)], string.Empty));
        }
        // Kind 65 = 1 + 64, so the zone root offers add and paste; AddZoneNodes fills it in
        // BuildChannelTree.
        list.Add(new MenuItemDef(65, 18, 0, StringLookup.fix(778185080), ModelCatalog.LocalizedStrings[StringLookup.fix(778185172)], string.Empty));
        if (isSvt)
        {
            // Site list root for SVT models, with an add item (Kind 1); BuildChannelTree fills it
            // through AddSiteNodes.
            list.Add(new MenuItemDef(1, 53, 0, StringLookup.fix(778261242), ModelCatalog.LocalizedStrings[StringLookup.fix(778261236)], string.Empty));
        }
        return list.ToArray();
    }
    #endregion

    #region add node
    /// <summary>
    /// Turns one table entry into a child node: the key becomes Name, so FindNode and GetNodeKey
    /// can find and classify it, and the entry's Tag becomes the node's Tag.
    /// </summary>
    private void AddMenuNode(TreeNode parentNode, MenuItemDef item)
    {
        // An entry whose Code equals the model's ModelCode is left out, so its key cannot be found
        // later and the FindNode calls that would fill it get null and skip it.
        if (item.Code == Device.GetRadioModel().ModelCode)
        {
            return;
        }
        TreeNode newNode = new TreeNode(item.Label);

        newNode.Name = item.Key;
        newNode.ImageIndex = item.ImageIndex;
        newNode.SelectedImageIndex = item.ImageIndex;

        newNode.Tag = item.Tag;
        parentNode.Nodes.Add(newNode);

        // Every node built from a table gets a ContextMenu, even with Kind 0, which yields a menu
        // with no items.
        this.AttachContextMenu(newNode, item.Kind);
    }

    /// <summary>
    /// Builds a node's right-click menu from a bit mask, adding items in ascending bit order: 1
    /// add, 2 batch import, 4 delete, 8 copy, 16 rename, 32 a sort submenu, 64 paste, as the
    /// handlers below treat those texts. For example 28 = 4 + 8 + 16 gives delete, copy and rename,
    /// in that order.
    /// </summary>
    private void AttachContextMenu(TreeNode node, byte contextmenu)
    {
        IList<String> lstMenu = new List<String>();
        if ((contextmenu & 1) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)]);
        }

        if ((contextmenu & 2) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)]);
        }

        if ((contextmenu & 4) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)]);
        }

        if ((contextmenu & 8) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)]);
        }

        if ((contextmenu & 16) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)]);
        }

        if ((contextmenu & 32) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264194)]);
        }

        if ((contextmenu & 64) != 0)
        {
            lstMenu.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)]);
        }

        // A fresh ContextMenu replaces any earlier one; OnContextMenuPopup enables or disables its
        // items each time it opens.
        node.ContextMenu = new ContextMenu();
        node.ContextMenu.Popup += OnContextMenuPopup;

        for (int i = 0; i < lstMenu.Count; i++)
        {
            MenuItem menuitem = new MenuItem(lstMenu[i]);
            // The sort item is recognised by its localized text; it gets two sub-items, by name
            // and by position, which EditZoneList tells apart by their texts.
            if (menuitem.Text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264194)])
            {
                menuitem.MenuItems.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264180)]);
                menuitem.MenuItems.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264163)]);
                menuitem.MenuItems[0].Click += OnMenuItemClick;
                menuitem.MenuItems[1].Click += OnMenuItemClick;
                // The position sort starts checked; UpdateSortMenuChecks moves the check after
                // each sort.
                menuitem.MenuItems[1].Checked = true;

                // This tag lets UpdateSortMenuChecks find the sort item without comparing
                // localized text.
                menuitem.Tag = StringLookup.fix(778264158);
            }

            node.ContextMenu.MenuItems.Add(menuitem);
            // Top-level items and the sort sub-items all route to OnMenuItemClick, which acts on
            // the selected node.
            menuitem.Click += OnMenuItemClick;
        }
    }
    #endregion add node

    #region channel tree
    /// <summary>
    /// Adds the two basic-info children under the node BuildChannelTree found for them.
    /// </summary>
    private void AddBasicInfoNodes(TreeNode parentNode)
    {
        for (int i = 0; i < BasicInfoItems.Length; i++)
        {
            this.AddMenuNode(parentNode, BasicInfoItems[i]);
        }
    }

    /// <summary>
    /// Adds one digital alarm under the list node: the label is decoded from the stored name bytes,
    /// the id appended to the name keeps sibling nodes apart, and Kind 4 gives a delete item. It
    /// returns the node so callers can reuse it.
    /// </summary>
    private TreeNode AddDigitalAlarmNode(TreeNode parentNode, DBT_DALARM data)
    {
        TreeNode chlNode = new TreeNode(modelCatalog.DecodeUnicodeString(data.strName));

        chlNode.Name = StringLookup.fix(778181943) + data.ucDAlarmId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);

        this.AttachContextMenu(chlNode, 4);

        return chlNode;
    }

    /// <summary>
    /// Builds nodes in the order of Device's digital alarm list.
    /// </summary>
    private void AddDigitalAlarmNodes(TreeNode parentNode)
    {
        foreach (DBT_DALARM data in Device.GetDigitalAlarms())
        {
            this.AddDigitalAlarmNode(parentNode, data);
        }
    }

    /// <summary>
    /// Same as the digital version, for analog alarms, with its own name prefix so that
    /// OnAfterSelect opens the analog panel.
    /// </summary>
    private TreeNode AddAnalogAlarmNode(TreeNode parentNode, DBT_AALARM data)
    {
        TreeNode chlNode = new TreeNode(modelCatalog.DecodeUnicodeString(data.strName));

        chlNode.Name = StringLookup.fix(778193691) + data.ucAAlarmId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);

        this.AttachContextMenu(chlNode, 4);

        return chlNode;
    }

    private void AddAnalogAlarmNodes(TreeNode parentNode)
    {
        foreach (DBT_AALARM data in Device.GetAnalogAlarms())
        {
            this.AddAnalogAlarmNode(parentNode, data);
        }
    }

    /// <summary>
    /// The two list nodes must be added before FindNode looks them up. FindNode searches the whole
    /// tree from the root and returns the first match, so these keys must not occur earlier
    /// elsewhere in the tree.
    /// </summary>
    private void AddAlarmSection(TreeNode parentNode)
    {
        for (int i = 0; i < AlarmItems.Length; i++)
        {
            this.AddMenuNode(parentNode, AlarmItems[i]);
        }
        TreeNode node = FindNode(StringLookup.fix(778263951));
        if (node != null)
        {
            AddDigitalAlarmNodes(node);
        }
        node = FindNode(StringLookup.fix(778263913));
        if (node != null)
        {
            AddAnalogAlarmNodes(node);
        }
    }

    private TreeNode AddScanNode(TreeNode parentNode, DBT_SCAN data)
    {
        TreeNode chlNode = new TreeNode(modelCatalog.DecodeUnicodeString(data.strName));

        chlNode.Name = StringLookup.fix(778224156) + data.ucScanId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);

        this.AttachContextMenu(chlNode, 4);

        return chlNode;
    }

    /// <summary>
    /// Adds the two scan entries and fills the second with Device's scans; if the model's Code hid
    /// that entry, no scans are shown.
    /// </summary>
    private void AddScanSection(TreeNode parentNode)
    {
        for (int i = 0; i < ScanItems.Length; i++)
        {
            this.AddMenuNode(parentNode, ScanItems[i]);
        }

        TreeNode listNode = FindNode(StringLookup.fix(778260827));
        if (listNode != null)
        {
            foreach (DBT_SCAN data in Device.GetScans())
            {
                this.AddScanNode(listNode, data);
            }
        }
    }

    /// <summary>
    /// Roam entry node with its id in the name and a delete item (Kind 4).
    /// </summary>
    private TreeNode AddRoamNode(TreeNode parentNode, DBT_ROAM data)
    {
        TreeNode chlNode = new TreeNode(modelCatalog.DecodeUnicodeString(data.strName));

        chlNode.Name = StringLookup.fix(778225523) + data.ucRoamId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);

        this.AttachContextMenu(chlNode, 4);

        return chlNode;
    }

    /// <summary>
    /// Adds the two roam entries, then lists Device's roams under the second one.
    /// </summary>
    private void AddRoamSection(TreeNode parentNode)
    {
        for (int i = 0; i < RoamItems.Length; i++)
        {
            this.AddMenuNode(parentNode, RoamItems[i]);
        }

        TreeNode listNode = FindNode(StringLookup.fix(778260794));
        if (listNode != null)
        {
            foreach (DBT_ROAM data in Device.GetRoams())
            {
                this.AddRoamNode(listNode, data);
            }
        }
    }

    /// <summary>
    /// Rx group list node with a delete item (Kind 4); the node Tag holds the list entry, which
    /// OnAfterSelect and DeleteRxGroup read back.
    /// </summary>
    private TreeNode AddRxGroupNode(TreeNode parentNode, DBT_RX_GROUP_LIST data)
    {
        TreeNode chlNode = new TreeNode(modelCatalog.DecodeUnicodeString(data.strName));

        chlNode.Name = StringLookup.fix(778199118) + data.ucRglId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);

        this.AttachContextMenu(chlNode, 4);

        return chlNode;
    }

    /// <summary>
    /// Builds nodes in the order of Device's Rx group lists.
    /// </summary>
    private void AddRxGroupNodes(TreeNode parentNode)
    {
        foreach (DBT_RX_GROUP_LIST data in Device.GetRxGroupLists())
        {
            this.AddRxGroupNode(parentNode, data);
        }
    }

    #region contact
    /// <summary>
    /// One node per DCG in Device's order; AddDcgNode gives the entry with id 0 special treatment.
    /// </summary>
    private void AddDcgNodes(TreeNode parentNode)
    {
        foreach (DBT_DCG data in Device.GetDcgs())
        {
            this.AddDcgNode(parentNode, data);
        }
    }

    /// <summary>
    /// Builds the encryption key list items at run time so that each node's Tag is the key list it
    /// edits; OnAfterSelect's reload path casts that Tag back to the list. The first list is always
    /// added, the other two only when the model's Encrypt flags enable them.
    /// </summary>
    private void AddEncryptKeyListNodes(TreeNode parentNode)
    {
        List<MenuItemDef> listItems = new List<MenuItemDef>();
        listItems.Add(new MenuItemDef(0, 6, Device.GetDmrEncryptKeyEntries(), StringLookup.fix(778261219), ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)], string.Empty));
        if (Device.GetRadioModel().ModelFunction.Encrypt.ARCEnable)
        {
            listItems.Add(new MenuItemDef(0, 6, Device.GetDmrEncryptKeyAlternates(), StringLookup.fix(778261192), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)], string.Empty));
        }
        if (Device.GetRadioModel().ModelFunction.Encrypt.AESEnable)
        {
            listItems.Add(new MenuItemDef(0, 6, Device.GetDmrEncryptKeyExtras(), StringLookup.fix(778261169), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)], string.Empty));
        }

        // Kind 0 gives these nodes an empty context menu.
        foreach (MenuItemDef item in listItems.ToArray())
        {
            AddMenuNode(parentNode, item);
        }
    }

    /// <summary>
    /// DCG node: the entry with id 0 gets a fixed localized label and an empty menu, others get
    /// delete and rename (20 = 4 + 16). The Tag is the id byte, not the entry, so the handlers cast
    /// it to byte.
    /// </summary>
    private TreeNode AddDcgNode(TreeNode parentNode, DBT_DCG data)
    {
        string dcgName = modelCatalog.DecodeUnicodeString(data.strName);
        if (data.ucDcgId == 0)
        {
            dcgName = ModelCatalog.LocalizedStrings[StringLookup.fix(778183845)];
        }
        TreeNode chlNode = new TreeNode(dcgName);

        chlNode.Name = StringLookup.fix(778201004) + data.ucDcgId.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;

        chlNode.Tag = data.ucDcgId;
        parentNode.Nodes.Add(chlNode);

        if (data.ucDcgId == 0)
        {
            this.AttachContextMenu(chlNode, 0);
        }
        else
        {
            this.AttachContextMenu(chlNode, 20);
        }
        return chlNode;
    }

    /// <summary>
    /// Items for the channel tree's contacts section; the DCG list appears only when the model has
    /// ContactGroup, and the Rx group list (Kind 3) gets add and batch import.
    /// </summary>
    private MenuItemDef[] BuildContactItems(bool isPdt)
    {
        List<MenuItemDef> list = new List<MenuItemDef>();
        string prefix = StringLookup.fix(778202268);
        if (isPdt)
        {
            prefix = StringLookup.fix(778202251);
        }
        // Same PDT prefix rule as the section label in BuildRootItems.
        list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778201856), prefix + ModelCatalog.LocalizedStrings[StringLookup.fix(778202246)], string.Empty));
        list.Add(new MenuItemDef(0, 30, 0, StringLookup.fix(778182592), ModelCatalog.LocalizedStrings[StringLookup.fix(778182644)], string.Empty));
        list.Add(new MenuItemDef(0, 14, 0, StringLookup.fix(778200586), prefix + ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)], string.Empty));
        if (Device.GetRadioModel().ModelFunction.ContactGroup.Available)
        {
            list.Add(new MenuItemDef(1, 19, 0, StringLookup.fix(778261150), ModelCatalog.LocalizedStrings[StringLookup.fix(778261122)], string.Empty));
        }
        list.Add(new MenuItemDef(3, 20, 0, StringLookup.fix(778261113), ModelCatalog.LocalizedStrings[StringLookup.fix(778263826)], string.Empty));
        list.Add(new MenuItemDef(0, 39, 0, StringLookup.fix(778225618), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty));
        return list.ToArray();
    }

    /// <summary>
    /// Adds the section's children, then fills the encryption, Rx group and DCG holders; when
    /// ContactGroup is unavailable the DCG key is missing, FindNode returns null and that step is
    /// skipped.
    /// </summary>
    private void AddContactSection(TreeNode parentNode)
    {
        foreach (MenuItemDef item in this.BuildContactItems(Device.GetRadioModel().IsPDT))
        {
            this.AddMenuNode(parentNode, item);
        }

        TreeNode node = FindNode(StringLookup.fix(778182592));
        if (node != null)
        {
            AddEncryptKeyListNodes(node);
        }
        node = FindNode(StringLookup.fix(778261113));
        if (node != null)
        {
            AddRxGroupNodes(node);
        }
        node = FindNode(StringLookup.fix(778261150));
        if (node != null)
        {
            AddDcgNodes(node);
        }
    }
    #endregion contact

    /// <summary>
    /// Channel node: its Name is the type prefix, the separator and the channel id, so GetNodeKey
    /// returns the prefix and OnAfterSelect picks the panel by type: 0 digital, 1 analog, 2 mixed.
    /// A type-1 channel with id 7 gets that analog prefix, the separator and 7. Other type values
    /// get no prefix.
    /// </summary>
    private void AddChannelNode(TreeNode parentNode, DBT_CHANNEL data)
    {
        string prefix = string.Empty;
        if (data.ucChType == 0)
        {
            prefix = StringLookup.fix(778202286);
        }
        else if (data.ucChType == 1)
        {
            prefix = StringLookup.fix(778193514);
        }
        else if (data.ucChType == 2)
        {
            prefix = StringLookup.fix(778203844);
        }
        TreeNode chlNode = new TreeNode(data.strChName);
        chlNode.Name = prefix + StringLookup.fix(778198394) + data.usChId;
        // Channel nodes use icon 22 regardless of their parent.
        chlNode.ImageIndex = 22;
        chlNode.SelectedImageIndex = 22;
        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);
        // 28 = 4 + 8 + 16: delete, copy and rename.
        this.AttachContextMenu(chlNode, 28);
    }

    /// <summary>
    /// Zone node whose Name is a lookup prefix plus the zone id. Kind 95 = 1 + 2 + 4 + 8 + 16 + 64
    /// gives add, batch import, delete, copy, rename and paste.
    /// </summary>
    private TreeNode AddZoneNode(TreeNode parentNode, DBT_ZONE data)
    {
        TreeNode chlNode = new TreeNode(data.strZoneName);
        chlNode.Name = StringLookup.fix(778261090) + data.ucZoneId;
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;
        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);
        this.AttachContextMenu(chlNode, 95);
        return chlNode;
    }

    /// <summary>
    /// Channels come from each zone's own LstChannel, not from Device.GetChannels(), so the tree
    /// shows what the zones hold.
    /// </summary>
    private void AddZoneNodes(TreeNode parentNode)
    {
        foreach (DBT_ZONE zone in Device.GetZones())
        {
            TreeNode zoneNode = this.AddZoneNode(parentNode, zone);
            foreach (DBT_CHANNEL channel in zone.LstChannel)
            {
                this.AddChannelNode(zoneNode, channel);
            }
        }
    }

    /// <summary>
    /// Adds imported channels to the tree and to the zone's list, then expands the zone; the
    /// caller's EditZone passes the zone to ZoneManager.UpdateZone afterwards.
    /// </summary>
    private void AddChannelBatch(TreeNode zoneNode, IList<DBT_CHANNEL> channels, DBT_ZONE zone)
    {
        for (int i = 0; i < channels.Count; i++)
        {
            DBT_CHANNEL data = channels[i];
            this.AddChannelNode(zoneNode, data);
            zone.LstChannel.Add(data);
        }
        zoneNode.ExpandAll();
    }

    /// <summary>
    /// Adds nodes for imported groups and expands the parent; this method changes only the tree.
    /// </summary>
    private void AddRxGroupBatch(TreeNode parentNode, IList<DBT_RX_GROUP_LIST> groups)
    {
        for (int i = 0; i < groups.Count; i++)
        {
            DBT_RX_GROUP_LIST data = groups[i];
            this.AddRxGroupNode(parentNode, data);
        }
        parentNode.ExpandAll();
    }

    /// <summary>
    /// Rebuilds the channel tree. The model is found from the product's device info and firmware
    /// sub-version; without a match the tree stays empty. Top-level items are added first, then
    /// each section is found by key and filled, and sections a model lacks are skipped by the null
    /// checks.
    /// </summary>
    private void BuildChannelTree()
    {
        tvwMenu.Nodes.Clear();
        var model = modelCatalog.FindModelByData(Device.GetProductInfo().ucnDeviceInfo, Device.GetProductInfo().fwVer.usFwSubVer);
        if (model == null)
        {
            return;
        }
        TreeNode rootNode = new TreeNode(model.ProductName);
        rootNode.ImageIndex = 51;
        rootNode.SelectedImageIndex = 51;
        // Both layouts give the root this key, which opens the DeviceInfoPanel.
        rootNode.Name = StringLookup.fix(778181702);
        tvwMenu.Nodes.Add(rootNode);
        foreach (MenuItemDef item in this.BuildRootItems(Device.GetRadioModel().IsPDT, Device.GetRadioModel().IsSVT))
        {
            this.AddMenuNode(rootNode, item);
        }
        TreeNode node = FindNode(StringLookup.fix(778260921));
        if (node != null)
        {
            this.AddBasicInfoNodes(node);
        }
        node = FindNode(StringLookup.fix(778260908));
        if (node != null)
        {
            AddAlarmSection(node);
        }
        node = FindNode(StringLookup.fix(778260893));
        if (node != null)
        {
            AddScanSection(node);
        }
        node = FindNode(StringLookup.fix(778260877));
        if (node != null)
        {
            AddRoamSection(node);
        }
        node = FindNode(StringLookup.fix(778260840));
        if (node != null)
        {
            AddContactSection(node);
        }
        node = FindNode(StringLookup.fix(778185080));
        if (node != null)
        {
            AddZoneNodes(node);
        }
        node = FindNode(StringLookup.fix(778261242));
        if (node != null)
        {
            AddSiteNodes(node);
        }
        // Expands only the root, so the sections start collapsed.
        rootNode.Expand();
    }
    #endregion channel tree

    #region cluster tree
    /// <summary>
    /// Rebuilds the cluster tree: three section nodes are created directly with icons 37, 36 and
    /// 35, their children come from the tables and item builders, and the nested sections are then
    /// found by key and filled. A null model leaves the tree empty.
    /// </summary>
    private void BuildClusterTree()
    {
        tvwMenu.Nodes.Clear();
        if (Device.GetRadioModel() == null)
        {
            return;
        }
        TreeNode rootNode = new TreeNode(Device.GetRadioModel().ProductName);
        rootNode.ImageIndex = 51;
        rootNode.SelectedImageIndex = 51;
        rootNode.Name = StringLookup.fix(778181702);
        tvwMenu.Nodes.Add(rootNode);

        TreeNode sectionNode = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778261085)]);
        // This key and the other two section keys are listed in SectionKeyIds, so selecting a
        // section shows the banner.
        sectionNode.Name = StringLookup.fix(778264293);
        sectionNode.ImageIndex = 37;
        sectionNode.SelectedImageIndex = 37;
        rootNode.Nodes.Add(sectionNode);
        MenuItemDef[] featureItems;
        // Models with optional functions take GPS and Bluetooth from Device's optional features;
        // others always get both entries.
        if (Device.GetRadioModel().HasOptionFunction)
        {
            featureItems = BuildClusterFeatureItems(Device.GetOptionalFeatures().GPSFunction, Device.GetOptionalFeatures().BluetoothFunction);
        }
        else
        {
            featureItems = BuildClusterFeatureItems(true, true);
        }
        for (int i = 0; i < featureItems.Length; i++)
        {
            this.AddMenuNode(sectionNode, featureItems[i]);
        }

        sectionNode = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778202246)]);
        sectionNode.Name = StringLookup.fix(778264276);
        sectionNode.ImageIndex = 36;
        sectionNode.SelectedImageIndex = 36;
        rootNode.Nodes.Add(sectionNode);
        foreach (MenuItemDef item in BuildClusterBasicItems(Device.GetRadioModel().IsPDT))
        {
            this.AddMenuNode(sectionNode, item);
        }

        sectionNode = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778261064)]);
        sectionNode.Name = StringLookup.fix(778264263);
        sectionNode.ImageIndex = 35;
        sectionNode.SelectedImageIndex = 35;
        rootNode.Nodes.Add(sectionNode);
        for (int i = 0; i < ClusterSystemItems.Length; i++)
        {
            this.AddMenuNode(sectionNode, ClusterSystemItems[i]);
        }

        // Each lookup below depends on an earlier step having added that key; a null result skips
        // the step.
        TreeNode node = FindNode(StringLookup.fix(778263716));
        if (node != null)
        {
            AddVoiceSection(node);
        }
        node = FindNode(StringLookup.fix(778263700));
        if (node != null)
        {
            AddButtonSection(node);
        }
        node = FindNode(StringLookup.fix(778263650));
        if (node != null)
        {
            AddClusterAlarmSection(node);
        }
        node = FindNode(StringLookup.fix(778263628));
        if (node != null)
        {
            AddClusterScanSection(node);
        }
        node = FindNode(StringLookup.fix(778263602));
        if (node != null)
        {
            this.AddClusterContactSection(node, Device.GetRadioModel().IsPDT);
        }
        // The cluster zone root comes from BuildClusterBasicItems and is filled with the same
        // AddZoneNodes used by the channel tree.
        node = FindNode(StringLookup.fix(778217192));
        if (node != null)
        {
            AddZoneNodes(node);
        }
        node = FindNode(StringLookup.fix(778263582));
        if (node != null)
        {
            AddCsVoiceSection(node);
        }
        node = FindNode(StringLookup.fix(778263566));
        if (node != null)
        {
            AddCsButtonSection(node);
        }
        node = FindNode(StringLookup.fix(778264050));
        if (node != null)
        {
            AddCsAlarmSection(node);
        }
        node = FindNode(StringLookup.fix(778263995));
        if (node != null)
        {
            AddCsNetSection(node);
        }
        node = FindNode(StringLookup.fix(778263976));
        if (node != null)
        {
            AddCsScanSection(node);
        }
        node = FindNode(StringLookup.fix(778264033));
        if (node != null)
        {
            AddCsCallSection(node);
        }
        node = FindNode(StringLookup.fix(778264010));
        if (node != null)
        {
            AddCsContactSection(node);
        }
        node = FindNode(StringLookup.fix(778263966));
        if (node != null)
        {
            AddCsMessageSection(node);
        }
        rootNode.Expand();
    }

    /// <summary>
    /// Feature items for the cluster tree's first section; GPS and Bluetooth follow the flags the
    /// caller passes.
    /// </summary>
    private MenuItemDef[] BuildClusterFeatureItems(bool hasGps, bool hasBluetooth)
    {
        List<MenuItemDef> list = new List<MenuItemDef>();
        list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778215694), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty));
        list.Add(new MenuItemDef(0, 42, 0, StringLookup.fix(778216406), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty));
        list.Add(new MenuItemDef(0, 21, 0, StringLookup.fix(778216375), ModelCatalog.LocalizedStrings[StringLookup.fix(778207306)], string.Empty));
        list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778215618), StringLookup.fix(778190851), string.Empty));
        if (hasGps)
        {
            list.Add(new MenuItemDef(0, 29, 0, StringLookup.fix(778215564), ModelCatalog.LocalizedStrings[StringLookup.fix(778263721)], string.Empty));
        }
        if (hasBluetooth)
        {
            list.Add(new MenuItemDef(0, 52, 0, StringLookup.fix(778215640), ModelCatalog.LocalizedStrings[StringLookup.fix(778190919)], string.Empty));
        }
        return list.ToArray();
    }

    /// <summary>
    /// Items for the cluster tree's second section; the contacts label gets the PDT prefix as in
    /// the channel tree.
    /// </summary>
    private MenuItemDef[] BuildClusterBasicItems(bool isPdt)
    {
        List<MenuItemDef> list = new List<MenuItemDef>();
        list.Add(new MenuItemDef(0, 37, 0, StringLookup.fix(778217209), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty));
        list.Add(new MenuItemDef(0, 42, 0, StringLookup.fix(778263716), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty));
        list.Add(new MenuItemDef(0, 30, 0, StringLookup.fix(778263700), ModelCatalog.LocalizedStrings[StringLookup.fix(778263672)], string.Empty));
        list.Add(new MenuItemDef(0, 41, 0, StringLookup.fix(778217367), ModelCatalog.LocalizedStrings[StringLookup.fix(778263671)], string.Empty));
        list.Add(new MenuItemDef(0, 17, 0, StringLookup.fix(778263650), ModelCatalog.LocalizedStrings[StringLookup.fix(778263633)], string.Empty));
        list.Add(new MenuItemDef(0, 36, 0, StringLookup.fix(778263628), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)], string.Empty));
        string label = StringLookup.fix(778202268);
        if (isPdt)
        {
            label = StringLookup.fix(778202251);
        }
        label += ModelCatalog.LocalizedStrings[StringLookup.fix(778263587)];
        list.Add(new MenuItemDef(0, 14, 0, StringLookup.fix(778263602), label, string.Empty));
        // 97 = 1 + 32 + 64: the cluster zone root offers add, the sort submenu and paste.
        list.Add(new MenuItemDef(97, 18, 0, StringLookup.fix(778217192), ModelCatalog.LocalizedStrings[StringLookup.fix(778185172)], string.Empty));
        return list.ToArray();
    }

    /// <summary>
    /// Adds the voice section's single child.
    /// </summary>
    private void AddVoiceSection(TreeNode parentNode)
    {
        for (int i = 0; i < VoiceItems.Length; i++)
        {
            this.AddMenuNode(parentNode, VoiceItems[i]);
        }
    }

    /// <summary>
    /// Adds the two button entries.
    /// </summary>
    private void AddButtonSection(TreeNode parentNode)
    {
        for (int i = 0; i < ButtonItems.Length; i++)
        {
            this.AddMenuNode(parentNode, ButtonItems[i]);
        }
    }

    /// <summary>
    /// Same steps as AddAlarmSection: adds the two list nodes, then fills them with Device's
    /// digital and analog alarms.
    /// </summary>
    private void AddClusterAlarmSection(TreeNode parentNode)
    {
        for (int i = 0; i < ClusterAlarmItems.Length; i++)
        {
            this.AddMenuNode(parentNode, ClusterAlarmItems[i]);
        }
        TreeNode node = FindNode(StringLookup.fix(778263951));
        if (node != null)
        {
            AddClusterDigitalAlarmNodes(node);
        }
        node = FindNode(StringLookup.fix(778263913));
        if (node != null)
        {
            AddClusterAnalogAlarmNodes(node);
        }
    }

    /// <summary>
    /// Same node builder as the channel tree, so cluster alarm nodes carry the same names and
    /// panels.
    /// </summary>
    private void AddClusterDigitalAlarmNodes(TreeNode parentNode)
    {
        foreach (DBT_DALARM data in Device.GetDigitalAlarms())
        {
            this.AddDigitalAlarmNode(parentNode, data);
        }
    }

    private void AddClusterAnalogAlarmNodes(TreeNode parentNode)
    {
        foreach (DBT_AALARM data in Device.GetAnalogAlarms())
        {
            this.AddAnalogAlarmNode(parentNode, data);
        }
    }

    /// <summary>
    /// Adds the two scan entries and lists Device's scans under the second.
    /// </summary>
    private void AddClusterScanSection(TreeNode parentNode)
    {
        for (int i = 0; i < ClusterScanItems.Length; i++)
        {
            this.AddMenuNode(parentNode, ClusterScanItems[i]);
        }
        TreeNode listNode = FindNode(StringLookup.fix(778263882));
        if (listNode != null)
        {
            foreach (DBT_SCAN data in Device.GetScans())
            {
                this.AddScanNode(listNode, data);
            }
        }
    }

    /// <summary>
    /// Both tables hold the same entries, so isPdt does not change the nodes built here; the
    /// encryption node gets the static key items and the Rx group holder gets the stored lists.
    /// </summary>
    private void AddClusterContactSection(TreeNode parentNode, bool isPdt)
    {
        if (isPdt)
        {
            for (int i = 0; i < PdtContactItems.Length; i++)
            {
                this.AddMenuNode(parentNode, PdtContactItems[i]);
            }
        }
        else
        {
            for (int i = 0; i < ContactItems.Length; i++)
            {
                this.AddMenuNode(parentNode, ContactItems[i]);
            }
        }
        TreeNode node = FindNode(StringLookup.fix(778216748));
        if (node != null)
        {
            AddEncryptKeyNodes(node);
        }
        node = FindNode(StringLookup.fix(778263851));
        if (node != null)
        {
            AddClusterRxGroupNodes(node);
        }
    }

    /// <summary>
    /// Adds the three static key entries, whose Tag is 0.
    /// </summary>
    private void AddEncryptKeyNodes(TreeNode parentNode)
    {
        for (int i = 0; i < EncryptKeyItems.Length; i++)
        {
            this.AddMenuNode(parentNode, EncryptKeyItems[i]);
        }
    }

    /// <summary>
    /// Same Rx group list nodes as the channel tree.
    /// </summary>
    private void AddClusterRxGroupNodes(TreeNode parentNode)
    {
        foreach (DBT_RX_GROUP_LIST data in Device.GetRxGroupLists())
        {
            this.AddRxGroupNode(parentNode, data);
        }
    }

    /// <summary>
    /// Adds the CS voice entry.
    /// </summary>
    private void AddCsVoiceSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsVoiceItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsVoiceItems[i]);
        }
    }

    /// <summary>
    /// Adds the two CS button entries.
    /// </summary>
    private void AddCsButtonSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsButtonItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsButtonItems[i]);
        }
    }

    /// <summary>
    /// Adds the CS alarm entry.
    /// </summary>
    private void AddCsAlarmSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsAlarmItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsAlarmItems[i]);
        }
    }

    /// <summary>
    /// Adds the CS net entry.
    /// </summary>
    private void AddCsNetSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsNetItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsNetItems[i]);
        }
    }

    /// <summary>
    /// Adds the three CS scan entries.
    /// </summary>
    private void AddCsScanSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsScanItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsScanItems[i]);
        }
    }

    /// <summary>
    /// Adds the call entries, then hangs the CS encryption key entries under the third one.
    /// </summary>
    private void AddCsCallSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsCallItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsCallItems[i]);
        }
        TreeNode node = FindNode(StringLookup.fix(778209878));
        if (node != null)
        {
            AddCsEncryptKeyNodes(node);
        }
    }

    /// <summary>
    /// Adds the three CS key entries.
    /// </summary>
    private void AddCsEncryptKeyNodes(TreeNode parentNode)
    {
        for (int i = 0; i < CsEncryptKeyItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsEncryptKeyItems[i]);
        }
    }

    /// <summary>
    /// Adds the contact entries, then lists Device's CS groups under the group holder.
    /// </summary>
    private void AddCsContactSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsContactItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsContactItems[i]);
        }
        TreeNode node = FindNode(StringLookup.fix(778263817));
        if (node != null)
        {
            AddCsGroupNodes(node);
        }
    }

    /// <summary>
    /// One node per CS group, in Device's order.
    /// </summary>
    private void AddCsGroupNodes(TreeNode parentNode)
    {
        foreach (CS_DBT_GROUP data in Device.GetCsGroups())
        {
            this.AddCsGroupNode(parentNode, data);
        }
    }

    /// <summary>
    /// CS group node with the group id in its name, the group as Tag and a delete item (Kind 4).
    /// </summary>
    private TreeNode AddCsGroupNode(TreeNode parentNode, CS_DBT_GROUP data)
    {
        TreeNode chlNode = new TreeNode(data.strGroupName);
        chlNode.Name = StringLookup.fix(778209004) + data.ucGroupID.ToString();
        chlNode.ImageIndex = parentNode.ImageIndex;
        chlNode.SelectedImageIndex = parentNode.ImageIndex;
        chlNode.Tag = data;
        parentNode.Nodes.Add(chlNode);
        this.AttachContextMenu(chlNode, 4);
        return chlNode;
    }

    /// <summary>
    /// Adds the two message entries.
    /// </summary>
    private void AddCsMessageSection(TreeNode parentNode)
    {
        for (int i = 0; i < CsMessageItems.Length; i++)
        {
            this.AddMenuNode(parentNode, CsMessageItems[i]);
        }
    }
    #endregion cluster tree

    #region context menu state
    /// <summary>
    /// Enable rule for the add and batch-import items on an alarm list: they are disabled once the
    /// list has reached its Limits maximum. Items with other texts return true.
    /// </summary>
    private bool CanAddAlarm(string text, bool digital)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            if (digital)
            {
                if (Device.GetDigitalAlarms().Count >= Limits.MaxDigitalAlarmCount)
                {
                    result = false;
                }
            }
            else if (Device.GetAnalogAlarms().Count >= Limits.MaxAnalogAlarmCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Keeps at least one alarm of each kind: with one left, delete is disabled.
    /// </summary>
    private bool CanDeleteAlarm(string text, bool digital)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            if (digital)
            {
                if (Device.GetDigitalAlarms().Count <= 1)
                {
                    result = false;
                }
            }
            else if (Device.GetAnalogAlarms().Count <= 1)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Add and batch import are disabled once the scan count reaches Limits.MaxScanCount.
    /// </summary>
    private bool CanAddScan(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            if (Device.GetScans().Count >= Limits.MaxScanCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Delete stays disabled while only one scan is left.
    /// </summary>
    private bool CanDeleteScan(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            if (Device.GetScans().Count <= 1)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Add and batch import are disabled at Limits.MaxRoamCount.
    /// </summary>
    private bool CanAddRoam(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            if (Device.GetRoams().Count >= Limits.MaxRoamCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Delete stays disabled while only one roam is left.
    /// </summary>
    private bool CanDeleteRoam(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            if (Device.GetRoams().Count <= 1)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Only the add text is checked; the DCG list offers no batch import.
    /// </summary>
    private bool CanAddDcg(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            if (Device.GetDcgs().Count >= Limits.MaxDcgCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// The text is not consulted: every item on the DCG with id 0 is disabled, and other DCGs leave
    /// all items enabled.
    /// </summary>
    private bool CanEditDcg(string text, byte dcgId)
    {
        bool result = true;
        if (dcgId == 0)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// The cap is MAX_ARC4_KEY from the constructor rather than a Limits value.
    /// </summary>
    private bool CanAddRxGroup(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            if (Device.GetRxGroupLists().Count >= MAX_ARC4_KEY)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Delete stays disabled while only one Rx group list is left.
    /// </summary>
    private bool CanDeleteRxGroup(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            if (Device.GetRxGroupLists().Count <= 1)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Add is disabled at ZoneMaxCount. Paste additionally needs the session state to hold a zone;
    /// the sort items stay enabled.
    /// </summary>
    private bool CanEditZoneList(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            if (Device.GetZones().Count >= Device.GetRadioModel().ZoneMaxCount)
            {
                result = false;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
        {
            // The paste item is usable only after a zone has been copied, which EditZone records
            // through SetCallback.
            if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.Zone || Device.GetZones().Count >= Device.GetRadioModel().ZoneMaxCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Enable rules for a zone's items. The node Tag must be a DBT_ZONE, as AddZoneNode sets.
    /// </summary>
    private bool CanEditZone(string text, TreeNode node)
    {
        bool result = true;
        DBT_ZONE zone = (DBT_ZONE)node.Tag;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            // Preset zones (IsPresetZone) and the last zone cannot be deleted.
            if (this.IsPresetZone(zone.ucZoneId) || Device.GetZones().Count <= 1)
            {
                result = false;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            // Adding channels needs room both in the whole radio (CHMaxCount) and in this zone
            // (CHPerZoneMaxCount).
            int channelCount = Device.GetChannels().Count;
            int perZoneMax = Device.GetRadioModel().CHPerZoneMaxCount;
            if (channelCount >= Device.GetRadioModel().CHMaxCount || zone.LstChannel.Count >= perZoneMax)
            {
                result = false;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
        {
            // Pasting a channel needs a copied channel in the session state and the same two
            // capacity limits.
            if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.Channel || zone.LstChannel.Count >= Device.GetRadioModel().CHPerZoneMaxCount || Device.GetChannels().Count >= Device.GetRadioModel().CHMaxCount)
            {
                result = false;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
        {
            // Copy is disabled when the zone name has 15 or more characters, or when no channel
            // has a name shorter than 15. For example, channel names of length 15, 4 and 20 leave
            // copyable at 1, so copy stays enabled.
            if (zone.strZoneName.Length >= 15)
            {
                result = false;
            }
            int copyable = zone.LstChannel.Count;
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (zone.LstChannel[i].strChName.Length >= 15)
                {
                    copyable--;
                }
            }
            if (copyable < 1)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Add is disabled at Limits.MaxSiteCount.
    /// </summary>
    private bool CanAddSite(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            if (Device.SiteInfos.Count >= Limits.MaxSiteCount)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Add needs room below Limits.MaxGroupCount and the GroupTeam flag set in the CS general
    /// settings.
    /// </summary>
    private bool CanAddCsGroup(string text)
    {
        bool result = true;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            if (Device.GetCsGroups().Count >= Limits.MaxGroupCount || !Device.GetCsGeneralSettings().Part4.GroupTeam)
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// The parent's Tag is read as the zone, which holds because channel nodes are added only under
    /// zone nodes.
    /// </summary>
    private bool CanEditChannel(string text, TreeNode node)
    {
        bool result = true;
        DBT_CHANNEL channel = (DBT_CHANNEL)node.Tag;
        DBT_ZONE zone = (DBT_ZONE)node.Parent.Tag;
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            // Preset channels and the last channel of a zone cannot be deleted.
            if (this.IsPresetChannel(channel.usChId) || zone.LstChannel.Count <= 1)
            {
                result = false;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)] && channel.strChName.Length >= 15)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Runs each time a node's menu opens and sets every top-level item's Enabled from the selected
    /// node's key; OnNodeMouseClick has already selected the right-clicked node. Keys not listed
    /// leave the items as they are, and the sort sub-items are not visited.
    /// </summary>
    private void OnContextMenuPopup(object sender, EventArgs e)
    {
        ContextMenu menu = (ContextMenu)sender;
        TreeNode selectedNode = tvwMenu.SelectedNode;
        // The key is the node name cut before the separator, so every channel of one type shares a
        // key.
        string key = GetNodeKey(selectedNode.Name);
        for (int i = 0; i < menu.MenuItems.Count; i++)
        {
            MenuItem item = menu.MenuItems[i];
            if (key == StringLookup.fix(778263951))
            {
                item.Enabled = this.CanAddAlarm(item.Text, true);
            }
            else if (key == StringLookup.fix(778182157))
            {
                item.Enabled = CanDeleteAlarm(item.Text, true);
            }
            else if (key == StringLookup.fix(778263913))
            {
                item.Enabled = this.CanAddAlarm(item.Text, false);
            }
            else if (key == StringLookup.fix(778190950))
            {
                item.Enabled = CanDeleteAlarm(item.Text, false);
            }
            else if (key == StringLookup.fix(778260827) || key == StringLookup.fix(778263882))
            {
                item.Enabled = CanAddScan(item.Text);
            }
            else if (key == StringLookup.fix(778239448))
            {
                item.Enabled = CanDeleteScan(item.Text);
            }
            else if (key == StringLookup.fix(778260794))
            {
                item.Enabled = CanAddRoam(item.Text);
            }
            else if (key == StringLookup.fix(778223722))
            {
                item.Enabled = CanDeleteRoam(item.Text);
            }
            else if (key == StringLookup.fix(778261150))
            {
                item.Enabled = CanAddDcg(item.Text);
            }
            else if (key == StringLookup.fix(778199181))
            {
                // DCG nodes carry the id byte as Tag, so the cast is to byte.
                item.Enabled = this.CanEditDcg(item.Text, (byte)selectedNode.Tag);
            }
            else if (key == StringLookup.fix(778261113) || key == StringLookup.fix(778263851))
            {
                item.Enabled = CanAddRxGroup(item.Text);
            }
            else if (key == StringLookup.fix(778199415))
            {
                item.Enabled = CanDeleteRxGroup(item.Text);
            }
            else if (key == StringLookup.fix(778185080) || key == StringLookup.fix(778217192))
            {
                item.Enabled = CanEditZoneList(item.Text);
            }
            else if (key == StringLookup.fix(778215196))
            {
                item.Enabled = this.CanEditZone(item.Text, selectedNode);
            }
            else if (key == StringLookup.fix(778264149) || key == StringLookup.fix(778193514) || key == StringLookup.fix(778202286) || key == StringLookup.fix(778203844))
            {
                item.Enabled = CanEditChannel(item.Text, selectedNode);
            }
            else if (key == StringLookup.fix(778261242))
            {
                item.Enabled = CanAddSite(item.Text);
            }
            else if (key == StringLookup.fix(778263817))
            {
                item.Enabled = CanAddCsGroup(item.Text);
            }
        }
    }
    #endregion context menu state

    #region node menu actions
    /// <summary>
    /// Builds a default alarm, adds its node, appends it to Device and selects it; the append comes
    /// before the selection so OnAfterSelect's id search finds the stored entry.
    /// </summary>
    private void AddDigitalAlarm(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_DALARM alarm = configBuilder.BuildDigitalAlarm(Device);
            this.AddDigitalAlarmNode(node, alarm);
            Device.GetDigitalAlarms().Add(alarm);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// The node to select next is chosen before removal: the next sibling, else the previous one,
    /// else none. The entry is then deleted by id through DigitalAlarmHelper.
    /// </summary>
    private void DeleteDigitalAlarm(TreeNode node, string text, DBT_DALARM alarm)
    {
        DigitalAlarmHelper helper = new DigitalAlarmHelper();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            helper.Delete(alarm.ucDAlarmId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// Same order as AddDigitalAlarm: node, list entry, then selection of the new last child.
    /// </summary>
    private void AddAnalogAlarm(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_AALARM alarm = configBuilder.BuildAnalogAlarm(Device);
            this.AddAnalogAlarmNode(node, alarm);
            Device.GetAnalogAlarms().Add(alarm);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// Deletion goes through AlarmNameAllocator.RemoveAlarmReferences with the alarm id, and the
    /// neighbour picked beforehand is selected.
    /// </summary>
    private void DeleteAnalogAlarm(TreeNode node, string text, DBT_AALARM alarm)
    {
        AlarmNameAllocator allocator = new AlarmNameAllocator();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            allocator.RemoveAlarmReferences(alarm.ucAAlarmId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// The site is appended to Device.SiteInfos before its node is added and selected.
    /// </summary>
    private void AddSite(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_SITE_INFO site = configBuilder.BuildSiteInfo(Device);
            Device.SiteInfos.Add(site);
            this.AddSiteNode(node, site);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// Handles delete and rename for a site node; rename turns on LabelEdit and starts editing, and
    /// OnAfterLabelEdit stores the new name and turns LabelEdit off again.
    /// </summary>
    private void EditSite(TreeNode node, string text, ushort siteId)
    {
        SiteHelper helper = new SiteHelper();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            helper.Delete(siteId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
        {
            tvwMenu.LabelEdit = true;
            if (!tvwMenu.SelectedNode.IsEditing)
            {
                tvwMenu.SelectedNode.BeginEdit();
            }
        }
    }

    /// <summary>
    /// Builds a default CS group, adds its node, appends it to Device and selects it.
    /// </summary>
    private void AddCsGroup(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            CS_DBT_GROUP group = configBuilder.BuildCsGroup(Device);
            this.AddCsGroupNode(node, group);
            Device.GetCsGroups().Add(group);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// GroupManager.RemoveGroup deletes by id, and the neighbour chosen before removal is selected.
    /// </summary>
    private void DeleteCsGroup(TreeNode node, string text, CS_DBT_GROUP group)
    {
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            new GroupManager().RemoveGroup(group.ucGroupID, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// One node per site in Device.SiteInfos order.
    /// </summary>
    private void AddSiteNodes(TreeNode parentNode)
    {
        foreach (DBT_SITE_INFO data in Device.SiteInfos)
        {
            this.AddSiteNode(parentNode, data);
        }
    }

    /// <summary>
    /// Every site node gets the same Name, without an id, so the node is identified by its Tag, the
    /// site's usId; FindNode on this name returns the first site.
    /// </summary>
    private TreeNode AddSiteNode(TreeNode parentNode, DBT_SITE_INFO data)
    {
        TreeNode chlNode = new TreeNode(data.strName);
        chlNode.Name = StringLookup.fix(778239717);
        chlNode.ImageIndex = 54;
        chlNode.SelectedImageIndex = 54;
        chlNode.Tag = data.usId;
        parentNode.Nodes.Add(chlNode);
        this.AttachContextMenu(chlNode, 20);
        return chlNode;
    }

    /// <summary>
    /// Adds a default scan list; the same node, list, select order as the alarm adders.
    /// </summary>
    private void AddScan(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_SCAN scan = configBuilder.BuildScanList(Device);
            this.AddScanNode(node, scan);
            Device.GetScans().Add(scan);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// ChannelScanManager.RemoveScan deletes by id before the node is removed.
    /// </summary>
    private void DeleteScan(TreeNode node, string text, DBT_SCAN scan)
    {
        ChannelScanManager manager = new ChannelScanManager();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            manager.RemoveScan(scan.ucScanId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// Adds a default roam list in the same order.
    /// </summary>
    private void AddRoam(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_ROAM roam = configBuilder.BuildRoamList(Device);
            this.AddRoamNode(node, roam);
            Device.GetRoams().Add(roam);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// RoamHelper.Delete removes by id; the neighbour is selected afterwards.
    /// </summary>
    private void DeleteRoam(TreeNode node, string text, DBT_ROAM roam)
    {
        RoamHelper helper = new RoamHelper();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            helper.Delete(roam.ucRoamId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// Adds a default DCG; its node's Tag is the new id.
    /// </summary>
    private void AddDcg(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_DCG dcg = configBuilder.BuildDcgEntry(Device);
            this.AddDcgNode(node, dcg);
            Device.GetDcgs().Add(dcg);
            tvwMenu.SelectedNode = node.LastNode;
        }
    }

    /// <summary>
    /// Delete removes the DCG by id through dcgHelper; rename starts label editing, which
    /// OnAfterLabelEdit completes.
    /// </summary>
    private void EditDcg(TreeNode node, string text, byte dcgId)
    {
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            dcgHelper.Delete(dcgId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
        {
            tvwMenu.LabelEdit = true;
            if (!tvwMenu.SelectedNode.IsEditing)
            {
                tvwMenu.SelectedNode.BeginEdit();
            }
        }
    }

    /// <summary>
    /// Add builds one default list. Batch import offers MAX_ARC4_KEY minus the current count, for
    /// example 32 - 30 = 2 when the cap is 32, and reads the dialog's result from the shared
    /// ModelCatalog.RxGroupList.
    /// </summary>
    private void AddRxGroup(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_RX_GROUP_LIST group = configBuilder.BuildRxGroupList(Device);
            this.AddRxGroupNode(node, group);
            Device.GetRxGroupLists().Add(group);
            tvwMenu.SelectedNode = node.LastNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            int available = MAX_ARC4_KEY - Device.GetRxGroupLists().Count;
            ContactImportForm batchDialog = new ContactImportForm(available, Device, RadioEnums.ChannelType.New, RadioEnums.ImportMode.RxGroup);
            if (batchDialog.ShowDialog() == DialogResult.OK)
            {
                // The imported groups are consumed and the shared list cleared, so a later import
                // does not add them again.
                if (ModelCatalog.RxGroupList.Count > 0)
                {
                    this.AddRxGroupBatch(node, ModelCatalog.RxGroupList);
                    ModelCatalog.RxGroupList.Clear();
                    // Selecting the parent and then the node again raises AfterSelect, which a
                    // repeated selection of the same node would not, so the panel reloads.
                    tvwMenu.SelectedNode = node.Parent;
                    tvwMenu.SelectedNode = node;
                }
            }
        }
    }

    private void DeleteRxGroup(TreeNode node, string text, DBT_RX_GROUP_LIST group)
    {
        // The helper gets the same cap MAX_ARC4_KEY.
        RxGroupHelper helper = new RxGroupHelper(MAX_ARC4_KEY);
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            helper.Delete(group.ucRglId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
        }
    }

    /// <summary>
    /// Handles the zone root's items: add, paste and the two sorts. The sort branches run after the
    /// add and paste branch, since the clicked text matches only one of them.
    /// </summary>
    private void EditZoneList(TreeNode node, string text)
    {
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            // A new zone gets one default channel when the radio has room below CHMaxCount;
            // otherwise it is added empty.
            DBT_ZONE zone = configBuilder.BuildZone(Device);
            TreeNode zoneNode = this.AddZoneNode(node, zone);
            Device.GetZones().Add(zone);
            int channelCount = Device.GetChannels().Count;
            if (channelCount < Device.GetRadioModel().CHMaxCount)
            {
                DBT_CHANNEL channel = configBuilder.BuildChannel(Device, 0);
                zone.LstChannel.Add(channel);
                this.AddChannelNode(zoneNode, channel);
                Device.GetChannels().Add(channel);
            }
            tvwMenu.SelectedNode = node.LastNode;
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
        {
            // Paste acts only when the session state holds a zone.
            if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.Zone)
            {
                return;
            }
            ZoneManager builder = new ZoneManager();
            // The copy gets a free zone id, then a name made of the original name, a suffix lookup
            // and the first number i from 1 that no other zone uses; if names with 1 and 2 are
            // taken, the copy ends in 3. If none is free the name stays unchanged.
            DBT_ZONE zone = builder.CloneZone((DBT_ZONE)ModelCatalog.GetSessionState().GetState(), false);
            zone.ucZoneId = builder.FindFreeZoneId(Device);
            for (int i = 1; i < Device.GetRadioModel().ZoneMaxCount; i++)
            {
                string name = zone.strZoneName + StringLookup.fix(778264122) + i;
                if (!builder.HasDuplicateZoneName(name, zone.ucZoneId, Device))
                {
                    zone.strZoneName = name;
                    break;
                }
            }
            // A name longer than 16 characters is refused before anything is added.
            if (zone.strZoneName.Length > 16)
            {
                RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264114)]);
                return;
            }
            // The pasted zone's place is after the others' (places are one-based).
            zone.Position = Device.GetZones().Select(z => z.Position).DefaultIfEmpty(0).Max() + 1;
            Device.GetZones().Add(zone);
            TreeNode zoneNode = this.AddZoneNode(node, zone);
            List<DBT_CHANNEL> copies = new List<DBT_CHANNEL>();
            // With the radio's channel table full, the pasted zone keeps no channels.
            if (Device.GetChannels().Count >= Device.GetRadioModel().CHMaxCount)
            {
                zone.LstChannel.Clear();
            }
            else
            {
                ChannelListBuilder factory = new ChannelListBuilder();
                int count = zone.LstChannel.Count;
                // Each clone gets a free id and is appended to Device before the next clone is
                // made, so FindFreeChannelId and IsChannelNameTaken see the earlier copies.
                // Copying stops once CHMaxCount is reached.
                for (int i = 0; i < count; i++)
                {
                    DBT_CHANNEL channel = factory.CloneChannel(zone.LstChannel[i]);
                    channel.usChId = factory.FindFreeChannelId(Device);
                    if (Device.GetChannels().Count >= Device.GetRadioModel().CHMaxCount)
                    {
                        break;
                    }
                    // The channel name gets the first free numbered suffix; a channel for which
                    // none is free within CHPerZoneMaxCount - 1 tries is left out of the copy.
                    for (int j = 1; j < Device.GetRadioModel().CHPerZoneMaxCount; j++)
                    {
                        string name = channel.strChName + StringLookup.fix(778264122) + j;
                        if (!factory.IsChannelNameTaken(name, channel.usChId, Device))
                        {
                            // A name that grows past 16 characters stops the paste with a warning.
                            if (name.Length > 16)
                            {
                                RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264105)]);
                                // The paste stops: the zone and the copies made so far go again.
                                Device.GetZones().Remove(zone);
                                zoneNode.Remove();
                                copies.ForEach(copy => Device.GetChannels().Remove(copy));
                                return;
                            }
                            channel.strChName = name;
                            copies.Add(channel);
                            Device.GetChannels().Add(channel);
                            break;
                        }
                    }
                }
                // The zone's list, still holding the copied originals, is replaced by the new
                // clones, and their nodes are added.
                zone.LstChannel.Clear();
                count = copies.Count;
                for (int i = 0; i < count; i++)
                {
                    zone.LstChannel.Add(copies[i]);
                    this.AddChannelNode(zoneNode, copies[i]);
                }
            }
            tvwMenu.SelectedNode = node.LastNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264180)])
        {
            // Sorting by name rewrites Device's zone order and rebuilds the zone nodes; OrderBy
            // keeps zones with equal names in their previous order.
            Device.SetZones(Device.GetZones().OrderBy<DBT_ZONE, string>(GetZoneName).ToList());
            node.Nodes.Clear();
            AddZoneNodes(node);
            UpdateSortMenuChecks(node, true);
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264163)])
        {
            // Sorting by Position restores the stored order, which paste keeps by giving new zones
            // the next position.
            Device.SetZones(Device.GetZones().OrderBy<DBT_ZONE, int>(GetZonePosition).ToList());
            node.Nodes.Clear();
            AddZoneNodes(node);
            UpdateSortMenuChecks(node, false);
        }
    }

    /// <summary>
    /// Finds the sort item by its tag and checks the sub-item for the order just applied,
    /// unchecking the other; it relies on the by-name item being first.
    /// </summary>
    private void UpdateSortMenuChecks(TreeNode node, bool byName)
    {
        MenuItem sortItem = null;
        for (int i = 0; i < node.ContextMenu.MenuItems.Count; i++)
        {
            MenuItem item = node.ContextMenu.MenuItems[i];
            if ((string)item.Tag == StringLookup.fix(778264158))
            {
                sortItem = item;
            }
        }
        if (sortItem != null)
        {
            sortItem.MenuItems[0].Checked = byName;
            sortItem.MenuItems[1].Checked = !byName;
        }
    }

    /// <summary>
    /// Handles a zone node's items. The neighbour for selection after a delete is chosen first. Add
    /// and paste put a channel in the zone, in Device and in the tree together.
    /// </summary>
    private void EditZone(TreeNode node, string text, DBT_ZONE zone)
    {
        ZoneManager builder = new ZoneManager();
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            // Preset zones and the last zone cannot reach this point, since CanEditZone disables
            // delete for them.
            builder.DeleteZone(zone.ucZoneId, Device);
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
        {
            DBT_CHANNEL channel = configBuilder.BuildChannel(Device, 0);
            zone.LstChannel.Add(channel);
            this.AddChannelNode(node, channel);
            Device.GetChannels().Add(channel);
            // The Tag is assigned again so that it holds the zone instance changed here.
            node.Tag = zone;
            tvwMenu.SelectedNode = node.LastNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
        {
            // The import is limited by the smaller of radio room and zone room: with CHMaxCount
            // 1024, 1000 channels used, CHPerZoneMaxCount 16 and 10 in the zone, available is 24
            // and then 6.
            int available = Device.GetRadioModel().CHMaxCount - Device.GetChannels().Count;
            int perZoneMax = Device.GetRadioModel().CHPerZoneMaxCount;
            int zoneRemaining = perZoneMax - zone.LstChannel.Count;
            if (available > zoneRemaining)
            {
                available = zoneRemaining;
            }
            ContactImportForm batchDialog = new ContactImportForm(available, Device, RadioEnums.ChannelType.New, RadioEnums.ImportMode.ZoneChannel);
            // The dialog's channels arrive in the shared ModelCatalog.ChannelList, which is
            // cleared after use.
            if (batchDialog.ShowDialog() == DialogResult.OK && ModelCatalog.ChannelList.Count > 0)
            {
                this.AddChannelBatch(node, ModelCatalog.ChannelList, zone);
                ModelCatalog.ChannelList.Clear();
                builder.UpdateZone(zone, Device);
                node.Tag = zone;
                // Reselecting parent and node forces AfterSelect to reload the zone panel with the
                // new channels.
                tvwMenu.SelectedNode = node.Parent;
                tvwMenu.SelectedNode = node;
                return;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
        {
            // Paste acts only when the session state holds a channel.
            if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.Channel)
            {
                return;
            }
            ChannelListBuilder factory = new ChannelListBuilder();
            // The pasted channel gets a free id and the first unused numbered suffix on its name,
            // tried up to CHMaxCount - 1 times.
            DBT_CHANNEL channel = factory.CloneChannel((DBT_CHANNEL)ModelCatalog.GetSessionState().GetState());
            channel.usChId = factory.FindFreeChannelId(Device);
            for (int i = 1; i < Device.GetRadioModel().CHMaxCount; i++)
            {
                string name = channel.strChName + StringLookup.fix(778264122) + i;
                if (!factory.IsChannelNameTaken(name, channel.usChId, Device))
                {
                    channel.strChName = name;
                    break;
                }
            }
            // Names past 16 characters are refused with a warning and nothing is added.
            if (channel.strChName.Length > 16)
            {
                RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264105)]);
                return;
            }
            zone.LstChannel.Add(channel);
            this.AddChannelNode(node, channel);
            Device.GetChannels().Add(channel);
            node.Tag = zone;
            tvwMenu.SelectedNode = node.Parent;
            tvwMenu.SelectedNode = node;
            return;
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
        {
            // Label editing ends in OnAfterLabelEdit, which writes the new zone name into Device.
            tvwMenu.LabelEdit = true;
            if (!tvwMenu.SelectedNode.IsEditing)
            {
                tvwMenu.SelectedNode.BeginEdit();
                return;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
        {
            // The copy drops channels whose names have 15 or more characters, matching the copy
            // rule in CanEditZone, and a copy left with no channel is refused with a warning.
            ZoneManager copyBuilder = new ZoneManager();
            DBT_ZONE copy = copyBuilder.CloneZone(zone, false);
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (zone.LstChannel[i].strChName.Length >= 15)
                {
                    copy.LstChannel.Remove(zone.LstChannel[i]);
                }
            }
            if (copy.LstChannel.Count < 1)
            {
                RadioProgrammer.ShowWarning(this, StringLookup.fix(778264071));
                return;
            }
            // The copy becomes the session state that the zone root's paste item reads.
            ModelCatalog.GetSessionState().SetCallback(CallbackHandler.Zone, copy);
        }
    }

    /// <summary>
    /// Handles a channel node's delete, rename and copy items.
    /// </summary>
    private void EditChannel(TreeNode node, string text, DBT_CHANNEL channel)
    {
        TreeNode treeNode = node.NextNode;
        if (treeNode == null)
        {
            treeNode = node.PrevNode;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
        {
            // The channel is removed from the radio through channelFactory, then from the parent
            // zone's list, and the zone is passed to ZoneManager.UpdateZone before its node Tag is
            // refreshed.
            channelFactory.RemoveChannelFromRadio(node.Parent, channel.usChId, Device, true);
            ZoneManager builder = new ZoneManager();
            DBT_ZONE zone = (DBT_ZONE)node.Parent.Tag;
            zone.LstChannel.Remove(channel);
            builder.UpdateZone(zone, Device);
            node.Parent.Tag = zone;
            node.Remove();
            tvwMenu.SelectedNode = treeNode;
            return;
        }
        if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
        {
            tvwMenu.LabelEdit = true;
            if (!tvwMenu.SelectedNode.IsEditing)
            {
                tvwMenu.SelectedNode.BeginEdit();
                return;
            }
        }
        else if (text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
        {
            // A clone, not the channel itself, becomes the session state, so later edits to the
            // channel do not change what will be pasted.
            ChannelListBuilder factory = new ChannelListBuilder();
            DBT_CHANNEL copy = factory.CloneChannel(channel);
            ModelCatalog.GetSessionState().SetCallback(CallbackHandler.Channel, copy);
        }
    }

    /// <summary>
    /// Dispatches every context-menu click. One special text fills the radio to capacity; other
    /// clicks go to the handler for the selected node's key, which also checks the item text.
    /// </summary>
    private void OnMenuItemClick(object sender, EventArgs e)
    {
        MenuItem menuItem = (MenuItem)sender;
        if (menuItem.Text == StringLookup.fix(778261063))
        {
            // Contacts are added up to ContactMaxCount.
            int contactCount = Device.GetDigitalContacts().Count;
            for (int i = contactCount; i < Device.GetRadioModel().ContactMaxCount; i++)
            {
                DBT_DCONTACT contact = configBuilder.BuildDContact(RadioEnums.ContactAction.Add, Device);
                Device.GetDigitalContacts().Add(contact);
            }
            // The zone root is found by the key of whichever tree layout is shown.
            TreeNode zoneRoot;
            if (Device.GetRadioModel().HasCluster)
            {
                zoneRoot = FindNode(StringLookup.fix(778217192));
            }
            else
            {
                zoneRoot = FindNode(StringLookup.fix(778185080));
            }
            int zoneCount = Device.GetZones().Count;
            int channelTotal = 0;
            // Existing zones are topped up to CHPerZoneMaxCount; channelTotal sums the resulting
            // zone sizes, so with two zones and a per-zone limit of 16 it ends at 32. This loop
            // does not check CHMaxCount.
            for (int z = 0; z < zoneCount; z++)
            {
                DBT_ZONE zone = Device.GetZones()[z];
                TreeNode zoneNode = FindChildNode(zoneRoot, string.Format(StringLookup.fix(778261046), zone.ucZoneId));
                int ch = zone.LstChannel.Count;
                for (; ch < Device.GetRadioModel().CHPerZoneMaxCount; ch++)
                {
                    DBT_CHANNEL channel = configBuilder.BuildChannel(Device, 0);
                    Device.GetChannels().Add(channel);
                    zone.LstChannel.Add(channel);
                    this.AddChannelNode(zoneNode, channel);
                }
                channelTotal += ch;
            }
            // New zones are added up to ZoneMaxCount, each filled until CHMaxCount is reached:
            // with CHMaxCount 40 and 32 used, the first new zone gets 8 channels and later zones
            // none.
            for (int z = zoneCount; z < Device.GetRadioModel().ZoneMaxCount; z++)
            {
                DBT_ZONE zone = configBuilder.BuildZone(Device);
                Device.GetZones().Add(zone);
                TreeNode zoneNode = this.AddZoneNode(zoneRoot, zone);
                for (int ch = 0; ch < Device.GetRadioModel().CHPerZoneMaxCount; ch++)
                {
                    if (channelTotal >= Device.GetRadioModel().CHMaxCount)
                    {
                        break;
                    }
                    channelTotal++;
                    DBT_CHANNEL channel = configBuilder.BuildChannel(Device, 0);
                    Device.GetChannels().Add(channel);
                    zone.LstChannel.Add(channel);
                    this.AddChannelNode(zoneNode, channel);
                }
            }
            MessageBox.Show(StringLookup.fix(778261028));
            return;
        }

        // The selected node is the right-clicked one, because OnNodeMouseClick selects it first.
        TreeNode selectedNode = tvwMenu.SelectedNode;
        string key = GetNodeKey(selectedNode.Name);
        if (key == StringLookup.fix(778263951))
        {
            this.AddDigitalAlarm(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778182157))
        {
            this.DeleteDigitalAlarm(selectedNode, menuItem.Text, (DBT_DALARM)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778263913))
        {
            AddAnalogAlarm(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778190950))
        {
            this.DeleteAnalogAlarm(selectedNode, menuItem.Text, (DBT_AALARM)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778260827) || key == StringLookup.fix(778263882))
        {
            AddScan(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778239448) || key == StringLookup.fix(778180696))
        {
            // The cluster key list key also reaches DeleteScan here.
            this.DeleteScan(selectedNode, menuItem.Text, (DBT_SCAN)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778260794))
        {
            AddRoam(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778223722))
        {
            this.DeleteRoam(selectedNode, menuItem.Text, (DBT_ROAM)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778261113) || key == StringLookup.fix(778263851))
        {
            AddRxGroup(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778261150))
        {
            AddDcg(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778199181))
        {
            this.EditDcg(selectedNode, menuItem.Text, (byte)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778199415))
        {
            this.DeleteRxGroup(selectedNode, menuItem.Text, (DBT_RX_GROUP_LIST)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778185080) || key == StringLookup.fix(778217192))
        {
            EditZoneList(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778215196))
        {
            this.EditZone(selectedNode, menuItem.Text, (DBT_ZONE)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778264149) || key == StringLookup.fix(778193514) || key == StringLookup.fix(778202286) || key == StringLookup.fix(778203844))
        {
            this.EditChannel(selectedNode, menuItem.Text, (DBT_CHANNEL)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778261242))
        {
            AddSite(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778239717))
        {
            this.EditSite(selectedNode, menuItem.Text, (ushort)selectedNode.Tag);
        }
        else if (key == StringLookup.fix(778263817))
        {
            AddCsGroup(selectedNode, menuItem.Text);
        }
        else if (key == StringLookup.fix(778208888))
        {
            this.DeleteCsGroup(selectedNode, menuItem.Text, (CS_DBT_GROUP)selectedNode.Tag);
        }
    }
    #endregion node menu actions

    #region tree events
    /// <summary>
    /// Selecting the node on a right-click makes the popup and click handlers, which read
    /// SelectedNode, act on the clicked node; it also raises AfterSelect, so the node's panel is
    /// shown.
    /// </summary>
    private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            TreeView trvSender = sender as TreeView;
            if (trvSender != null)
            {
                trvSender.SelectedNode = e.Node;
            }
        }
    }

    /// <summary>
    /// Shows the panel for the selected node. FindPanelForNode reuses a panel whose Name equals the
    /// node's key; otherwise the branch for the key creates one, docks it in Panel2 and hides the
    /// others. A panel's Name must equal the key, set here or by the panel itself, for it to be
    /// reused.
    /// </summary>
    private void OnAfterSelect(object sender, TreeViewEventArgs args)
    {
        if (args.Node == null)
            return;
        Control curCtrl = FindPanelForNode(args.Node);
        if (curCtrl != null)
        {
            curCtrl.Show();
            ShowPanelFor(args.Node.Name);
        }
        string key = GetNodeKey(args.Node.Name);

        // Section nodes share one StatusBanner: it is created on the first section selected and
        // later only given the new node's text.
        if (IsSectionNode(key))
        {
            if (curCtrl == null)
            {
                StatusBanner sectionPanel = new StatusBanner();
                sectionPanel.Name = StringLookup.fix(778264536);
                panContent.Panel2.Controls.Add(sectionPanel);
                sectionPanel.Dock = DockStyle.Fill;
                sectionPanel.SetMessage(args.Node.Text);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((StatusBanner)curCtrl).SetMessage(args.Node.Text);
        }
        else if (key == StringLookup.fix(778181702))
        {
            // The root panel is created once and not reloaded.
            if (curCtrl != null)
                return;
            DeviceInfoPanel devicePanel = new DeviceInfoPanel(Device);
            devicePanel.Name = StringLookup.fix(778181702);
            panContent.Panel2.Controls.Add(devicePanel);
            devicePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778186838))
        {
            // The flag passed to LoadSettings is true when the panel is new and false when it is
            // reused.
            if (curCtrl == null)
            {
                BasicSettingsPanel basicPanel = new BasicSettingsPanel(this);
                panContent.Panel2.Controls.Add(basicPanel);
                basicPanel.Dock = DockStyle.Fill;
                basicPanel.LoadSettings(Device, true);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((BasicSettingsPanel)curCtrl).LoadSettings(Device, false);
        }
        else if (key == StringLookup.fix(778231913))
        {
            // This panel is created once and not reloaded on later selections, as are the other
            // branches that return when curCtrl is set.
            if (curCtrl != null)
                return;
            UiPromptPanel promptPanel = new UiPromptPanel(Device, Device.GetUiPrompts());
            panContent.Panel2.Controls.Add(promptPanel);
            promptPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778205241))
        {
            if (curCtrl == null)
            {
                GeneralSettingsPanel settingsPanel = new GeneralSettingsPanel(Device);
                panContent.Panel2.Controls.Add(settingsPanel);
                settingsPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((GeneralSettingsPanel)curCtrl).LoadSettings();
        }
        else if (key == StringLookup.fix(778226691))
        {
            if (curCtrl == null)
            {
                MenuSettingsPanel2 menuPanel = new MenuSettingsPanel2(Device, Device.GetMenuSettings());
                panContent.Panel2.Controls.Add(menuPanel);
                menuPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((MenuSettingsPanel2)curCtrl).LoadMenuSettings(Device.GetMenuSettings());
        }
        else if (key == StringLookup.fix(778185179))
        {
            if (curCtrl != null)
                return;
            GpsPanel gpsPanel = new GpsPanel(Device.GetGpsSettings(), Device);
            panContent.Panel2.Controls.Add(gpsPanel);
            gpsPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778191317))
        {
            if (curCtrl != null)
                return;
            BluetoothPanel bluetoothPanel = new BluetoothPanel(Device.GetBluetoothSettings());
            panContent.Panel2.Controls.Add(bluetoothPanel);
            bluetoothPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778190265))
        {
            if (curCtrl != null)
                return;
            GpioPanel gpioPanel = new GpioPanel(Device.GetGpioSettings());
            panContent.Panel2.Controls.Add(gpioPanel);
            gpioPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778214950))
        {
            if (curCtrl != null)
                return;
            WorkAlonePanel workAlonePanel = new WorkAlonePanel(Device.GetWorkAlone());
            panContent.Panel2.Controls.Add(workAlonePanel);
            workAlonePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778190950))
        {
            // A reused panel stores the previous alarm before loading the new one, so edits made
            // to the previous alarm are not lost.
            DBT_AALARM analogAlarm = (DBT_AALARM)args.Node.Tag;
            if (curCtrl == null)
            {
                AnalogAlarmPanel alarmPanel = new AnalogAlarmPanel(analogAlarm);
                panContent.Panel2.Controls.Add(alarmPanel);
                alarmPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((AnalogAlarmPanel)curCtrl).StoreAlarm();
            ((AnalogAlarmPanel)curCtrl).LoadAlarm(analogAlarm);
        }
        else if (key == StringLookup.fix(778182157))
        {
            // The loop swaps the tag for the stored alarm with the node's id, so the panel edits the
            // stored entry.
            DBT_DALARM digitalAlarm = (DBT_DALARM)args.Node.Tag;
            for (int index = 0; index < Device.GetDigitalAlarms().Count; index++)
            {
                if (Device.GetDigitalAlarms()[index].ucDAlarmId == digitalAlarm.ucDAlarmId)
                {
                    digitalAlarm = Device.GetDigitalAlarms()[index];
                }
            }
            if (curCtrl == null)
            {
                DigitalAlarmPanel alarmPanel = new DigitalAlarmPanel(digitalAlarm);
                panContent.Panel2.Controls.Add(alarmPanel);
                alarmPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((DigitalAlarmPanel)curCtrl).LoadAlarm(digitalAlarm);
        }
        else if (key == StringLookup.fix(778239337))
        {
            if (curCtrl != null)
                return;
            ScanBasicPanel scanBasicPanel = new ScanBasicPanel(Device.GetScanBasic());
            panContent.Panel2.Controls.Add(scanBasicPanel);
            scanBasicPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778239448))
        {
            // The scan is looked up again by id in Device, so the panel edits the stored entry
            // rather than the node's Tag.
            ChannelScanManager scanManager = new ChannelScanManager();
            DBT_SCAN scan = (DBT_SCAN)args.Node.Tag;
            scan = scanManager.FindScanById(scan.ucScanId, Device);
            if (curCtrl == null)
            {
                ScanPanel scanPanel = new ScanPanel(scan);
                panContent.Panel2.Controls.Add(scanPanel);
                scanPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ScanPanel)curCtrl).LoadScan(scan);
            ((ScanPanel)curCtrl).LoadScanChannels(scan);
        }
        else if (key == StringLookup.fix(778224274))
        {
            if (curCtrl != null)
                return;
            RoamBasicPanel roamBasicPanel = new RoamBasicPanel(Device.GetRoamBasic());
            panContent.Panel2.Controls.Add(roamBasicPanel);
            roamBasicPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778223722))
        {
            // The roam is likewise fetched from Device by id.
            RoamHelper roamHelper = new RoamHelper();
            DBT_ROAM roam = (DBT_ROAM)args.Node.Tag;
            roam = roamHelper.FindById(roam.ucRoamId, Device);
            if (curCtrl == null)
            {
                RoamListPanel roamPanel = new RoamListPanel(roam);
                panContent.Panel2.Controls.Add(roamPanel);
                roamPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((RoamListPanel)curCtrl).LoadRoam(roam);
            ((RoamListPanel)curCtrl).LoadRoamChannels(roam);
        }
        else if (key == StringLookup.fix(778201856))
        {
            if (curCtrl != null)
                return;
            DmrSettingsPanel dmrPanel = new DmrSettingsPanel(this);
            dmrPanel.Name = StringLookup.fix(778201856);
            panContent.Panel2.Controls.Add(dmrPanel);
            dmrPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778182592))
        {
            if (curCtrl != null)
                return;
            EncryptSwitchPanel encryptPanel = new EncryptSwitchPanel(Device.GetDmrEncryptKey(), Device.GetChannels());
            panContent.Panel2.Controls.Add(encryptPanel);
            encryptPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778180696))
        {
            // On first creation the key list is chosen from the node name: one lookup text selects
            // the entries list, another the alternates, anything else the extras. A reused panel
            // takes the list from the node's Tag instead, as set by AddEncryptKeyListNodes.
            if (curCtrl == null)
            {
                IList<DBT_DMR_ENCRYPT_KEY_T> keys;
                int presetIndex = args.Node.Name.IndexOf(StringLookup.fix(778261009));
                if (presetIndex != -1)
                {
                    keys = Device.GetDmrEncryptKeyEntries();
                }
                else
                {
                    int alternateIndex = args.Node.Name.IndexOf(StringLookup.fix(778261007));
                    if (alternateIndex != -1)
                    {
                        keys = Device.GetDmrEncryptKeyAlternates();
                    }
                    else
                    {
                        keys = Device.GetDmrEncryptKeyExtras();
                    }
                }
                DmrKeyListPanel keyListPanel = new DmrKeyListPanel(Device, Device.GetDmrEncryptKey(), keys);
                panContent.Panel2.Controls.Add(keyListPanel);
                keyListPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((DmrKeyListPanel)curCtrl).LoadKeys(Device.GetDmrEncryptKey(), (IList<DBT_DMR_ENCRYPT_KEY_T>)args.Node.Tag);
        }
        else if (key == StringLookup.fix(778200586))
        {
            if (curCtrl == null)
            {
                DmrContactPanel contactPanel = new DmrContactPanel(Device.GetRadioModel().HightVer, Device.GetRadioModel().ContactVer);
                panContent.Panel2.Controls.Add(contactPanel);
                contactPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((DmrContactPanel)curCtrl).LoadContacts();
        }
        else if (key == StringLookup.fix(778199181))
        {
            // DCG nodes carry the id byte; the panel loads the DCG by that id.
            byte dcgId = (byte)args.Node.Tag;
            if (curCtrl == null)
            {
                DcgPanel dcgPanel = new DcgPanel();
                panContent.Panel2.Controls.Add(dcgPanel);
                dcgPanel.Dock = DockStyle.Fill;
                dcgPanel.LoadDcg(Device, dcgId);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((DcgPanel)curCtrl).LoadDcg(Device, dcgId);
        }
        else if (key == StringLookup.fix(778199415))
        {
            // The panel works on the list entry held in the node's Tag.
            DBT_RX_GROUP_LIST rxGroup = (DBT_RX_GROUP_LIST)args.Node.Tag;
            if (curCtrl == null)
            {
                RxGroupListPanel rxGroupPanel = new RxGroupListPanel(rxGroup, MAX_ARC4_KEY);
                panContent.Panel2.Controls.Add(rxGroupPanel);
                rxGroupPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((RxGroupListPanel)curCtrl).LoadContacts(rxGroup, (ListItem)null, 0, false);
            ((RxGroupListPanel)curCtrl).LoadGroup(rxGroup);
        }
        else if (key == StringLookup.fix(778225618))
        {
            if (curCtrl != null)
                return;
            PresetSmsPanel messagePanel = new PresetSmsPanel();
            panContent.Panel2.Controls.Add(messagePanel);
            messagePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778225369))
        {
            if (curCtrl != null)
                return;
            PhoneContactPanel phonePanel = new PhoneContactPanel();
            panContent.Panel2.Controls.Add(phonePanel);
            phonePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778224970))
        {
            // A reused panel stores its settings before reloading them from Device.
            if (curCtrl == null)
            {
                PatrolSystemPanel patrolPanel = new PatrolSystemPanel(Device.GetPatrolSystem());
                panContent.Panel2.Controls.Add(patrolPanel);
                patrolPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((PatrolSystemPanel)curCtrl).StoreSettings();
            ((PatrolSystemPanel)curCtrl).LoadSettings(Device.GetPatrolSystem());
        }
        else if (key == StringLookup.fix(778214893))
        {
            if (curCtrl == null)
            {
                VirtualClusterPanel clusterPanel = new VirtualClusterPanel(Device);
                panContent.Panel2.Controls.Add(clusterPanel);
                clusterPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((VirtualClusterPanel)curCtrl).LoadCluster(Device.GetVirtualCluster());
        }
        else if (key == StringLookup.fix(778185080))
        {
            // The zone grid reports a chosen zone through OnZoneSelected, which selects the
            // matching child node.
            if (curCtrl == null)
            {
                ZoneGridControl zoneGrid = new ZoneGridControl();
                zoneGrid.AddZoneSelected(new EventHandler<ZoneNodeEventArgs>(this.OnZoneSelected));
                panContent.Panel2.Controls.Add(zoneGrid);
                zoneGrid.Dock = DockStyle.Fill;
                zoneGrid.BindZones(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ZoneGridControl)curCtrl).BindZones(args.Node, Device);
        }
        else if (key == StringLookup.fix(778215196))
        {
            // The zone is fetched from Device by the id in the node's Tag, so the panel sees the
            // stored zone.
            DBT_ZONE zone = zoneBuilder.FindZone(((DBT_ZONE)args.Node.Tag).ucZoneId, Device);
            if (curCtrl == null)
            {
                ZoneChannelsPanel zonePanel = new ZoneChannelsPanel();
                zonePanel.AddListener(new EventHandler<ZoneChannelChosenEventArgs>(this.OnChannelSelected));
                panContent.Panel2.Controls.Add(zonePanel);
                zonePanel.Dock = DockStyle.Fill;
                zonePanel.LoadZone(args.Node, zone, Device.GetRadioModel().HightVer);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ZoneChannelsPanel)curCtrl).LoadZone(args.Node, zone, Device.GetRadioModel().HightVer);
        }
        else if (key == StringLookup.fix(778193514))
        {
            // The channel panels report changes through OnChannelChanged, which renames the node
            // when the channel type changes.
            if (curCtrl == null)
            {
                AnalogChannelPanel channelPanel = new AnalogChannelPanel(Device);
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778193514);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((AnalogChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778202286))
        {
            if (curCtrl == null)
            {
                DigitalChannelPanel channelPanel = new DigitalChannelPanel(Device);
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778202286);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((DigitalChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778203844))
        {
            if (curCtrl == null)
            {
                MixedChannelPanel channelPanel = new MixedChannelPanel(Device);
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778203844);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((MixedChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778239717))
        {
            // Site changes come back through OnSiteInfoChanged.
            if (curCtrl == null)
            {
                SitePanel sitePanel = new SitePanel();
                sitePanel.AddListener(new EventHandler<SiteInfoEventArgs>(this.OnSiteInfoChanged));
                panContent.Panel2.Controls.Add(sitePanel);
                sitePanel.Dock = DockStyle.Fill;
                sitePanel.Name = StringLookup.fix(778239717);
                sitePanel.LoadSite(Device, Convert.ToByte(args.Node.Tag));
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((SitePanel)curCtrl).LoadSite(Device, Convert.ToByte(args.Node.Tag));
        }
        else if (key == StringLookup.fix(778215694))
        {
            if (curCtrl == null)
            {
                ClusterGeneralSettingsPanel featurePanel = new ClusterGeneralSettingsPanel();
                panContent.Panel2.Controls.Add(featurePanel);
                featurePanel.Dock = DockStyle.Fill;
                featurePanel.LoadSettings(Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterGeneralSettingsPanel)curCtrl).LoadSettings(Device);
        }
        else if (key == StringLookup.fix(778216406))
        {
            if (curCtrl != null)
                return;
            ClusterUiPromptPanel promptPanel = new ClusterUiPromptPanel(Device.GetUiPrompts(), Device.GetRadioModel());
            panContent.Panel2.Controls.Add(promptPanel);
            promptPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778216375))
        {
            if (curCtrl == null)
            {
                ClusterWorkAlonePanel workAlonePanel = new ClusterWorkAlonePanel(Device.GetWorkAlone());
                panContent.Panel2.Controls.Add(workAlonePanel);
                workAlonePanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterWorkAlonePanel)curCtrl).LoadWorkAlone(Device.GetWorkAlone());
        }
        else if (key == StringLookup.fix(778216385))
        {
            if (curCtrl == null)
            {
                ClusterUpendPanel upendPanel = new ClusterUpendPanel(Device.GetUpend());
                panContent.Panel2.Controls.Add(upendPanel);
                upendPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterUpendPanel)curCtrl).LoadUpend(Device.GetUpend());
        }
        else if (key == StringLookup.fix(778215618))
        {
            if (curCtrl == null)
            {
                ClusterGpioPanel gpioPanel = new ClusterGpioPanel(Device.GetGpioSettings());
                panContent.Panel2.Controls.Add(gpioPanel);
                gpioPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterGpioPanel)curCtrl).LoadGpio(Device.GetGpioSettings());
        }
        else if (key == StringLookup.fix(778215564))
        {
            if (curCtrl == null)
            {
                GpsSettingsControl gpsPanel = new GpsSettingsControl(Device.GetGpsSettings(), Device.GetRadioModel(), Device.GetProductInfo());
                panContent.Panel2.Controls.Add(gpsPanel);
                gpsPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((GpsSettingsControl)curCtrl).LoadGpsData(Device.GetGpsSettings());
        }
        else if (key == StringLookup.fix(778215640))
        {
            if (curCtrl == null)
            {
                ClusterBluetoothPanel bluetoothPanel = new ClusterBluetoothPanel(Device.GetBluetoothSettings());
                panContent.Panel2.Controls.Add(bluetoothPanel);
                bluetoothPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterBluetoothPanel)curCtrl).LoadBluetooth(Device.GetBluetoothSettings());
        }
        else if (key == StringLookup.fix(778217209))
        {
            if (curCtrl == null)
            {
                SecondaryGeneralSettingsPanel basicPanel = new SecondaryGeneralSettingsPanel(this);
                panContent.Panel2.Controls.Add(basicPanel);
                basicPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((SecondaryGeneralSettingsPanel)curCtrl).LoadSettings();
        }
        else if (key == StringLookup.fix(778217221))
        {
            if (curCtrl != null)
                return;
            ClusterVoicePanel voicePanel = new ClusterVoicePanel(Device.GetCsVoice(), Device.GetRadioModel());
            panContent.Panel2.Controls.Add(voicePanel);
            voicePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778217993))
        {
            if (curCtrl != null)
                return;
            ClusterButtonPanel buttonPanel = new ClusterButtonPanel();
            panContent.Panel2.Controls.Add(buttonPanel);
            buttonPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778217323))
        {
            if (curCtrl == null)
            {
                OneTouchDialControl oneTouchPanel = new OneTouchDialControl(Device);
                oneTouchPanel.Name = StringLookup.fix(778217323);
                panContent.Panel2.Controls.Add(oneTouchPanel);
                oneTouchPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((OneTouchDialControl)curCtrl).LoadSettings(Device);
        }
        else if (key == StringLookup.fix(778217367))
        {
            if (curCtrl == null)
            {
                MenuSettingsPanel menuPanel = new MenuSettingsPanel(Device, Device.GetMenuSettings(), Device.GetRadioModel());
                panContent.Panel2.Controls.Add(menuPanel);
                menuPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((MenuSettingsPanel)curCtrl).LoadMenu(Device.GetMenuSettings());
        }
        else if (key == StringLookup.fix(778217245))
        {
            if (curCtrl != null)
                return;
            ClusterScanBasicPanel scanBasicPanel = new ClusterScanBasicPanel(Device.GetScanBasic());
            panContent.Panel2.Controls.Add(scanBasicPanel);
            scanBasicPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778216572))
        {
            if (curCtrl != null)
                return;
            ClusterDmrBasicPanel contactBasicPanel = new ClusterDmrBasicPanel(this);
            panContent.Panel2.Controls.Add(contactBasicPanel);
            contactBasicPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778216748))
        {
            // The panel is created once and then reloaded with the encrypt key on each selection.
            if (curCtrl == null)
            {
                ClusterDmrEncryptSwitchPanel encryptPanel = new ClusterDmrEncryptSwitchPanel();
                panContent.Panel2.Controls.Add(encryptPanel);
                encryptPanel.Dock = DockStyle.Fill;
                encryptPanel.LoadEncryptKey(Device.GetDmrEncryptKey());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterDmrEncryptSwitchPanel)curCtrl).LoadEncryptKey(Device.GetDmrEncryptKey());
        }
        else if (key == StringLookup.fix(778216772))
        {
            if (curCtrl == null)
            {
                EncryptKeyPanel keyPanel = new EncryptKeyPanel();
                keyPanel.Name = StringLookup.fix(778216772);
                panContent.Panel2.Controls.Add(keyPanel);
                keyPanel.Dock = DockStyle.Fill;
                keyPanel.SetData(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyEntries());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((EncryptKeyPanel)curCtrl).SetData(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyEntries());
        }
        else if (key == StringLookup.fix(778216823))
        {
            if (curCtrl == null)
            {
                EncryptKeyEditor keyEditor = new EncryptKeyEditor();
                keyEditor.Name = StringLookup.fix(778216823);
                panContent.Panel2.Controls.Add(keyEditor);
                keyEditor.Dock = DockStyle.Fill;
                keyEditor.LoadData(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyAlternates());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((EncryptKeyEditor)curCtrl).LoadData(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyAlternates());
        }
        else if (key == StringLookup.fix(778216796))
        {
            if (curCtrl == null)
            {
                EncryptKeyPanel2 keyPanel = new EncryptKeyPanel2();
                panContent.Panel2.Controls.Add(keyPanel);
                keyPanel.Dock = DockStyle.Fill;
                keyPanel.BindKeys(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyExtras());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((EncryptKeyPanel2)curCtrl).BindKeys(Device.GetDmrEncryptKey(), Device.GetDmrEncryptKeyExtras());
        }
        else if (key == StringLookup.fix(778216458))
        {
            if (curCtrl == null)
            {
                ClusterDmrContactPanel contactListPanel = new ClusterDmrContactPanel();
                panContent.Panel2.Controls.Add(contactListPanel);
                contactListPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterDmrContactPanel)curCtrl).LoadContacts();
        }
        else if (key == StringLookup.fix(778217311))
        {
            if (curCtrl != null)
                return;
            PresetSmsControl smsPanel = new PresetSmsControl();
            panContent.Panel2.Controls.Add(smsPanel);
            smsPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778216849))
        {
            // The node's Tag is handed to the panel as is, without a lookup in Device.
            DBT_DALARM digitalAlarm = (DBT_DALARM)args.Node.Tag;
            if (curCtrl == null)
            {
                ClusterDigitalAlarmPanel alarmPanel = new ClusterDigitalAlarmPanel(digitalAlarm);
                panContent.Panel2.Controls.Add(alarmPanel);
                alarmPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterDigitalAlarmPanel)curCtrl).LoadAlarm(digitalAlarm);
        }
        else if (key == StringLookup.fix(778218076))
        {
            DBT_AALARM analogAlarm = (DBT_AALARM)args.Node.Tag;
            if (curCtrl == null)
            {
                ClusterAnalogAlarmPanel alarmPanel = new ClusterAnalogAlarmPanel(analogAlarm);
                panContent.Panel2.Controls.Add(alarmPanel);
                alarmPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterAnalogAlarmPanel)curCtrl).LoadAlarm(analogAlarm);
        }
        else if (key == StringLookup.fix(778216927))
        {
            DBT_RX_GROUP_LIST rxGroup = (DBT_RX_GROUP_LIST)args.Node.Tag;
            if (curCtrl == null)
            {
                ClusterRxGroupListPanel rxGroupPanel = new ClusterRxGroupListPanel(rxGroup);
                panContent.Panel2.Controls.Add(rxGroupPanel);
                rxGroupPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterRxGroupListPanel)curCtrl).LoadContacts(rxGroup, (ListItem)null, 0, false);
            ((ClusterRxGroupListPanel)curCtrl).LoadGroup(rxGroup);
        }
        else if (key == StringLookup.fix(778217256))
        {
            DBT_SCAN scan = (DBT_SCAN)args.Node.Tag;
            if (curCtrl == null)
            {
                ClusterScanPanel scanPanel = new ClusterScanPanel(scan);
                panContent.Panel2.Controls.Add(scanPanel);
                scanPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterScanPanel)curCtrl).LoadScan(scan);
            ((ClusterScanPanel)curCtrl).LoadScanChannels(scan);
        }
        else if (key == StringLookup.fix(778217192))
        {
            if (curCtrl == null)
            {
                ZoneGridControl zoneListPanel = new ZoneGridControl();
                zoneListPanel.AddZoneSelected(new EventHandler<ZoneNodeEventArgs>(this.OnZoneSelected));
                panContent.Panel2.Controls.Add(zoneListPanel);
                zoneListPanel.Dock = DockStyle.Fill;
                // The grid names itself after the channel tree's zone root, so it is renamed to
                // this root's key for FindPanelForNode.
                zoneListPanel.Name = StringLookup.fix(778217192);
                zoneListPanel.BindZones(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ZoneGridControl)curCtrl).BindZones(args.Node, Device);
        }
        else if (key == StringLookup.fix(778215659))
        {
            // As for the channel tree, the zone is fetched from Device by id.
            DBT_ZONE zone = zoneBuilder.FindZone(((DBT_ZONE)args.Node.Tag).ucZoneId, Device);
            if (curCtrl == null)
            {
                ClusterZoneChannelsPanel zonePanel = new ClusterZoneChannelsPanel();
                zonePanel.AddListener(new EventHandler<ZoneChannelChosenEventArgs>(this.OnChannelSelected));
                panContent.Panel2.Controls.Add(zonePanel);
                zonePanel.Dock = DockStyle.Fill;
                zonePanel.LoadZone(args.Node, zone);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterZoneChannelsPanel)curCtrl).LoadZone(args.Node, zone);
        }
        else if (key == StringLookup.fix(778218354))
        {
            if (curCtrl == null)
            {
                ClusterDigitalChannelPanel channelPanel = new ClusterDigitalChannelPanel();
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778218354);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterDigitalChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778218125))
        {
            if (curCtrl == null)
            {
                ClusterAnalogChannelPanel channelPanel = new ClusterAnalogChannelPanel(Device.GetRadioModel());
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778218125);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterAnalogChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778218413))
        {
            if (curCtrl == null)
            {
                ClusterMixedChannelPanel channelPanel = new ClusterMixedChannelPanel(Device.GetRadioModel());
                channelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(this.OnChannelChanged));
                panContent.Panel2.Controls.Add(channelPanel);
                channelPanel.Dock = DockStyle.Fill;
                channelPanel.Name = StringLookup.fix(778218413);
                channelPanel.LoadChannel(args.Node, Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterMixedChannelPanel)curCtrl).LoadChannel(args.Node, Device);
        }
        else if (key == StringLookup.fix(778218176))
        {
            if (curCtrl != null)
                return;
            ClusterSecondaryVoicePanel voicePanel = new ClusterSecondaryVoicePanel(Device.GetCsVoiceSecondary(), Device.GetRadioModel());
            panContent.Panel2.Controls.Add(voicePanel);
            voicePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778209342))
        {
            if (curCtrl != null)
                return;
            KeyButtonSettingsControl keyButtonPanel = new KeyButtonSettingsControl();
            panContent.Panel2.Controls.Add(keyButtonPanel);
            keyButtonPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778223518))
        {
            if (curCtrl == null)
            {
                OneTouchSettingsPanel oneTouchPanel = new OneTouchSettingsPanel(Device);
                oneTouchPanel.Name = StringLookup.fix(778223518);
                panContent.Panel2.Controls.Add(oneTouchPanel);
                oneTouchPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((OneTouchSettingsPanel)curCtrl).BindDevice(Device);
        }
        else if (key == StringLookup.fix(778223285))
        {
            if (curCtrl == null)
            {
                ClusterMenuPanel menuPanel = new ClusterMenuPanel(Device.GetCsMenu(), Device);
                panContent.Panel2.Controls.Add(menuPanel);
                menuPanel.Dock = DockStyle.Fill;
                menuPanel.LoadMenu(Device.GetCsMenu(), Device.GetRadioModel().ModelCode);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterMenuPanel)curCtrl).LoadMenu(Device.GetCsMenu(), Device.GetRadioModel().ModelCode);
        }
        else if (key == StringLookup.fix(778219404))
        {
            if (curCtrl != null)
                return;
            ClusterNetPanel netPanel = new ClusterNetPanel(Device.GetCsNet());
            panContent.Panel2.Controls.Add(netPanel);
            netPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778207386))
        {
            if (curCtrl != null)
                return;
            SecondClusterNetPanel netPanel = new SecondClusterNetPanel(Device.GetCsNet());
            panContent.Panel2.Controls.Add(netPanel);
            netPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778219712))
        {
            if (curCtrl == null)
            {
                ScanSettingsControl scanPanel = new ScanSettingsControl(Device.GetCsScan());
                scanPanel.Name = StringLookup.fix(778219712);
                panContent.Panel2.Controls.Add(scanPanel);
                scanPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ScanSettingsControl)curCtrl).BindLists();
            ((ScanSettingsControl)curCtrl).LoadScan(Device.GetCsScan());
        }
        else if (key == StringLookup.fix(778208426))
        {
            if (curCtrl == null)
            {
                ClusterFixedChannelPanel fixedChannelPanel = new ClusterFixedChannelPanel();
                panContent.Panel2.Controls.Add(fixedChannelPanel);
                fixedChannelPanel.Dock = DockStyle.Fill;
                fixedChannelPanel.LoadChannels(Device);
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterFixedChannelPanel)curCtrl).LoadChannels(Device);
        }
        else if (key == StringLookup.fix(778208292))
        {
            if (curCtrl == null)
            {
                ClusterFlexChannelPanel flexChannelPanel = new ClusterFlexChannelPanel(Device.GetCsFlexChannelLists());
                panContent.Panel2.Controls.Add(flexChannelPanel);
                flexChannelPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterFlexChannelPanel)curCtrl).LoadChannels(Device.GetCsFlexChannelLists());
        }
        else if (key == StringLookup.fix(778210307))
        {
            if (curCtrl == null)
            {
                CallSettingsPanel callPanel = new CallSettingsPanel();
                panContent.Panel2.Controls.Add(callPanel);
                callPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((CallSettingsPanel)curCtrl).LoadSettings();
        }
        else if (key == StringLookup.fix(778211510))
        {
            if (curCtrl != null)
                return;
            CallServiceSettingsControl callServicePanel = new CallServiceSettingsControl();
            // Changes of the authentication type arrive in OnAuthTypeChanged, which adjusts the CS
            // encrypt key.
            callServicePanel.AddAuthTypeChangedHandler(new EventHandler<AuthTypeChangedEventArgs>(this.OnAuthTypeChanged));
            panContent.Panel2.Controls.Add(callServicePanel);
            callServicePanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778209878))
        {
            if (curCtrl == null)
            {
                ClusterEncryptSwitchPanel encryptPanel = new ClusterEncryptSwitchPanel();
                panContent.Panel2.Controls.Add(encryptPanel);
                encryptPanel.Dock = DockStyle.Fill;
                encryptPanel.LoadEncryptKey(Device.GetCsDmrEncryptKey());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterEncryptSwitchPanel)curCtrl).LoadEncryptKey(Device.GetCsDmrEncryptKey());
        }
        else if (key == StringLookup.fix(778209902))
        {
            if (curCtrl == null)
            {
                ClusterBasicKeyPanel keyPanel = new ClusterBasicKeyPanel();
                panContent.Panel2.Controls.Add(keyPanel);
                keyPanel.Dock = DockStyle.Fill;
                keyPanel.LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrEncryptKeyEntries());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterBasicKeyPanel)curCtrl).LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrEncryptKeyEntries());
        }
        else if (key == StringLookup.fix(778210045))
        {
            if (curCtrl == null)
            {
                ClusterArc4KeyPanel keyPanel = new ClusterArc4KeyPanel();
                panContent.Panel2.Controls.Add(keyPanel);
                keyPanel.Dock = DockStyle.Fill;
                keyPanel.LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrArc4Keys());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterArc4KeyPanel)curCtrl).LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrArc4Keys());
        }
        else if (key == StringLookup.fix(778209926))
        {
            if (curCtrl == null)
            {
                ClusterAesKeyPanel keyPanel = new ClusterAesKeyPanel();
                panContent.Panel2.Controls.Add(keyPanel);
                keyPanel.Dock = DockStyle.Fill;
                keyPanel.LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrAesKeys());
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterAesKeyPanel)curCtrl).LoadKeys(Device.GetCsDmrEncryptKey(), Device.GetCsDmrAesKeys());
        }
        else if (key == StringLookup.fix(778219605))
        {
            if (curCtrl == null)
            {
                ClusterIndividualContactPanel contactPanel = new ClusterIndividualContactPanel();
                panContent.Panel2.Controls.Add(contactPanel);
                contactPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterIndividualContactPanel)curCtrl).LoadContacts();
        }
        else if (key == StringLookup.fix(778208545))
        {
            if (curCtrl == null)
            {
                ContactListControl contactList = new ContactListControl();
                panContent.Panel2.Controls.Add(contactList);
                contactList.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ContactListControl)curCtrl).RefreshGrid();
        }
        else if (key == StringLookup.fix(778208785))
        {
            if (curCtrl == null)
            {
                GroupListEditor groupEditor = new GroupListEditor(Device.GetCsGroupList());
                groupEditor.Name = StringLookup.fix(778208785);
                panContent.Panel2.Controls.Add(groupEditor);
                groupEditor.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((GroupListEditor)curCtrl).SetGroupList(Device.GetCsGroupList());
            ((GroupListEditor)curCtrl).RefreshListBoxes(Device.GetCsGroupList(), (ListItem)null, 0, false);
        }
        else if (key == StringLookup.fix(778219566))
        {
            if (curCtrl != null)
                return;
            SmsGridControl smsGrid = new SmsGridControl();
            smsGrid.Name = StringLookup.fix(778219566);
            panContent.Panel2.Controls.Add(smsGrid);
            smsGrid.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778220211))
        {
            if (curCtrl != null)
                return;
            ClusterStatusPanel statusPanel = new ClusterStatusPanel(Device.GetCsStatuses());
            panContent.Panel2.Controls.Add(statusPanel);
            statusPanel.Dock = DockStyle.Fill;
            ShowPanelFor(args.Node.Name);
        }
        else if (key == StringLookup.fix(778209661))
        {
            // The panel is bound to the CS alarm settings and reloaded from them on each
            // selection.
            if (curCtrl == null)
            {
                ClusterAlarmPanel alarmPanel = new ClusterAlarmPanel(Device.GetCsAlarms());
                panContent.Panel2.Controls.Add(alarmPanel);
                alarmPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterAlarmPanel)curCtrl).LoadAlarm(Device.GetCsAlarms());
        }
        else if (key == StringLookup.fix(778208888))
        {
            // The group comes from the node's Tag.
            CS_DBT_GROUP group = (CS_DBT_GROUP)args.Node.Tag;
            if (curCtrl == null)
            {
                ClusterGroupPanel groupPanel = new ClusterGroupPanel(group);
                panContent.Panel2.Controls.Add(groupPanel);
                groupPanel.Dock = DockStyle.Fill;
                ShowPanelFor(args.Node.Name);
                return;
            }
            ((ClusterGroupPanel)curCtrl).LoadGroup(group);
            ((ClusterGroupPanel)curCtrl).FillLists((ListItem)null, 0, false);
        }
    }

    /// <summary>
    /// After a site changes, channels on that site whose Rx and Tx frequencies no longer match a
    /// pair in the site's frequency list get site 255, written back into Device's list by index.
    /// </summary>
    private void OnSiteInfoChanged(object sender, SiteInfoEventArgs args)
    {
        DBT_SITE_INFO site = args.GetSiteInfo();
        int count = Device.GetChannels().Count;
        for (int i = 0; i < count; i++)
        {
            DBT_CHANNEL channel = Device.GetChannels()[i];
            if (channel.tDigital.ueSite == site.ID)
            {
                bool matched = false;
                foreach (DBT_SITE_FREQ freq in site.lstSiteFreq)
                {
                    if (channel.ulRxFre == freq.RxFre && channel.ulTxFre == freq.TxFre)
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    channel.tDigital.ueSite = 255;
                    Device.GetChannels()[i] = channel;
                }
            }
        }
    }

    /// <summary>
    /// Finishes a rename. A null label means the edit produced no label and only turns LabelEdit
    /// off; an empty label cancels and reopens editing. Longer labels are cut to 16 characters, so
    /// a 20-character entry keeps its first 16.
    /// </summary>
    private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        if (e.Label == null)
        {
            tvwMenu.LabelEdit = false;
            return;
        }
        if (e.Label.Length <= 0)
        {
            e.CancelEdit = true;
            e.Node.BeginEdit();
            return;
        }
        string label = e.Label;
        if (label.Length > 16)
        {
            label = label.Substring(0, 16);
            // If the cut label equals the current text nothing changes, so the edit is cancelled.
            if (label == e.Node.Text)
            {
                e.CancelEdit = true;
                return;
            }
        }
        string key = GetNodeKey(e.Node.Name);
        if (key == StringLookup.fix(778239717))
        {
            // Site nodes carry the usId as Tag; matching sites get the new name.
            foreach (DBT_SITE_INFO site in Device.SiteInfos)
            {
                if (site.usId == (ushort)e.Node.Tag)
                {
                    site.strName = label;
                }
            }
            e.Node.Text = label;
        }
        else if (key == StringLookup.fix(778199181))
        {
            // The DCG is found by the id in the node's Tag; a name another DCG already has is
            // refused with an alert, otherwise it is encoded into 34 bytes and written back by
            // index.
            DcgHelper helper = new DcgHelper();
            byte dcgId = (byte)e.Node.Tag;
            int dcgIndex = 0;
            DBT_DCG dcg = default(DBT_DCG);
            for (int i = 0; i < Device.GetDcgs().Count; i++)
            {
                dcg = Device.GetDcgs()[i];
                if (dcg.ucDcgId == dcgId)
                {
                    dcgIndex = i;
                    break;
                }
            }
            if (helper.IsNameTaken(label, dcg.ucDcgId, Device))
            {
                RadioProgrammer.ShowAlert(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264465)]);
                e.CancelEdit = true;
                return;
            }
            dcg.strName = modelCatalog.EncodeUnicodeBytes(label, 34);
            Device.GetDcgs()[dcgIndex] = dcg;
            e.Node.Text = label;
        }
        else if (key == StringLookup.fix(778264149) || key == StringLookup.fix(778193514) || key == StringLookup.fix(778202286) || key == StringLookup.fix(778203844))
        {
            // The channel is located by id in Device's list and in the parent zone's list; if
            // either lookup fails a warning shows the id and nothing is stored.
            DBT_CHANNEL nodeChannel = (DBT_CHANNEL)e.Node.Tag;
            DBT_ZONE zone = (DBT_ZONE)e.Node.Parent.Tag;
            int channelIndex = -1;
            for (int i = 0; i < Device.GetChannels().Count; i++)
            {
                if (Device.GetChannels()[i].usChId == nodeChannel.usChId)
                {
                    channelIndex = i;
                }
            }
            if (channelIndex == -1)
            {
                RadioProgrammer.ShowWarning(this, StringLookup.fix(778264532) + nodeChannel.usChId);
                return;
            }
            int zoneChannelIndex = -1;
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (zone.LstChannel[i].usChId == nodeChannel.usChId)
                {
                    zoneChannelIndex = i;
                }
            }
            if (zoneChannelIndex == -1)
            {
                RadioProgrammer.ShowWarning(this, StringLookup.fix(778264496) + zone.ucZoneId);
                return;
            }
            DBT_CHANNEL channel = Device.GetChannels()[channelIndex];
            // A name another channel uses cancels the edit; otherwise the new name goes to
            // Device's list, the node Tag, the zone's list and the parent's Tag.
            if (channelFactory.IsChannelNameTaken(label, channel.usChId, Device))
            {
                e.CancelEdit = true;
                return;
            }
            channel.strChName = label;
            Device.GetChannels()[channelIndex] = channel;
            e.Node.Tag = channel;
            e.Node.Text = label;
            zone.LstChannel[zoneChannelIndex] = channel;
            e.Node.Parent.Tag = zone;
        }
        else if (key == StringLookup.fix(778215196))
        {
            // The zone is located by id in Device's list; a missing zone gives a warning, and a
            // name another zone uses cancels the edit.
            DBT_ZONE nodeZone = (DBT_ZONE)e.Node.Tag;
            int zoneIndex = -1;
            for (int i = 0; i < Device.GetZones().Count; i++)
            {
                if (Device.GetZones()[i].ucZoneId == nodeZone.ucZoneId)
                {
                    zoneIndex = i;
                }
            }
            if (zoneIndex == -1)
            {
                RadioProgrammer.ShowWarning(this, StringLookup.fix(778264460) + nodeZone.ucZoneId);
                return;
            }
            DBT_ZONE zone = Device.GetZones()[zoneIndex];
            if (zoneBuilder.HasDuplicateZoneName(label, zone.ucZoneId, Device))
            {
                e.CancelEdit = true;
                return;
            }
            zone.strZoneName = label;
            Device.GetZones()[zoneIndex] = zone;
            e.Node.Tag = zone;
            e.Node.Text = label;
        }
        // CancelEdit stops the tree from applying the typed text itself, since the handled
        // branches have already set the node text to the possibly cut label.
        e.CancelEdit = true;
        tvwMenu.LabelEdit = false;
    }

    /// <summary>
    /// Authentication type 1 turns CS encryption off and clears its status flag; other values set
    /// the status flag only.
    /// </summary>
    private void OnAuthTypeChanged(object sender, AuthTypeChangedEventArgs args)
    {
        if (args.GetAuthType() == 1)
        {
            Device.GetCsDmrEncryptKey().ubEncryptEnable = 0;
            Device.GetCsDmrEncryptKey().ubStatus = false;
            return;
        }
        Device.GetCsDmrEncryptKey().ubStatus = true;
    }

    /// <summary>
    /// The panel may have changed the channel's type, so the node name is rebuilt with the new type
    /// prefix, for example from the digital to the analog prefix when the type goes from 0 to 1,
    /// and the next selection opens the matching panel.
    /// </summary>
    private void OnChannelChanged(object sender, ChannelChangedEventArgs args)
    {
        DBT_CHANNEL channel = args.GetChannel();
        TreeNode channelNode = args.GetNode();
        TreeNode zoneNode = channelNode.Parent;
        string prefix = string.Empty;
        if (channel.ucChType == 0)
        {
            prefix = StringLookup.fix(778202286);
        }
        else if (channel.ucChType == 1)
        {
            prefix = StringLookup.fix(778193514);
        }
        else if (channel.ucChType == 2)
        {
            prefix = StringLookup.fix(778203844);
        }
        channelNode.Name = prefix + StringLookup.fix(778198394) + channel.usChId;
        channelNode.Tag = channel;
        DBT_ZONE zone = (DBT_ZONE)zoneNode.Tag;
        // The zone's entry with the same id is replaced and the zone passed to
        // ZoneManager.UpdateZone.
        for (int i = 0; i < zone.LstChannel.Count; i++)
        {
            if (zone.LstChannel[i].usChId == channel.usChId)
            {
                zone.LstChannel[i] = channel;
            }
        }
        ZoneManager builder = new ZoneManager();
        builder.UpdateZone(zone, Device);
        zoneNode.Tag = zone;
        // Selecting the zone and then the channel forces AfterSelect, so the panel for the new key
        // loads.
        tvwMenu.SelectedNode = zoneNode;
        tvwMenu.SelectedNode = channelNode;
    }

    /// <summary>
    /// Builds the child name from the channel type and id, then searches below the given node; if
    /// no node carries that name, the selection stays as it is.
    /// </summary>
    private void OnChannelSelected(object sender, ZoneChannelChosenEventArgs args)
    {
        DBT_CHANNEL channel = args.GetChannel();
        TreeNode parentNode = args.GetNode();
        string name = StringLookup.fix(778260997) + channel.usChId.ToString();
        if (channel.ucChType == 1)
        {
            name = StringLookup.fix(778261480) + channel.usChId.ToString();
        }
        else if (channel.ucChType == 2)
        {
            name = StringLookup.fix(778261471) + channel.usChId.ToString();
        }
        TreeNode node = FindChildNode(parentNode, name);
        if (node != null)
        {
            tvwMenu.SelectedNode = node;
        }
    }

    /// <summary>
    /// Selects the zone node named with the zone's id under the given root; no match leaves the
    /// selection unchanged.
    /// </summary>
    private void OnZoneSelected(object sender, ZoneNodeEventArgs args)
    {
        DBT_ZONE zone = args.Zone();
        TreeNode parentNode = args.Node();
        string name = StringLookup.fix(778261090) + zone.ucZoneId;
        TreeNode node = FindChildNode(parentNode, name);
        if (node != null)
        {
            tvwMenu.SelectedNode = node;
        }
    }
    #endregion tree events

    #region helpers
    /// <summary>
    /// Shortens preset messages whose stored length exceeds 140, or 255 when the model is HightVer:
    /// the text is decoded, cut to that many characters and encoded again into 512 bytes.
    /// </summary>
    private void TrimPresetSms()
    {
        SmsDataHelper smsHelper = new SmsDataHelper();
        int maxLength = 140;
        if (Device.GetRadioModel().HightVer)
        {
            maxLength = 255;
        }
        for (int i = 0; i < Device.GetPresetSms().Count; i++)
        {
            DBT_PRESET_SMS sms = Device.GetPresetSms()[i];
            if (sms.usContentLen > maxLength)
            {
                string content = smsHelper.DecodeText(sms.strContent).Substring(0, maxLength);
                sms.strContent = smsHelper.EncodeText(content, 512);
            }
            Device.GetPresetSms()[i] = sms;
        }
    }

    /// <summary>
    /// A channel counts as preset when one of the four preset slots holds its id and that slot's
    /// zone is not 255. Cluster models read the secondary general settings, others the general
    /// settings.
    /// </summary>
    private bool IsPresetChannel(ushort channelId)
    {
        bool result = false;
        if (Device.GetRadioModel().HasCluster)
        {
            if (Device.GetSecondaryGeneralSettings().ucPresetZone1 != 255 && Device.GetSecondaryGeneralSettings().ucPresetChannel1 == channelId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone2 != 255 && Device.GetSecondaryGeneralSettings().ucPresetChannel2 == channelId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone3 != 255 && Device.GetSecondaryGeneralSettings().ucPresetChannel3 == channelId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone4 != 255 && Device.GetSecondaryGeneralSettings().ucPresetChannel4 == channelId)
            {
                result = true;
            }
        }
        else if (Device.GetGeneralSettings().ucPresetZone1 != 255 && Device.GetGeneralSettings().ucPresetChannel1 == channelId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone2 != 255 && Device.GetGeneralSettings().ucPresetChannel2 == channelId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone3 != 255 && Device.GetGeneralSettings().ucPresetChannel3 == channelId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone4 != 255 && Device.GetGeneralSettings().ucPresetChannel4 == channelId)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// A zone counts as preset when any of the four preset zone slots holds its id; here no slot
    /// value is skipped.
    /// </summary>
    private bool IsPresetZone(byte zoneId)
    {
        bool result = false;
        if (Device.GetRadioModel().HasCluster)
        {
            if (Device.GetSecondaryGeneralSettings().ucPresetZone1 == zoneId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone2 == zoneId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone3 == zoneId)
            {
                result = true;
            }
            else if (Device.GetSecondaryGeneralSettings().ucPresetZone4 == zoneId)
            {
                result = true;
            }
        }
        else if (Device.GetGeneralSettings().ucPresetZone1 == zoneId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone2 == zoneId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone3 == zoneId)
        {
            result = true;
        }
        else if (Device.GetGeneralSettings().ucPresetZone4 == zoneId)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Looks for a reusable panel: the shared banner when the node is a section, otherwise a
    /// control whose Name equals the node's key. The first match in Panel2's control order wins.
    /// </summary>
    public Control FindPanelForNode(TreeNode node)
    {
        Control result = null;
        string key = GetNodeKey(node.Name);
        foreach (Control control in panContent.Panel2.Controls)
        {
            if (control.Name == StringLookup.fix(778264536) && IsSectionNode(node.Name))
            {
                result = control;
                break;
            }
            if (key == control.Name)
            {
                result = control;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// A null name is no section; a name equal to string.Empty, the default Name of a TreeNode,
    /// counts as one; otherwise the name must match one of SectionKeyIds.
    /// </summary>
    private bool IsSectionNode(string name)
    {
        if (name == null)
        {
            return false;
        }
        if (name == string.Empty)
        {
            return true;
        }
        foreach (int id in SectionKeyIds)
        {
            if (name == StringLookup.fix(id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Hides Panel2 controls that do not belong to the given node. For a section, every control
    /// except the banner is hidden. Otherwise a control stays visible when its Name equals the key,
    /// or when the key contains the separator and includes the control's Name.
    /// </summary>
    public void ShowPanelFor(string name)
    {
        string key = GetNodeKey(name);
        foreach (Control control in panContent.Panel2.Controls)
        {
            if (IsSectionNode(name))
            {
                if (control.Name != StringLookup.fix(778264536))
                {
                    control.Hide();
                }
                continue;
            }
            if (key.IndexOf(StringLookup.fix(778198394), StringComparison.Ordinal) < 0 || key.IndexOf(control.Name, StringComparison.Ordinal) < 0)
            {
                if (key != control.Name)
                {
                    control.Hide();
                }
            }
        }
    }

    /// <summary>
    /// Refreshes a node after a panel has edited its entry: the node is found by its full name, an
    /// empty text keeps the label, and the Tag is replaced with data cast to the type for the key,
    /// which throws InvalidCastException when data is of another type.
    /// </summary>
    public void UpdateNode(string text, string name, object data)
    {
        TreeNode node = FindNode(name);
        if (node == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(text))
        {
            node.Text = text;
        }
        string key = GetNodeKey(name);
        if (key == StringLookup.fix(778190950))
        {
            node.Tag = (DBT_AALARM)data;
        }
        else if (key == StringLookup.fix(778182157))
        {
            node.Tag = (DBT_DALARM)data;
        }
        else if (key == StringLookup.fix(778239448))
        {
            node.Tag = (DBT_SCAN)data;
        }
        else if (key == StringLookup.fix(778223722))
        {
            node.Tag = (DBT_ROAM)data;
        }
        else if (key == StringLookup.fix(778199415))
        {
            node.Tag = (DBT_RX_GROUP_LIST)data;
        }
        else if (key == string.Empty)
        {
            node.Tag = (DBT_DCG)data;
        }
        else if (key == StringLookup.fix(778215196))
        {
            node.Tag = (DBT_ZONE)data;
        }
        else if (key == StringLookup.fix(778264149) || key == StringLookup.fix(778193514) || key == StringLookup.fix(778202286) || key == StringLookup.fix(778203844))
        {
            node.Tag = (DBT_CHANNEL)data;
        }
    }

    /// <summary>
    /// Assumes the tree has a root, which holds after a successful build.
    /// </summary>
    public void SetRootText(string text)
    {
        tvwMenu.Nodes[0].Text = text;
    }

    /// <summary>
    /// Depth-first, pre-order search from the roots; the first node with the name wins, which
    /// matters because all site nodes share one name.
    /// </summary>
    private TreeNode FindNode(string name)
    {
        TreeNode result = null;
        foreach (TreeNode node in tvwMenu.Nodes)
        {
            if (node.Name == name)
            {
                result = node;
                break;
            }
            result = FindChildNode(node, name);
            if (result != null)
            {
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Searches only below parentNode, in the same pre-order.
    /// </summary>
    private TreeNode FindChildNode(TreeNode parentNode, string name)
    {
        TreeNode result = null;
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Name == name)
            {
                result = node;
                break;
            }
            result = FindChildNode(node, name);
            if (result != null)
            {
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the name up to the first separator, or the whole name when there is none; a channel
    /// name made of a prefix, the separator and 12 yields the prefix.
    /// </summary>
    private string GetNodeKey(string name)
    {
        string result = string.Empty;
        int index = name.IndexOf(StringLookup.fix(778198394), StringComparison.Ordinal);
        if (index >= 0)
        {
            result = name.Substring(0, index);
        }
        else
        {
            result = name.Substring(0, name.Length);
        }
        return result;
    }

    /// <summary>
    /// Puts focus on the tree, then asks ContactManager to mark the contacts in use in Device.
    /// </summary>
    public void FocusTree()
    {
        this.ActiveControl = tvwMenu;
        contactManager.MarkContactsInUse(Device);
    }

    /// <summary>
    /// Returns the Panel2 control named with the basic-settings key, or null when that panel has
    /// not been created yet.
    /// </summary>
    public Control FindPanelByName(string name)
    {
        Control result = null;
        foreach (Control control in panContent.Panel2.Controls)
        {
            if (StringLookup.fix(778186838) == control.Name)
            {
                result = control;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Drops every panel so none stays bound to old data, rebuilds the tree for the current model
    /// and selects the root, which recreates the root panel.
    /// </summary>
    public void RefreshTree()
    {
        panContent.Panel2.Controls.Clear();

        if (Device.GetRadioModel().HasCluster)
        {
            BuildClusterTree();
        }
        else
        {
            BuildChannelTree();
        }

        if (tvwMenu.Nodes.Count > 0)
        {
            tvwMenu.SelectedNode = tvwMenu.Nodes[0];
        }
    }

    private string GetSavedChecksum()
    {
        return savedChecksum;
    }

    private void SetSavedChecksum(string value)
    {
        savedChecksum = value;
    }

    /// <summary>
    /// Records the current checksum; with no Device the stored value is left as it was.
    /// </summary>
    public void SaveCurrentState()
    {
        if (Device != null)
        {
            SetSavedChecksum(modelCatalog.ComputeCodePlugChecksum(Device));
        }
    }

    /// <summary>
    /// Reports a change only when a checksum was recorded and the current one differs.
    /// </summary>
    private bool IsModified()
    {
        if (string.IsNullOrEmpty(GetSavedChecksum()))
        {
            return false;
        }
        if (Device == null)
        {
            return false;
        }
        return !GetSavedChecksum().Equals(modelCatalog.ComputeCodePlugChecksum(Device));
    }

    /// <summary>
    /// Moving focus to the tree first lets the focused panel control raise its Leave and Validating
    /// events before the checksum is compared.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        tvwMenu.Select();
        if (IsModified())
        {
            Activate();
            DialogResult dialogResult = RadioProgrammer.AskYesNoCancel(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264364)] + this.Text + StringLookup.fix(778264347), this.Text);
            // Yes saves to the opened path and No discards; both clear the checksum so a later
            // close does not ask again. On Cancel, closing is stopped only while
            // ModelCatalog.IsLoaded is false.
            if (dialogResult != DialogResult.Cancel)
            {
                if (dialogResult == DialogResult.Yes)
                {
                    GroupFileStore.Save(GetFileName(), Device, (IList<DBT_COMMData>)null, (IList<DBT_RF_DATA_DT>)null);
                    SetSavedChecksum(string.Empty);
                }
                else if (dialogResult == DialogResult.No)
                {
                    SetSavedChecksum(string.Empty);
                }
                return;
            }
            if (!ModelCatalog.IsLoaded)
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Key selector for sorting zones by name in EditZoneList.
    /// </summary>
    private static string GetZoneName(DBT_ZONE data)
    {
        return data.strZoneName;
    }

    /// <summary>
    /// Key selector for sorting zones by their stored Position.
    /// </summary>
    private static int GetZonePosition(DBT_ZONE data)
    {
        return data.Position;
    }
    #endregion helpers

    #region InitializeComponent
    /// <summary>
    /// Disposes the container that owns the image list before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.Tool != null))
        {
            this.Tool.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the split container with the tree in a fixed-width left panel (splitter at 300) and
    /// a scrolling right panel, loads the icon strip from resources and wires the tree and form
    /// events that drive this class.
    /// </summary>
    private void InitializeComponent()
    {
        this.Tool = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.panContent = new System.Windows.Forms.SplitContainer();
        this.tvwMenu = new System.Windows.Forms.TreeView();
        this.TreeViewIcons = new System.Windows.Forms.ImageList(this.Tool);
        ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
        this.panContent.Panel1.SuspendLayout();
        this.panContent.SuspendLayout();
        this.SuspendLayout();
        // 
        // panContent
        // 
        this.panContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.panContent.Location = new System.Drawing.Point(0, 0);
        this.panContent.Name = StringLookup.fix(778264336);
        // 
        // panContent.Panel1
        // 
        this.panContent.Panel1.Controls.Add(this.tvwMenu);
        // 
        // panContent.Panel2
        // 
        this.panContent.Panel2.AutoScroll = true;
        this.panContent.Size = new System.Drawing.Size(1266, 722);
        this.panContent.SplitterDistance = 300;
        this.panContent.TabIndex = 3;
        // 
        // tvwMenu
        // 
        this.tvwMenu.AllowDrop = true;
        this.tvwMenu.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tvwMenu.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.tvwMenu.HideSelection = false;
        this.tvwMenu.ImageIndex = 0;
        this.tvwMenu.ImageList = this.TreeViewIcons;
        this.tvwMenu.ItemHeight = 32;
        this.tvwMenu.Location = new System.Drawing.Point(0, 0);
        this.tvwMenu.Name = StringLookup.fix(778262778);
        this.tvwMenu.SelectedImageIndex = 0;
        this.tvwMenu.ShowNodeToolTips = true;
        this.tvwMenu.Size = new System.Drawing.Size(296, 718);
        this.tvwMenu.TabIndex = 0;
        this.tvwMenu.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnAfterLabelEdit);
        this.tvwMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
        this.tvwMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
        // 
        // TreeViewIcons
        // 
        this.TreeViewIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringLookup.fix(778262773))));
        this.TreeViewIcons.TransparentColor = System.Drawing.Color.Transparent;
        this.TreeViewIcons.Images.SetKeyName(0, StringLookup.fix(778262742));
        this.TreeViewIcons.Images.SetKeyName(1, StringLookup.fix(778262721));
        this.TreeViewIcons.Images.SetKeyName(2, StringLookup.fix(778262707));
        this.TreeViewIcons.Images.SetKeyName(3, StringLookup.fix(778262690));
        this.TreeViewIcons.Images.SetKeyName(4, StringLookup.fix(778262675));
        this.TreeViewIcons.Images.SetKeyName(5, StringLookup.fix(778262657));
        this.TreeViewIcons.Images.SetKeyName(6, StringLookup.fix(778262645));
        this.TreeViewIcons.Images.SetKeyName(7, StringLookup.fix(778262628));
        this.TreeViewIcons.Images.SetKeyName(8, StringLookup.fix(778262614));
        this.TreeViewIcons.Images.SetKeyName(9, StringLookup.fix(778262587));
        this.TreeViewIcons.Images.SetKeyName(10, StringLookup.fix(778262570));
        this.TreeViewIcons.Images.SetKeyName(11, StringLookup.fix(778262564));
        this.TreeViewIcons.Images.SetKeyName(12, StringLookup.fix(778262551));
        this.TreeViewIcons.Images.SetKeyName(13, StringLookup.fix(778262534));
        this.TreeViewIcons.Images.SetKeyName(14, StringLookup.fix(778263031));
        this.TreeViewIcons.Images.SetKeyName(15, StringLookup.fix(778263013));
        this.TreeViewIcons.Images.SetKeyName(16, StringLookup.fix(778262979));
        this.TreeViewIcons.Images.SetKeyName(17, StringLookup.fix(778262955));
        this.TreeViewIcons.Images.SetKeyName(18, StringLookup.fix(778262943));
        this.TreeViewIcons.Images.SetKeyName(19, StringLookup.fix(778262926));
        this.TreeViewIcons.Images.SetKeyName(20, StringLookup.fix(778262909));
        this.TreeViewIcons.Images.SetKeyName(21, StringLookup.fix(778262886));
        this.TreeViewIcons.Images.SetKeyName(22, StringLookup.fix(778262856));
        this.TreeViewIcons.Images.SetKeyName(23, StringLookup.fix(778262846));
        this.TreeViewIcons.Images.SetKeyName(24, StringLookup.fix(778262816));
        this.TreeViewIcons.Images.SetKeyName(25, StringLookup.fix(778262800));
        this.TreeViewIcons.Images.SetKeyName(26, StringLookup.fix(778262790));
        this.TreeViewIcons.Images.SetKeyName(27, StringLookup.fix(778263275));
        this.TreeViewIcons.Images.SetKeyName(28, StringLookup.fix(778263262));
        this.TreeViewIcons.Images.SetKeyName(29, StringLookup.fix(778263232));
        this.TreeViewIcons.Images.SetKeyName(30, StringLookup.fix(778263218));
        this.TreeViewIcons.Images.SetKeyName(31, StringLookup.fix(778263201));
        this.TreeViewIcons.Images.SetKeyName(32, StringLookup.fix(778263185));
        this.TreeViewIcons.Images.SetKeyName(33, StringLookup.fix(778263174));
        this.TreeViewIcons.Images.SetKeyName(34, StringLookup.fix(778263151));
        this.TreeViewIcons.Images.SetKeyName(35, StringLookup.fix(778263127));
        this.TreeViewIcons.Images.SetKeyName(36, StringLookup.fix(778263110));
        this.TreeViewIcons.Images.SetKeyName(37, StringLookup.fix(778263089));
        this.TreeViewIcons.Images.SetKeyName(38, StringLookup.fix(778263075));
        this.TreeViewIcons.Images.SetKeyName(39, StringLookup.fix(778263056));
        this.TreeViewIcons.Images.SetKeyName(40, StringLookup.fix(778263042));
        this.TreeViewIcons.Images.SetKeyName(41, StringLookup.fix(778263529));
        this.TreeViewIcons.Images.SetKeyName(42, StringLookup.fix(778263507));
        this.TreeViewIcons.Images.SetKeyName(43, StringLookup.fix(778263482));
        this.TreeViewIcons.Images.SetKeyName(44, StringLookup.fix(778263456));
        this.TreeViewIcons.Images.SetKeyName(45, StringLookup.fix(778263446));
        this.TreeViewIcons.Images.SetKeyName(46, StringLookup.fix(778263416));
        this.TreeViewIcons.Images.SetKeyName(47, StringLookup.fix(778263403));
        this.TreeViewIcons.Images.SetKeyName(48, StringLookup.fix(778263387));
        this.TreeViewIcons.Images.SetKeyName(49, StringLookup.fix(778263369));
        this.TreeViewIcons.Images.SetKeyName(50, StringLookup.fix(778263353));
        this.TreeViewIcons.Images.SetKeyName(51, StringLookup.fix(778263312));
        this.TreeViewIcons.Images.SetKeyName(52, StringLookup.fix(778263340));
        this.TreeViewIcons.Images.SetKeyName(53, StringLookup.fix(778261443));
        this.TreeViewIcons.Images.SetKeyName(54, StringLookup.fix(778261419));
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1266, 722);
        this.Controls.Add(this.panContent);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.fix(778263297))));
        this.Name = StringLookup.fix(778261750);
        this.Text = StringLookup.fix(778261750);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.panContent.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
        this.panContent.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// One table entry for AddMenuNode.
    /// </summary>
    private struct MenuItemDef
    {
        /// <summary>
        /// Context-menu bit mask passed to AttachContextMenu.
        /// </summary>
        public byte Kind;
        /// <summary>
        /// Index into TreeViewIcons for both the normal and the selected image.
        /// </summary>
        public int ImageIndex;
        /// <summary>
        /// Becomes the node's Tag; the static tables pass 0, the encryption key lists pass the list
        /// itself.
        /// </summary>
        public object Tag;
        /// <summary>
        /// Becomes the node's Name, the key used by FindNode, GetNodeKey and the event handlers.
        /// </summary>
        public string Key;
        /// <summary>
        /// Node text shown in the tree.
        /// </summary>
        public string Label;
        /// <summary>
        /// Compared with the model's ModelCode; on a match the entry is left out of the tree.
        /// </summary>
        public string Code;

        public MenuItemDef(byte kind, int imageIndex, object tag, string key, string label, string code)
        {
            Kind = kind;
            ImageIndex = imageIndex;
            Tag = tag;
            Key = key;
            Label = label;
            Code = code;
        }
    }
}

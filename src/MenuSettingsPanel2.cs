/*
 * A WinForms panel that edits one DBT_MENU record: which radio menu entries are shown, plus the
 * menu hold time. The constructor only stores the RadioDataStore and the record. The Load event
 * runs HandleLoad, which reads the model's capabilities into the support flags, calls
 * RefreshVisibility, applies the localized labels, sets isLoaded and then calls LoadMenuSettings.
 * LoadMenuSettings copies each flag into its check box. It can be called again with another
 * record, and it needs ParentForm to be a MainForm2. Once isLoaded is true it also runs each
 * group's toggle handler after that group's parent box is set.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX.Windows.Forms;

/// <summary>
/// 显示哪些菜单，设置菜单开关时间
/// </summary>
public sealed partial class MenuSettingsPanel2 : UserControl
{
    /// <summary>
    /// Becomes true in HandleLoad just before the first LoadMenuSettings call. Until then,
    /// LoadMenuSettings fills in the values but skips every toggle handler call.
    /// </summary>
    private bool isLoaded;

    private bool updatingMenu;
    /// <summary>
    /// Set once in HandleLoad by ModelCatalog.HasGpsFunction, from both the radio model and its
    /// optional features.
    /// </summary>
    private bool gpsSupported;
    /// <summary>
    /// 是否支持蓝牙功能
    /// </summary>
    private bool bluetoothSupported;
    /// <summary>
    /// Set in HandleLoad from the model code alone, through IsDwvOrDwzModel.
    /// </summary>
    private bool mcnSupported;

    /// <summary>
    /// Store passed to the constructor. HandleLoad reads the radio model and optional features from
    /// it, but LoadMenuSettings reads the model through ParentForm's Device instead.
    /// </summary>
    private RadioDataStore radioSession;

    /// <summary>
    /// Cached ModelFunction of the radio model. HandleLoad fills it before the Bluetooth check
    /// because that check reads its MenuSetting.Bluetooth.
    /// </summary>
    private ModelFunctionX model;

    /// <summary>
    /// 菜单数据
    /// </summary>
    private DBT_MENU menuData = new DBT_MENU();

    /// <summary>
    /// Instance used for the capability checks and for decoding the power-on password. Label text
    /// instead comes from the static ModelCatalog.LocalizedStrings table.
    /// </summary>
    private ModelCatalog textResources = new ModelCatalog();

    private IContainer components;
    /// <summary>
    /// Controls created by InitializeComponent. The item numbers in their names do not follow the
    /// record's layout (chkDeviceItem12, 14 and 15 read menuPart3 channel flags, for example), so
    /// LoadMenuSettings is the reference for which box holds which flag.
    /// </summary>
    private TableLayoutPanel tlpMain;
    private Label lblTitle;
    private ExNumericUpDown numMenuTimeout;
    private CheckBox chkMain;
    private TableLayoutPanel tlpLeft;
    private Label lblDevice;
    private TableLayoutPanel tlpRight;
    private Label lblAccessory;
    private Label lblMenuTimeout;
    private CheckBox chkDevice;
    private CheckBox chkDeviceItem1;
    private CheckBox chkDeviceItem3;
    private CheckBox chkDeviceItem4;
    private CheckBox chkDeviceItem5;
    private CheckBox chkDeviceItem6;
    private CheckBox chkDeviceItem7;
    private CheckBox chkDeviceItem8;
    private CheckBox chkDeviceItem9;
    private CheckBox chkDeviceItem10;
    private CheckBox chkDeviceItem11;
    private CheckBox chkAccessory;
    private Label lblGps;
    private CheckBox chkGps;
    private CheckBox chkGpsItem1;
    private CheckBox chkGpsItem2;
    private CheckBox chkGpsItem3;
    private Label lblGroupContact;
    private CheckBox chkGroupContact;
    private CheckBox chkGroupContactItem1;
    private Label lblContact;
    private CheckBox chkContact;
    private CheckBox chkContactItem1;
    private CheckBox chkContactItem2;
    /// <summary>
    /// Despite its Device prefix, it is labeled inside the channel block and loaded from
    /// menuPart3.ubPowerLevelVisible, the same flag as chkChannelItem2.
    /// </summary>
    private CheckBox chkDeviceItem12;
    private CheckBox chkDeviceItem13;
    private CheckBox chkDeviceItem14;
    /// <summary>
    /// chkDeviceItem14 and chkDeviceItem15 are loaded from menuPart3 talk-around and squelch-level
    /// flags, not from a device part.
    /// </summary>
    private CheckBox chkDeviceItem15;
    private CheckBox chkDeviceItem16;
    private CheckBox chkDeviceItem17;
    private Label lblChannel;
    private CheckBox chkChannel;
    private CheckBox chkChannelItem1;
    private CheckBox chkChannelItem3;
    private CheckBox chkChannelItem4;
    private CheckBox chkChannelItem5;
    private CheckBox chkChannelItem6;
    private CheckBox chkChannelItem7;
    private CheckBox chkChannelItem8;
    private CheckBox chkChannelItem9;
    private CheckBox chkChannelItem10;
    private CheckBox chkChannelItem11;
    private Label lblGroupA;
    private CheckBox chkGroupA;
    private CheckBox chkGroupAItem1;
    private CheckBox chkGroupAItem2;
    private CheckBox chkGroupAItem3;
    private Label lblUi;
    private CheckBox chkUi;
    private CheckBox chkUiItem1;
    private CheckBox chkUiItem2;
    private CheckBox chkUiItem3;
    private CheckBox chkUiItem4;
    private CheckBox chkUiItem5;
    private CheckBox chkUiItem6;
    private CheckBox chkUiItem7;
    private Label lblGroupB;
    private CheckBox chkGroupB;
    private Label lblScan;
    private CheckBox chkScan;
    private CheckBox chkScanItem1;
    private CheckBox chkScanItem2;
    private Label lblRoam;
    private CheckBox chkRoam;
    private CheckBox chkRoamItem1;
    private CheckBox chkRoamItem2;
    private CheckBox chkGroupC;
    private CheckBox chkGroupCItem1;
    private CheckBox chkGroupCItem2;
    private CheckBox chkGroupCItem3;
    private Label lblGroupC;
    private CheckBox chkGroupD;
    private CheckBox chkGroupDItem1;
    private CheckBox chkGroupDItem2;
    private CheckBox chkGroupDItem3;
    private CheckBox chkGroupDItem4;
    private CheckBox chkGroupDItem5;
    private CheckBox chkGroupDItem6;
    private CheckBox chkGroupDItem7;
    private Label lblGroupD;
    private Label lblContactList;
    private CheckBox chkContactList;
    private CheckBox chkContactListItem1;
    private CheckBox chkContactListItem2;
    private CheckBox chkContactListItem3;
    private CheckBox chkContactListItem4;
    private CheckBox chkContactListItem5;
    private CheckBox chkContactListItem6;
    private Label lblDial;
    private CheckBox chkDial;
    private CheckBox chkDialItem1;
    private CheckBox chkDialItem2;
    private Label lblGroupE;
    private CheckBox chkGroupE;
    private CheckBox chkGroupEItem1;
    private CheckBox chkGroupEItem2;
    private CheckBox chkGroupEItem3;
    private CheckBox chkGroupEItem4;
    private CheckBox chkGroupEItem5;
    private Label lblGroupF;
    private CheckBox chkGroupF;
    private CheckBox chkGroupFItem2;
    private CheckBox chkGroupFItem1;
    private CheckBox chkGroupFItem3;
    private CheckBox chkGroupFItem4;
    private CheckBox chkGroupFItem6;
    private CheckBox chkGroupFItem5;
    private Label lblGroupG;
    private CheckBox chkGroupGItem1;
    private CheckBox chkGroupG;
    private CheckBox chkGroupGItem2;
    private CheckBox chkGroupH;
    private CheckBox chkGroupHItem1;
    private CheckBox chkGroupHItem2;
    private CheckBox chkGroupHItem3;
    private Label lblGroupI;
    private CheckBox chkGroupI;
    private CheckBox chkGroupIItem1;
    /// <summary>
    /// Its Visible state is recomputed on every LoadMenuSettings call from the model's
    /// MenuSetting.BackToBack.
    /// </summary>
    private CheckBox chkGroupEItem6;
    /// <summary>
    /// Loaded from menuPart2.ubVoiceSetVisible, while most device items read menuPart1.
    /// </summary>
    private CheckBox chkDeviceItem2;
    private CheckBox chkChannelItem2;
    private CheckBox chkChannelItem12;
    private Label lblContactSub;
    /// <summary>
    /// chkContactItem3 and chkContactItem4 sit beside lblContactSub, whose prefix text depends on
    /// whether the model is PDT.
    /// </summary>
    private CheckBox chkContactItem3;
    private CheckBox chkContactItem4;
    private Label lblSpacer4;
    private Label lblSpacer3;
    /// <summary>
    /// Loaded from menuPart1.ubBackToBackVisible. This is separate from chkGroupEItem6, whose
    /// visibility follows the BackToBack capability.
    /// </summary>
    private CheckBox chkDeviceItem18;
    private Label lblBluetooth;
    private CheckBox chkBluetooth;
    private CheckBox chkBluetoothItem1;
    private CheckBox chkBluetoothItem2;
    private Label lblSpacer1;
    private Label lblSpacer2;
    private CheckBox chkUiItem8;
    private Label lblPatrol;
    private CheckBox chkPatrol;
    private CheckBox chkPatrolItem1;
    private CheckBox chkPatrolItem2;
    private Label lblGroupH;
    private CheckBox chkGroupEItem7;
    private CheckBox chkGroupEItem8;
    /// <summary>
    /// Loaded from menuPart4.ubMCN.
    /// </summary>
    private CheckBox chkChannelItem13;

    /// <summary>
    /// No control values are set here. The record stored in menuData is first shown when the Load
    /// event runs HandleLoad.
    /// </summary>
    public MenuSettingsPanel2(RadioDataStore store, DBT_MENU menuMode)
    {
        radioSession = store;
        menuData = menuMode;
        InitializeComponent();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        // Must be cached before the Bluetooth check two lines down, which reads
        // model.MenuSetting.Bluetooth.
        model = radioSession.GetRadioModel().ModelFunction;
        gpsSupported = textResources.HasGpsFunction(radioSession.GetRadioModel(), radioSession.GetOptionalFeatures());
        // Bluetooth support needs three inputs: the radio model, the model's Bluetooth menu
        // capability and the optional features.
        bluetoothSupported = textResources.HasBluetoothFunction(radioSession.GetRadioModel(), model.MenuSetting.Bluetooth, radioSession.GetOptionalFeatures());
        mcnSupported = textResources.IsDwvOrDwzModel(radioSession.GetRadioModel().ModelCode);
        // Runs only after all three support flags above are set, and before labels and values are
        // applied.
        RefreshVisibility();
        // Labels are applied after visibility is set and before values are loaded. isPDT only
        // affects the lblContactSub prefix.
        ApplyLabels(radioSession.GetRadioModel().IsPDT);
        // Set before LoadMenuSettings so the first load also runs the toggle handlers. It loads
        // menuData, which is the constructor's record unless a LoadMenuSettings call made before
        // Load replaced it.
        isLoaded = true;
        LoadMenuSettings(menuData);
    }

    /// <summary>
    /// 初始化语言文本
    /// </summary>
    private void ApplyLabels(bool isPDT)
    {
        // Every caption is fetched from ModelCatalog.LocalizedStrings using a key returned by
        // StringLookup.fix. Equal keys give equal text, which is how several controls below share
        // one caption.
        lblTitle.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185070)];
        lblMenuTimeout.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185061)];
        chkMain.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185040)];
        lblDevice.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185039)];
        chkDevice.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185018)];
        chkDeviceItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185009)];
        chkDeviceItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185004)];
        chkDeviceItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184987)];
        chkDeviceItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184982)];
        chkDeviceItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184973)];
        chkDeviceItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185464)];
        // chkDeviceItem16 and chkDeviceItem17 get their captions between items 6, 7 and 8,
        // matching where their flags are loaded.
        chkDeviceItem16.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185463)];
        chkDeviceItem7.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185442)];
        chkDeviceItem17.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185433)];
        chkDeviceItem8.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185428)];
        chkDeviceItem9.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185411)];
        chkDeviceItem10.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185406)];
        chkDeviceItem11.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185397)];
        chkDeviceItem13.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185376)];
        chkDeviceItem18.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185375)];
        lblChannel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185354)];
        chkChannel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185345)];
        chkChannelItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185340)];
        chkChannelItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185323)];
        // chkDeviceItem12 is captioned in the channel block. The same key is reused for
        // chkChannelItem2 further down.
        chkDeviceItem12.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185318)];
        chkChannelItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185309)];
        chkChannelItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185288)];
        chkDeviceItem14.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185287)];
        chkDeviceItem15.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778196757)];
        chkChannelItem11.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185266)];
        chkChannelItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778195291)];
        chkChannelItem7.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185257)];
        chkChannelItem8.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205216)];
        chkChannelItem9.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185252)];
        chkChannelItem10.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205551)];
        // chkChannelItem2 shares chkDeviceItem12's label text, and both are loaded from
        // menuPart3.ubPowerLevelVisible.
        chkChannelItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185318)];
        chkChannelItem12.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205670)];
        chkChannelItem13.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778203689)];
        lblUi.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185235)];
        chkUi.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185230)];
        chkUiItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185221)];
        chkUiItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185712)];
        chkUiItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185711)];
        chkUiItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185690)];
        chkUiItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185681)];
        chkUiItem7.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199348)];
        chkUiItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185676)];
        chkUiItem8.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185659)];
        lblGroupB.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185654)];
        chkGroupB.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185645)];
        lblScan.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185624)];
        chkScan.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185623)];
        chkScanItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185602)];
        chkScanItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185593)];
        lblRoam.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185588)];
        chkRoam.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185571)];
        chkRoamItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185566)];
        chkRoamItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185557)];
        lblAccessory.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185536)];
        chkAccessory.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185535)];
        lblGps.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185514)];
        chkGps.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185505)];
        chkGpsItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185500)];
        chkGpsItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185483)];
        chkGpsItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185478)];
        // The heading label and the group's main box use the same key, so both show identical
        // text. lblGroupA/chkGroupA and lblGroupG/chkGroupG do the same.
        lblBluetooth.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183933)];
        chkBluetooth.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183933)];
        chkBluetoothItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778190898)];
        chkBluetoothItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183912)];
        lblPatrol.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183911)];
        chkPatrol.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183890)];
        chkPatrolItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183881)];
        chkPatrolItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183876)];
        lblContact.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183859)];
        chkContact.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183854)];
        chkContactItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183845)];
        // The prefix is a StringLookup.fix string used as-is, not looked up in LocalizedStrings.
        // The chosen prefix is joined directly to a localized tail that uses the same key as
        // lblGroupH.
        lblContactSub.Text = ((!isPDT) ? StringLookup.fix(778199317) : StringLookup.fix(778199299)) + ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)];
        // chkContactItem4 repeats chkContactItem2's key. chkContactItem3, chkContactItem1 and
        // chkGroupGItem2 share another key.
        chkContactItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183845)];
        chkContactItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        lblGroupContact.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183802)];
        chkGroupContact.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183793)];
        chkGroupContactItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183788)];
        lblContactList.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183771)];
        chkContactList.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183766)];
        chkContactListItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200239)];
        chkContactListItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200240)];
        chkContactListItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200218)];
        chkContactListItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183757)];
        chkContactListItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183736)];
        chkContactListItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183735)];
        chkContactItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        lblDial.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183714)];
        chkDial.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183705)];
        chkDialItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183700)];
        chkDialItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183683)];
        lblGroupE.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184190)];
        chkGroupE.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184181)];
        chkGroupEItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184160)];
        chkGroupEItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184159)];
        chkGroupEItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184138)];
        chkGroupEItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184129)];
        chkGroupEItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184124)];
        chkGroupEItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184107)];
        chkGroupEItem7.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184102)];
        chkGroupEItem8.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184093)];
        lblGroupF.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184072)];
        chkGroupF.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184071)];
        chkGroupFItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184050)];
        chkGroupFItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184041)];
        chkGroupFItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184036)];
        chkGroupFItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184019)];
        chkGroupFItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184014)];
        chkGroupFItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184005)];
        lblGroupC.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183984)];
        chkGroupC.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183983)];
        chkGroupCItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183962)];
        chkGroupCItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183953)];
        chkGroupCItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183948)];
        lblGroupI.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184443)];
        chkGroupI.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184438)];
        chkGroupIItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184429)];
        lblGroupD.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184408)];
        chkGroupD.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184407)];
        chkGroupDItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184386)];
        chkGroupDItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184377)];
        chkGroupDItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184372)];
        chkGroupDItem4.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184355)];
        chkGroupDItem5.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184350)];
        chkGroupDItem6.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184341)];
        chkGroupDItem7.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184320)];
        lblGroupA.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        chkGroupA.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        chkGroupAItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184319)];
        chkGroupAItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184298)];
        chkGroupAItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184289)];
        lblGroupG.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184284)];
        chkGroupG.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184284)];
        chkGroupGItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        // Same localized text as the tail of lblContactSub.
        lblGroupH.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)];
        chkGroupGItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184267)];
        chkGroupH.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184262)];
        chkGroupHItem1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184253)];
        chkGroupHItem2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184232)];
        chkGroupHItem3.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184231)];
    }

    /// <summary>
    /// Only visibility follows the model capability here. chkGroupEItem6.Checked is still loaded
    /// from ubBoardModeVisible even when the box is hidden.
    /// </summary>
    private void ApplyBackToBackVisibility(ModelFunctionX funModel)
    {
        // Only Visible is set. Checked and Enabled are left untouched.
        chkGroupEItem6.Visible = funModel.MenuSetting.BackToBack;
    }

    /// <summary>
    /// 设置菜单配置
    /// </summary>
    /// <param name="menuMode"></param>
    public void LoadMenuSettings(DBT_MENU menuMode)
    {
        // Keeps the reference passed in, so a later HandleLoad would load this record rather than
        // the constructor's.
        menuData = menuMode;

        // Precondition: the panel must be hosted in a MainForm2. If ParentForm is another form
        // type the cast throws, and if it is null, reading Device throws. The model comes from the
        // parent's Device here, not from radioSession.
        var funModel = ((MainForm2)ParentForm).Device.GetRadioModel().ModelFunction;
        ApplyBackToBackVisibility(funModel);

        // usMenuHoldTime is written with no clamping, so the stored value must lie within the
        // range numMenuTimeout accepts.
        numMenuTimeout.Value = menuData.usMenuHoldTime;

        // The top-level uc fields are numeric and only exactly 1 checks the box. For example, 0 or
        // 2 both leave chkMain unchecked.
        chkMain.Checked = menuData.ucSettingVisible == 1;
        if (isLoaded)
        {
            // Runs after chkMain is set but before any child box. Because the children are
            // assigned afterwards, their Checked values end up coming from the record whatever the
            // handler does to them. The same order is used for each later group that has a
            // handler.
            HandleMainToggleChanged(chkMain, null);
        }
        // The menuPartN fields are read as booleans and assigned directly, unlike the top-level uc
        // fields.
        chkDevice.Checked = menuData.menuPart1.ubDeviceSetVisible;
        chkDeviceItem1.Checked = menuData.menuPart1.ubLanguageSetVisible;
        chkDeviceItem2.Checked = menuData.menuPart2.ubVoiceSetVisible;
        chkDeviceItem3.Checked = menuData.menuPart1.ubLedVisible;
        chkDeviceItem4.Checked = menuData.menuPart1.ubBackLightVisible;
        chkDeviceItem5.Checked = menuData.menuPart1.ubToneAlertVisible;
        chkDeviceItem6.Checked = menuData.menuPart1.ubKeypadLockVisible;
        chkDeviceItem16.Checked = menuData.menuPart1.ubVoxLevelVisible;
        chkDeviceItem18.Checked = menuData.menuPart1.ubBackToBackVisible;
        chkDeviceItem17.Checked = menuData.menuPart2.ubUpendVisible;
        chkDeviceItem8.Checked = menuData.menuPart2.ubCovertVisible;
        chkDeviceItem9.Checked = menuData.menuPart2.ubWorkAloneVisible;
        chkDeviceItem10.Checked = menuData.menuPart2.ubPowerOnPwdVisible;
        chkDeviceItem13.Checked = menuData.menuPart2.ubSetLocalTimeVisble;
        // When the stored power-on password decodes to empty, the box is forced unchecked and
        // disabled, overriding the menu flag read just above. This must stay after the
        // chkDeviceItem10 and HandleMainToggleChanged lines, or they could undo it.
        if (textResources.DecodeAsciiStringSafe(((MainForm2)ParentForm).Device.GetGeneralSettings().ucPowerOnPwd) == String.Empty)
        {
            // An empty decoded password wins over the ubPowerOnPwdVisible flag just loaded.
            chkDeviceItem10.Checked = false;
            chkDeviceItem10.Enabled = false;
        }
        else if (chkDevice.Checked && chkMain.Checked)
        {
            // Re-enabling happens only when both chkDevice and chkMain are checked; otherwise
            // Enabled is left as it was. For example, a load with an empty password disables the
            // box, and a later load with a password but chkDevice unchecked leaves it disabled.
            chkDeviceItem10.Enabled = true;
        }
        // ubPowerOnUiVisible comes from menuPart2, like the other items after ubPowerOnPwdVisible.
        chkDeviceItem11.Checked = menuData.menuPart2.ubPowerOnUiVisible;
        // The channel group reads menuPart3 and menuPart4, and three of its menuPart3 flags land
        // in chkDeviceItem boxes.
        chkChannel.Checked = menuData.menuPart3.ubChannelSetVisible;
        chkChannelItem1.Checked = menuData.menuPart3.ubChannelNameVisible;
        chkChannelItem2.Checked = menuData.menuPart3.ubPowerLevelVisible;
        chkChannelItem3.Checked = menuData.menuPart3.ubTOTVisible;
        chkDeviceItem12.Checked = menuData.menuPart3.ubPowerLevelVisible;
        chkChannelItem4.Checked = menuData.menuPart3.ubSendFreVisible;
        chkChannelItem5.Checked = menuData.menuPart3.ubRecvFreVisible;
        // Talk-around and squelch-level flags go to chkDeviceItem14 and chkDeviceItem15.
        chkDeviceItem14.Checked = menuData.menuPart3.ubTalkAroundVisible;
        chkDeviceItem15.Checked = menuData.menuPart3.ubSquelchLevelVisible;
        chkChannelItem11.Checked = menuData.menuPart4.ubScrambleVisible;
        chkChannelItem6.Checked = menuData.menuPart4.ubSubaudioFreVisible;
        chkChannelItem7.Checked = menuData.menuPart4.ubColorCodeVisible;
        chkChannelItem8.Checked = menuData.menuPart4.ubRepeatSlotVisible;
        chkChannelItem9.Checked = menuData.menuPart4.ubTxContactVisible;
        chkChannelItem10.Checked = menuData.menuPart4.ubRxGroupListVisible;
        // menuPart4 continues with the scramble, sub-audio, color code, slot, contact, group list
        // and signal transit flags.
        chkChannelItem12.Checked = menuData.menuPart4.ubSignalTransitVisible; 
        // Loaded unconditionally. This method does not consult mcnSupported.
        chkChannelItem13.Checked = menuData.menuPart4.ubMCN;           
        // The UI group heading reads ubDeviceInfoVisible, and every item in this group comes from
        // menuPart5.
        chkUi.Checked = menuData.menuPart5.ubDeviceInfoVisible;
        chkUiItem6.Checked = menuData.menuPart5.ubBatteryRemainVisible;
        chkUiItem1.Checked = menuData.menuPart5.ubLocalIdVisible;
        chkUiItem2.Checked = menuData.menuPart5.ubLocalNameVisible;
        chkUiItem3.Checked = menuData.menuPart5.ubHwVersionVisible;
        chkUiItem4.Checked = menuData.menuPart5.ubCpVersionVisible;
        chkUiItem7.Checked = menuData.menuPart5.ubUiVersionVisible;
        chkUiItem5.Checked = menuData.menuPart5.ubLocalTimeVisible;
        chkUiItem8.Checked = menuData.menuPart5.ubBluetoothInfoVisible;
        // The zone box is a single top-level uc field with no items and no handler call.
        chkGroupB.Checked = menuData.ucZoneVisible == 1;
        chkScan.Checked = menuData.menuPart6.ubScanVisible;
        if (isLoaded)
        {
            // The scan handler runs before ubScanSwitchVisible and ubScanEditVisible are assigned
            // to the scan items.
            HandleScanToggled(chkScan, null);
        }
        chkScanItem1.Checked = menuData.menuPart6.ubScanSwitchVisible;
        chkScanItem2.Checked = menuData.menuPart6.ubScanEditVisible;
        chkRoam.Checked = menuData.menuPart7.ubRoamVisible;
        if (isLoaded)
        {
            // The roam handler runs before the site-lock and manual-roam items are assigned from
            // menuPart7.
            HandleRoamToggled(chkRoam, null);
        }
        chkRoamItem1.Checked = menuData.menuPart7.ubSiteLockVisible;
        chkRoamItem2.Checked = menuData.menuPart7.ubManualSiteRoamVisible;
        // ucAccessory is compared with 1 like the other top-level fields. Its handler runs right
        // after.
        chkAccessory.Checked = menuData.ucAccessory == 1;
        if (isLoaded)
        {
            HandleAccessoryToggled(chkAccessory, null);
        }
        // The GPS group has no handler call and no gpsSupported check in this method. All four GPS
        // flags come from menuPart8.
        chkGps.Checked = menuData.menuPart8.ubGpsVisible;
        chkGpsItem1.Checked = menuData.menuPart8.ubGpsSwitchVisible;
        chkGpsItem2.Checked = menuData.menuPart8.ubGpsLocationVisible;
        chkGpsItem3.Checked = menuData.menuPart8.ubGpsUploadVisible;

        // Bluetooth flags are loaded unconditionally. This method does not consult
        // bluetoothSupported.
        chkBluetooth.Checked = menuData.menuPart21.ubBluetoothVisible;
        chkBluetoothItem1.Checked = menuData.menuPart21.ubBluetoothModeVisible;
        chkBluetoothItem2.Checked = menuData.menuPart21.ubBluetoothConnectVisible;

        // Patrol flags come from menuPart9, with no handler call.
        chkPatrol.Checked = menuData.menuPart9.ubPatrolVisible;
        chkPatrolItem1.Checked = menuData.menuPart9.ubPatrolScanVisible;
        chkPatrolItem2.Checked = menuData.menuPart9.ubPatrolRecordVisible;
        chkContact.Checked = menuData.ucContactVisible == 1;
        if (isLoaded)
        {
            HandleContactToggled(chkContactList, null);
        }
        // The contact list box reads ucContactListVisible, and its handler runs before the six
        // menuPart12 items are assigned.
        chkContactList.Checked = menuData.ucContactListVisible == 1;
        if (isLoaded)
        {
            HandleContactListToggled(chkContactList, null);
        }
        // Group contact flags come from menuPart11, with no handler call.
        chkGroupContact.Checked = menuData.menuPart11.ubGroupContactVisible;
        chkGroupContactItem1.Checked = menuData.menuPart11.ubNewGroupContactVisible;
        // chkContactItem3 and chkContactItem1 both read ucContactAddVisible, so they always load
        // with the same state.
        chkContactItem3.Checked = menuData.ucContactAddVisible == 1;
        chkContactItem4.Checked = menuData.ucFrequentContactVisible == 1;
        // The six contact list items read menuPart12 in item order 1 to 6.
        chkContactListItem1.Checked = menuData.menuPart12.ubPrivateContactVisible;
        chkContactListItem2.Checked = menuData.menuPart12.ubGrpCallContactVisible;
        chkContactListItem3.Checked = menuData.menuPart12.ubAllContactVisible;
        chkContactListItem4.Checked = menuData.menuPart12.ubContactViewVisible;
        chkContactListItem5.Checked = menuData.menuPart12.ubContactEditVisible;
        chkContactListItem6.Checked = menuData.menuPart12.ubContactDeleteVisible;
        chkContactItem1.Checked = menuData.ucContactAddVisible == 1;
        // SaveMenuState reads ucFrequentContactVisible back from this box when the model has no
        // DMR contacts, so it is loaded like its DMR twin chkContactItem4.
        chkContactItem2.Checked = menuData.ucFrequentContactVisible == 1;
        // The dial handler runs before the private-dial and group-dial flags are assigned.
        chkDial.Checked = menuData.menuPart13.ubManualDialVisible;
        if (isLoaded)
        {
            HandleDialToggled(chkDial, null);
        }
        chkDialItem1.Checked = menuData.menuPart13.ubPrivateDialVisible;
        chkDialItem2.Checked = menuData.menuPart13.ubGroupDialVisible;
        // The GroupE heading reads ubControlServiceVisible, and every GroupE item comes from
        // menuPart14.
        chkGroupE.Checked = menuData.menuPart14.ubControlServiceVisible;
        if (isLoaded)
        {
            HandleGroupEToggled(chkGroupE, null);
        }
        chkGroupEItem1.Checked = menuData.menuPart14.ubDeviceCheckVisible;
        chkGroupEItem2.Checked = menuData.menuPart14.ubCallAlertVisible;
        chkGroupEItem3.Checked = menuData.menuPart14.ubRemoteMonitorVisible;
        chkGroupEItem4.Checked = menuData.menuPart14.ubRemoteKillVisible;
        chkGroupEItem5.Checked = menuData.menuPart14.ubRemoteActivateVisible;
        chkGroupEItem6.Checked = menuData.menuPart14.ubBoardModeVisible;
        // The two GPS remote flags belong to menuPart14, so they are shown under GroupE, not in
        // the GPS group.
        chkGroupEItem7.Checked = menuData.menuPart14.ubGPSRemoteSwitch;
        chkGroupEItem8.Checked = menuData.menuPart14.ubGPSRemoteQuery;
        // GroupF reads the SMS flags in menuPart15. Its handler runs before the six items are set.
        chkGroupF.Checked = menuData.menuPart15.ubSmsVisible;
        if (isLoaded)
        {
            HandleGroupFToggled(chkGroupF, null);
        }
        chkGroupFItem1.Checked = menuData.menuPart15.ubNewSmsVisible;
        chkGroupFItem2.Checked = menuData.menuPart15.ubPresetSmsVisible;
        chkGroupFItem3.Checked = menuData.menuPart15.ubInboxSmsVisible;
        chkGroupFItem4.Checked = menuData.menuPart15.ubOutboxSmsVisible;
        chkGroupFItem5.Checked = menuData.menuPart15.ubDraftsSmsVisible;
        chkGroupFItem6.Checked = menuData.menuPart15.ubSysInfVisible;
        // GroupC reads the call log flags in menuPart16: outgoing, answered and missed.
        chkGroupC.Checked = menuData.menuPart16.ubCallLogVisible;
        if (isLoaded)
        {
            HandleGroupCToggled(chkGroupC, null);
        }
        chkGroupCItem1.Checked = menuData.menuPart16.ubCallLogOutgoingVisible;
        chkGroupCItem2.Checked = menuData.menuPart16.ubCallLogAnsweredVisible;
        chkGroupCItem3.Checked = menuData.menuPart16.ubCallLogMissedVisible;
        // GroupI's parent is the top-level uc2ToneContactVisible compared with 1, while its only
        // item comes from menuPart17.
        chkGroupI.Checked = menuData.uc2ToneContactVisible == 1;
        if (isLoaded)
        {
            HandleGroupIToggled(chkGroupI, null);
        }
        chkGroupIItem1.Checked = menuData.menuPart17.ub2ToneContactListVisible;
        // GroupD's parent is uc5ToneContactVisible compared with 1, and its seven items come from
        // menuPart18.
        chkGroupD.Checked = menuData.uc5ToneContactVisible == 1;
        if (isLoaded)
        {
            HandleGroupDToggled(chkGroupD, null);
        }
        chkGroupDItem1.Checked = menuData.menuPart18.ub5ToneContactListVisible;
        chkGroupDItem2.Checked = menuData.menuPart18.ub5ToneCallVisible;
        chkGroupDItem3.Checked = menuData.menuPart18.ub5ToneRemoteStunVisible;
        chkGroupDItem4.Checked = menuData.menuPart18.ub5ToneRemoteKillVisible;
        chkGroupDItem5.Checked = menuData.menuPart18.ub5ToneActivateVisible;
        chkGroupDItem6.Checked = menuData.menuPart18.ub5ToneMonitorVisible;
        chkGroupDItem7.Checked = menuData.menuPart18.ub5ToneCallAlertVisible;
        // ubEncryptVisible is a top-level field compared with 1 despite its ub prefix. The
        // encryption items come from menuPart19.
        chkGroupA.Checked = menuData.ubEncryptVisible == 1;
        if (isLoaded)
        {
            HandleGroupAToggled(chkGroupA, null);
        }
        chkGroupAItem1.Checked = menuData.menuPart19.ubEncryptSwitchVisible;
        chkGroupAItem2.Checked = menuData.menuPart19.ubEncryptNewVisible;
        chkGroupAItem3.Checked = menuData.menuPart19.ubEncryptKeyListVisible;
        // The GroupG parent and the GroupG and GroupH boxes below all read menuPart20. chkGroupH
        // gets no handler call of its own.
        chkGroupG.Checked = menuData.menuPart20.ubPhoneBookVisible;
        if (isLoaded)
        {
            HandleGroupGToggled(chkGroupG, null);
        }
        chkGroupH.Checked = menuData.menuPart20.ubAllPhoneContactVisible;
        chkGroupHItem1.Checked = menuData.menuPart20.ubCheckContactVisible;
        chkGroupHItem2.Checked = menuData.menuPart20.ubEditContactVisible;
        // chkGroupGItem2 reads ubNewContactVisible, placed among the GroupH item assignments.
        chkGroupGItem2.Checked = menuData.menuPart20.ubNewContactVisible;
        chkGroupHItem3.Checked = menuData.menuPart20.ubDeletContactVisible;
        // The last flag read is ubCallNumVisible, after every other menuPart20 item.
        chkGroupGItem1.Checked = menuData.menuPart20.ubCallNumVisible;
        // Focus is requested only after every box has its value, and the result of Focus is
        // ignored.
        lblTitle.Focus();
    }
}

/*
 * Holds one radio's whole configuration in memory: single settings records, lists of records, a
 * label, notes, a modified flag and the radio model. Every field is reached through a plain
 * Get/Set pair that neither copies nor checks anything. A getter hands back the stored reference
 * itself, so a caller that edits a returned list or record changes the store's contents directly.
 * The constructor fixes the model and puts an empty list into every list field, including the
 * public SiteInfos, so the list getters of a new store return empty lists rather than null. The
 * single-record fields stay null until a setter fills them. The fields have no links to one
 * another, so setting one never updates another.
 */
using System.Collections.Generic;
using DM037_V2.Model;

#region RadioDataStore
/// <summary>
/// Sealed, so it cannot be subclassed. Any change in behaviour has to go into this class itself or
/// into the code that calls its accessors.
/// </summary>
public sealed class RadioDataStore
{
    /// <summary>
    /// This is the only member exposed as a public field, with no Get/Set pair. The constructor
    /// gives it an empty list, but any caller can later assign a different list or null to it.
    /// </summary>
    public IList<DBT_SITE_INFO> SiteInfos;

    /// <summary>
    /// The constructor sets label and notes to empty strings, so reading them on a new store gives
    /// "" rather than null.
    /// </summary>
    private string label;
    private string notes;
    /// <summary>
    /// This starts false. Only SetModified changes it. Replacing a record or list through any other
    /// setter does not mark the store as modified, so callers must set the flag themselves.
    /// </summary>
    private bool modified;
    /// <summary>
    /// Set once in the constructor through a private setter. Code outside the class cannot change
    /// it afterwards. A null passed to the constructor is stored as it is.
    /// </summary>
    private Model radioModel;

    /// <summary>
    /// This field and the single-record fields below it have no value until their setters are
    /// called, because the constructor never creates them. Code reading them from a new store gets
    /// null and must allow for that.
    /// </summary>
    private OptionalFunction optionalFeatures;
    private DBT_PRODUCT_INFO productInfo;
    private DBT_IDENTITY_INFO identityInfo;
    private DBT_PROGRAM_KEY programKey;
    private DBT_GS generalSettings;
    private DBT_UI_PROMPT uiPrompts;
    private DBT_BUTTON buttonSettings;
    private DBT_MENU menuSettings;
    private DBT_GPS gpsSettings;
    private DBT_BLUETOOTH bluetoothSettings;
    private DBT_PATROL_UPDATE patrolUpdate;
    private DBT_VIRTUAL_CLUSTER virtualCluster;
    private DBT_VOICE_RECORDING voiceRecording;
    private DBT_GPIO gpioSettings;
    private DBT_TELEMETRY telemetry;
    private DBT_UPEND upend;
    private DBT_WORK_ALONE workAlone;

    private DBT_PATROL_SYS patrolSystem;

    // DAlarm
    private IList<DBT_DALARM> digitalAlarms;

    // AAlarm
    private IList<DBT_AALARM> analogAlarms;

    /// <summary>
    /// The single basic record stays null at first, while its companion list below starts empty.
    /// The two are set independently and nothing keeps them consistent.
    /// </summary>
    private DBT_SCAN_BASIC scanBasic;
    private IList<DBT_SCAN> scans;

    /// <summary>
    /// The same pairing as the scan fields: a basic record that is null until set, and a list of
    /// roam entries that starts empty.
    /// </summary>
    private DBT_ROAM_BASIC roamBasic;
    private IList<DBT_ROAM> roams;

    // DBT_DMR_
    private DBT_DMR_BASIC dmrBasic;
    private DBT_DMR_ENCRYPT_KEY dmrEncryptKey;
    /// <summary>
    /// This list and the next two share the element type DBT_DMR_ENCRYPT_KEY_T. Only the field an
    /// entry sits in tells the three sets apart, so the compiler will not catch one list being
    /// passed to another's setter.
    /// </summary>
    private IList<DBT_DMR_ENCRYPT_KEY_T> dmrEncryptKeyEntries;

    /// <summary>
    /// A second list of the same element type as dmrEncryptKeyEntries. The constructor gives it its
    /// own empty list, so it is a separate list and not a shared one.
    /// </summary>
    private IList<DBT_DMR_ENCRYPT_KEY_T> dmrEncryptKeyAlternates;

    /// <summary>
    /// A third list of DBT_DMR_ENCRYPT_KEY_T, also created empty and separate from the other two.
    /// </summary>
    private IList<DBT_DMR_ENCRYPT_KEY_T> dmrEncryptKeyExtras;
    private IList<DBT_DCG> dcgs;
    private IList<DBT_DCONTACT> digitalContacts;
    private IList<DBT_RX_GROUP_LIST> rxGroupLists;

    // DBT_PRESET_SMS
    private IList<DBT_PRESET_SMS> presetSms;

    // Process - 2Tone
    private IList<DBT_2TONE_SYS> twoToneSystems;
    private IList<DBT_2TONE_CONTACT> twoToneContacts;
    private IList<DBT_2TONE_PROPERTY> twoToneProperties;

    // Process - 5Tone
    private IList<DBT_5TONE_CODE_SEQ> fiveToneCodeSequences;
    private DBT_5TONE_SIGNAL_CONFIG fiveToneSignalConfig;
    private IList<DBT_5TONE_CODE_TELEGRAM> fiveToneCodeTelegrams;
    private IList<DBT_5TONE_DECODE_DEF> fiveToneDecodeDefs;
    private IList<DBT_5TONE_AUTO_ACK> fiveToneAutoAcks;
    private IList<DBT_5TONE_SYS> fiveToneSystems;
    private IList<DBT_5TONE_CONTACT> fiveToneContacts;
    private IList<DBT_5TONE_PROPERTY> fiveToneProperties;

    // Channel, Zone
    private IList<DBT_ZONE> zones;
    private IList<DBT_CHANNEL> channels;
    // Process - PContact
    private IList<DBT_PCONTACT> personalContacts;
    // CS_*&NS_*
    private DBT_GS secondaryGeneralSettings;
    private CS_DBT_VOICE csVoice;
    /// <summary>
    /// Same type as csVoice but stored separately. A record placed here is not visible through
    /// GetCsVoice.
    /// </summary>
    private CS_DBT_VOICE csVoiceSecondary;
    private CS_DBT_BUTTON csButtons;
    private CS_DBT_MENU csMenu;
    private CS_DBT_ALARM csAlarms;
    private CS_DBT_NET csNet;
    private CS_DBT_SCAN csScan;
    private CS_DBT_GS csGeneralSettings;
    private CS_DBT_GROUP_LIST csGroupList;
    /// <summary>
    /// This NS_ list sits beside the CS_ one-call list that follows. Both start as separate empty
    /// lists and are never merged.
    /// </summary>
    private IList<NS_DBT_ONECALL> nsOneCalls;
    private IList<CS_DBT_ONECALL> csOneCalls;
    private IList<CS_DBT_FIXED_CH_LIST> csFixedChannelLists;
    private IList<CS_DBT_FLEX_CH_LIST> csFlexChannelLists;
    private IList<CS_DBT_DMRCONTACT_LIST> csDmrContactLists;
    private CS_DBT_DMR_ENCRYPT_KEY csDmrEncryptKey;
    private IList<CS_DBT_DMR_ENCRYPT_KEY_T> csDmrEncryptKeyEntries;
    /// <summary>
    /// The ARC4 and AES key lists below are kept apart from csDmrEncryptKeyEntries. Each starts
    /// empty and has its own accessor pair.
    /// </summary>
    private IList<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> csDmrArc4Keys;
    private IList<CS_DBT_DMR_ENCRYPT_KEY_T_AES> csDmrAesKeys;
    private IList<CS_DBT_GROUP> csGroups;
    private IList<CS_DBT_SMS> csSms;
    private IList<CS_DBT_STATUS> csStatuses;

    /// <summary>
    /// Fills in the starting state: the model, empty label and notes, and a fresh empty list for
    /// each list field. The setters are independent, so the order of these calls has no effect on
    /// the result. A new store therefore has modified false and every single-record field null.
    /// </summary>
    public RadioDataStore(Model model)
    {
        // Goes through the private setter. This is the only place radioModel is assigned.
        SetRadioModel(model);
        // Empty strings rather than null let callers read or concatenate label and notes without a
        // null check.
        SetLabel(string.Empty);
        SetNotes(string.Empty);

        //Initialize all collection fields
        SetPresetSms(new List<DBT_PRESET_SMS>());
        // Each list setter here receives a new List<T>. No two fields share a list, so adding to
        // one leaves every other list unchanged.
        SetChannels(new List<DBT_CHANNEL>());

        SetDigitalAlarms(new List<DBT_DALARM>());
        SetAnalogAlarms(new List<DBT_AALARM>());
        SetScans(new List<DBT_SCAN>());
        SetRoams(new List<DBT_ROAM>());

        SetDmrEncryptKeyEntries(new List<DBT_DMR_ENCRYPT_KEY_T>());
        SetDmrEncryptKeyAlternates(new List<DBT_DMR_ENCRYPT_KEY_T>());
        SetDmrEncryptKeyExtras(new List<DBT_DMR_ENCRYPT_KEY_T>());

        SetDcgs(new List<DBT_DCG>());
        SetDigitalContacts(new List<DBT_DCONTACT>());
        SetRxGroupLists(new List<DBT_RX_GROUP_LIST>());

        SetTwoToneSystems(new List<DBT_2TONE_SYS>());
        SetTwoToneContacts(new List<DBT_2TONE_CONTACT>());
        SetTwoToneProperties(new List<DBT_2TONE_PROPERTY>());

        SetFiveToneCodeSequences(new List<DBT_5TONE_CODE_SEQ>());
        SetFiveToneCodeTelegrams(new List<DBT_5TONE_CODE_TELEGRAM>());
        SetFiveToneDecodeDefs(new List<DBT_5TONE_DECODE_DEF>());
        SetFiveToneAutoAcks(new List<DBT_5TONE_AUTO_ACK>());
        SetFiveToneSystems(new List<DBT_5TONE_SYS>());
        SetFiveToneContacts(new List<DBT_5TONE_CONTACT>());
        SetFiveToneProperties(new List<DBT_5TONE_PROPERTY>());

        SetZones(new List<DBT_ZONE>());
        SetPersonalContacts(new List<DBT_PCONTACT>());
        // Assigned directly because SiteInfos is a public field with no setter.
        this.SiteInfos = new List<DBT_SITE_INFO>();
        SetNsOneCalls(new List<NS_DBT_ONECALL>());
        SetCsOneCalls(new List<CS_DBT_ONECALL>());
        SetCsFixedChannelLists(new List<CS_DBT_FIXED_CH_LIST>());
        SetCsFlexChannelLists(new List<CS_DBT_FLEX_CH_LIST>());
        SetCsDmrContactLists(new List<CS_DBT_DMRCONTACT_LIST>());
        SetCsDmrEncryptKeyEntries(new List<CS_DBT_DMR_ENCRYPT_KEY_T>());
        SetCsDmrArc4Keys(new List<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>());
        SetCsDmrAesKeys(new List<CS_DBT_DMR_ENCRYPT_KEY_T_AES>());
        SetCsGroups(new List<CS_DBT_GROUP>());
        SetCsSms(new List<CS_DBT_SMS>());
        // After this last call every list field holds an empty list, while every single-record
        // field is still null.
        SetCsStatuses(new List<CS_DBT_STATUS>());
    }

    /// <summary>
    /// Returns whatever SetLabel last stored. That may be null if a caller passed null, because no
    /// setter here checks its argument.
    /// </summary>
    public string GetLabel() { return label; }
    public void SetLabel(string value) { label = value; }

    public string GetNotes() { return notes; }
    public void SetNotes(string value) { notes = value; }

    public bool GetModified() { return modified; }
    /// <summary>
    /// The only way to change the flag. Both true and false are accepted at any time.
    /// </summary>
    public void SetModified(bool value) { modified = value; }

    public Model GetRadioModel() { return radioModel; }
    /// <summary>
    /// Private, so the model cannot be swapped after construction. A store for another model has to
    /// be a new instance.
    /// </summary>
    private void SetRadioModel(Model value) { radioModel = value; }

    /// <summary>
    /// This getter and the single-record getters that follow return null until the matching setter
    /// has been called.
    /// </summary>
    public OptionalFunction GetOptionalFeatures() { return optionalFeatures; }
    public void SetOptionalFeatures(OptionalFunction value) { optionalFeatures = value; }

    public DBT_PRODUCT_INFO GetProductInfo() { return productInfo; }
    public void SetProductInfo(DBT_PRODUCT_INFO value) { productInfo = value; }

    public DBT_IDENTITY_INFO GetIdentityInfo() { return identityInfo; }
    public void SetIdentityInfo(DBT_IDENTITY_INFO value) { identityInfo = value; }

    public DBT_PROGRAM_KEY GetProgramKey() { return programKey; }
    public void SetProgramKey(DBT_PROGRAM_KEY value) { programKey = value; }

    public DBT_GS GetGeneralSettings() { return generalSettings; }
    public void SetGeneralSettings(DBT_GS value) { generalSettings = value; }

    public DBT_UI_PROMPT GetUiPrompts() { return uiPrompts; }
    public void SetUiPrompts(DBT_UI_PROMPT value) { uiPrompts = value; }

    public DBT_BUTTON GetButtonSettings() { return buttonSettings; }
    public void SetButtonSettings(DBT_BUTTON value) { buttonSettings = value; }

    public DBT_MENU GetMenuSettings() { return menuSettings; }
    public void SetMenuSettings(DBT_MENU value) { menuSettings = value; }

    public DBT_GPS GetGpsSettings() { return gpsSettings; }
    public void SetGpsSettings(DBT_GPS value) { gpsSettings = value; }

    public DBT_BLUETOOTH GetBluetoothSettings() { return bluetoothSettings; }
    public void SetBluetoothSettings(DBT_BLUETOOTH value) { bluetoothSettings = value; }

    public DBT_PATROL_UPDATE GetPatrolUpdate() { return patrolUpdate; }
    public void SetPatrolUpdate(DBT_PATROL_UPDATE value) { patrolUpdate = value; }

    public DBT_VIRTUAL_CLUSTER GetVirtualCluster() { return virtualCluster; }
    public void SetVirtualCluster(DBT_VIRTUAL_CLUSTER value) { virtualCluster = value; }

    public DBT_VOICE_RECORDING GetVoiceRecording() { return voiceRecording; }
    public void SetVoiceRecording(DBT_VOICE_RECORDING value) { voiceRecording = value; }

    public DBT_GPIO GetGpioSettings() { return gpioSettings; }
    public void SetGpioSettings(DBT_GPIO value) { gpioSettings = value; }

    public DBT_TELEMETRY GetTelemetry() { return telemetry; }
    public void SetTelemetry(DBT_TELEMETRY value) { telemetry = value; }

    public DBT_UPEND GetUpend() { return upend; }
    public void SetUpend(DBT_UPEND value) { upend = value; }

    public DBT_WORK_ALONE GetWorkAlone() { return workAlone; }
    public void SetWorkAlone(DBT_WORK_ALONE value) { workAlone = value; }

    public DBT_PATROL_SYS GetPatrolSystem() { return patrolSystem; }
    public void SetPatrolSystem(DBT_PATROL_SYS value) { patrolSystem = value; }

    /// <summary>
    /// List setters store the given reference without copying it. They accept null or a fixed-size
    /// IList such as an array. Adding to an array-backed IList throws NotSupportedException, and
    /// later getters return that same reference.
    /// </summary>
    public IList<DBT_DALARM> GetDigitalAlarms() { return digitalAlarms; }
    public void SetDigitalAlarms(IList<DBT_DALARM> value) { digitalAlarms = value; }

    public IList<DBT_AALARM> GetAnalogAlarms() { return analogAlarms; }
    public void SetAnalogAlarms(IList<DBT_AALARM> value) { analogAlarms = value; }

    /// <summary>
    /// Returns null until set, unlike GetScans, which starts out returning an empty list.
    /// </summary>
    public DBT_SCAN_BASIC GetScanBasic() { return scanBasic; }
    public void SetScanBasic(DBT_SCAN_BASIC value) { scanBasic = value; }

    public IList<DBT_SCAN> GetScans() { return scans; }
    public void SetScans(IList<DBT_SCAN> value) { scans = value; }

    public DBT_ROAM_BASIC GetRoamBasic() { return roamBasic; }
    public void SetRoamBasic(DBT_ROAM_BASIC value) { roamBasic = value; }

    public IList<DBT_ROAM> GetRoams() { return roams; }
    public void SetRoams(IList<DBT_ROAM> value) { roams = value; }

    public DBT_DMR_BASIC GetDmrBasic() { return dmrBasic; }
    public void SetDmrBasic(DBT_DMR_BASIC value) { dmrBasic = value; }

    public DBT_DMR_ENCRYPT_KEY GetDmrEncryptKey() { return dmrEncryptKey; }
    public void SetDmrEncryptKey(DBT_DMR_ENCRYPT_KEY value) { dmrEncryptKey = value; }

    /// <summary>
    /// Returns the list itself. Items a caller adds to or removes from it are seen by every later
    /// caller of this getter.
    /// </summary>
    public IList<DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyEntries() { return dmrEncryptKeyEntries; }
    public void SetDmrEncryptKeyEntries(IList<DBT_DMR_ENCRYPT_KEY_T> value) { dmrEncryptKeyEntries = value; }

    public IList<DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyAlternates() { return dmrEncryptKeyAlternates; }
    public void SetDmrEncryptKeyAlternates(IList<DBT_DMR_ENCRYPT_KEY_T> value) { dmrEncryptKeyAlternates = value; }

    public IList<DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyExtras() { return dmrEncryptKeyExtras; }
    public void SetDmrEncryptKeyExtras(IList<DBT_DMR_ENCRYPT_KEY_T> value) { dmrEncryptKeyExtras = value; }

    public IList<DBT_DCG> GetDcgs() { return dcgs; }
    public void SetDcgs(IList<DBT_DCG> value) { dcgs = value; }

    public IList<DBT_DCONTACT> GetDigitalContacts() { return digitalContacts; }
    public void SetDigitalContacts(IList<DBT_DCONTACT> value) { digitalContacts = value; }

    public IList<DBT_RX_GROUP_LIST> GetRxGroupLists() { return rxGroupLists; }
    public void SetRxGroupLists(IList<DBT_RX_GROUP_LIST> value) { rxGroupLists = value; }

    public IList<DBT_PRESET_SMS> GetPresetSms() { return presetSms; }
    public void SetPresetSms(IList<DBT_PRESET_SMS> value) { presetSms = value; }

    public IList<DBT_2TONE_SYS> GetTwoToneSystems() { return twoToneSystems; }
    public void SetTwoToneSystems(IList<DBT_2TONE_SYS> value) { twoToneSystems = value; }

    public IList<DBT_2TONE_CONTACT> GetTwoToneContacts() { return twoToneContacts; }
    public void SetTwoToneContacts(IList<DBT_2TONE_CONTACT> value) { twoToneContacts = value; }

    public IList<DBT_2TONE_PROPERTY> GetTwoToneProperties() { return twoToneProperties; }
    public void SetTwoToneProperties(IList<DBT_2TONE_PROPERTY> value) { twoToneProperties = value; }

    public IList<DBT_5TONE_CODE_SEQ> GetFiveToneCodeSequences() { return fiveToneCodeSequences; }
    public void SetFiveToneCodeSequences(IList<DBT_5TONE_CODE_SEQ> value) { fiveToneCodeSequences = value; }

    /// <summary>
    /// The only single record in the 5-tone group. It stays null on a new store, while the 5-tone
    /// lists around it start empty.
    /// </summary>
    public DBT_5TONE_SIGNAL_CONFIG GetFiveToneSignalConfig() { return fiveToneSignalConfig; }
    public void SetFiveToneSignalConfig(DBT_5TONE_SIGNAL_CONFIG value) { fiveToneSignalConfig = value; }

    public IList<DBT_5TONE_CODE_TELEGRAM> GetFiveToneCodeTelegrams() { return fiveToneCodeTelegrams; }
    public void SetFiveToneCodeTelegrams(IList<DBT_5TONE_CODE_TELEGRAM> value) { fiveToneCodeTelegrams = value; }

    public IList<DBT_5TONE_DECODE_DEF> GetFiveToneDecodeDefs() { return fiveToneDecodeDefs; }
    public void SetFiveToneDecodeDefs(IList<DBT_5TONE_DECODE_DEF> value) { fiveToneDecodeDefs = value; }

    public IList<DBT_5TONE_AUTO_ACK> GetFiveToneAutoAcks() { return fiveToneAutoAcks; }
    public void SetFiveToneAutoAcks(IList<DBT_5TONE_AUTO_ACK> value) { fiveToneAutoAcks = value; }

    public IList<DBT_5TONE_SYS> GetFiveToneSystems() { return fiveToneSystems; }
    public void SetFiveToneSystems(IList<DBT_5TONE_SYS> value) { fiveToneSystems = value; }

    public IList<DBT_5TONE_CONTACT> GetFiveToneContacts() { return fiveToneContacts; }
    public void SetFiveToneContacts(IList<DBT_5TONE_CONTACT> value) { fiveToneContacts = value; }

    public IList<DBT_5TONE_PROPERTY> GetFiveToneProperties() { return fiveToneProperties; }
    public void SetFiveToneProperties(IList<DBT_5TONE_PROPERTY> value) { fiveToneProperties = value; }

    public IList<DBT_ZONE> GetZones() { return zones; }
    public void SetZones(IList<DBT_ZONE> value) { zones = value; }

    /// <summary>
    /// Channels and zones are stored in separate lists. Nothing in this class checks that the two
    /// refer to each other in a consistent way.
    /// </summary>
    public IList<DBT_CHANNEL> GetChannels() { return channels; }
    public void SetChannels(IList<DBT_CHANNEL> value) { channels = value; }

    public IList<DBT_PCONTACT> GetPersonalContacts() { return personalContacts; }
    public void SetPersonalContacts(IList<DBT_PCONTACT> value) { personalContacts = value; }

    /// <summary>
    /// Has the same type as GetGeneralSettings but reads a separate field.
    /// </summary>
    public DBT_GS GetSecondaryGeneralSettings() { return secondaryGeneralSettings; }
    public void SetSecondaryGeneralSettings(DBT_GS value) { secondaryGeneralSettings = value; }

    public CS_DBT_VOICE GetCsVoice() { return csVoice; }
    public void SetCsVoice(CS_DBT_VOICE value) { csVoice = value; }

    /// <summary>
    /// Reads csVoiceSecondary, not csVoice, even though both hold CS_DBT_VOICE records.
    /// </summary>
    public CS_DBT_VOICE GetCsVoiceSecondary() { return csVoiceSecondary; }
    public void SetCsVoiceSecondary(CS_DBT_VOICE value) { csVoiceSecondary = value; }

    public CS_DBT_BUTTON GetCsButtons() { return csButtons; }
    public void SetCsButtons(CS_DBT_BUTTON value) { csButtons = value; }

    public CS_DBT_MENU GetCsMenu() { return csMenu; }
    public void SetCsMenu(CS_DBT_MENU value) { csMenu = value; }

    public CS_DBT_ALARM GetCsAlarms() { return csAlarms; }
    public void SetCsAlarms(CS_DBT_ALARM value) { csAlarms = value; }

    public CS_DBT_NET GetCsNet() { return csNet; }
    public void SetCsNet(CS_DBT_NET value) { csNet = value; }

    public CS_DBT_SCAN GetCsScan() { return csScan; }
    public void SetCsScan(CS_DBT_SCAN value) { csScan = value; }

    public CS_DBT_GS GetCsGeneralSettings() { return csGeneralSettings; }
    public void SetCsGeneralSettings(CS_DBT_GS value) { csGeneralSettings = value; }

    public CS_DBT_GROUP_LIST GetCsGroupList() { return csGroupList; }
    public void SetCsGroupList(CS_DBT_GROUP_LIST value) { csGroupList = value; }

    public IList<NS_DBT_ONECALL> GetNsOneCalls() { return nsOneCalls; }
    public void SetNsOneCalls(IList<NS_DBT_ONECALL> value) { nsOneCalls = value; }

    public IList<CS_DBT_ONECALL> GetCsOneCalls() { return csOneCalls; }
    public void SetCsOneCalls(IList<CS_DBT_ONECALL> value) { csOneCalls = value; }

    public IList<CS_DBT_FIXED_CH_LIST> GetCsFixedChannelLists() { return csFixedChannelLists; }
    public void SetCsFixedChannelLists(IList<CS_DBT_FIXED_CH_LIST> value) { csFixedChannelLists = value; }

    public IList<CS_DBT_FLEX_CH_LIST> GetCsFlexChannelLists() { return csFlexChannelLists; }
    public void SetCsFlexChannelLists(IList<CS_DBT_FLEX_CH_LIST> value) { csFlexChannelLists = value; }

    public IList<CS_DBT_DMRCONTACT_LIST> GetCsDmrContactLists() { return csDmrContactLists; }
    public void SetCsDmrContactLists(IList<CS_DBT_DMRCONTACT_LIST> value) { csDmrContactLists = value; }

    /// <summary>
    /// The single CS_ key record is null until set. The CS_ key lists next to it start empty.
    /// </summary>
    public CS_DBT_DMR_ENCRYPT_KEY GetCsDmrEncryptKey() { return csDmrEncryptKey; }
    public void SetCsDmrEncryptKey(CS_DBT_DMR_ENCRYPT_KEY value) { csDmrEncryptKey = value; }

    public IList<CS_DBT_DMR_ENCRYPT_KEY_T> GetCsDmrEncryptKeyEntries() { return csDmrEncryptKeyEntries; }
    public void SetCsDmrEncryptKeyEntries(IList<CS_DBT_DMR_ENCRYPT_KEY_T> value) { csDmrEncryptKeyEntries = value; }

    public IList<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> GetCsDmrArc4Keys() { return csDmrArc4Keys; }
    public void SetCsDmrArc4Keys(IList<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> value) { csDmrArc4Keys = value; }

    public IList<CS_DBT_DMR_ENCRYPT_KEY_T_AES> GetCsDmrAesKeys() { return csDmrAesKeys; }
    public void SetCsDmrAesKeys(IList<CS_DBT_DMR_ENCRYPT_KEY_T_AES> value) { csDmrAesKeys = value; }

    public IList<CS_DBT_GROUP> GetCsGroups() { return csGroups; }
    public void SetCsGroups(IList<CS_DBT_GROUP> value) { csGroups = value; }

    public IList<CS_DBT_SMS> GetCsSms() { return csSms; }
    public void SetCsSms(IList<CS_DBT_SMS> value) { csSms = value; }

    public IList<CS_DBT_STATUS> GetCsStatuses() { return csStatuses; }
    /// <summary>
    /// Like every list setter, this replaces the stored reference outright. A list obtained earlier
    /// from GetCsStatuses keeps pointing to the old list.
    /// </summary>
    public void SetCsStatuses(IList<CS_DBT_STATUS> value) { csStatuses = value; }
}

#endregion RadioDataStore

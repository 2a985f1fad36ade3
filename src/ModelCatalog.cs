/*
 * Keeps a static catalog of radio model presets and shared session values. It also offers helpers
 * that build default code plugs, convert fixed-size name fields between strings and bytes, fill
 * list items and numeric controls, and match model codes against firmware versions. The static
 * constructor builds the sixteen PresetModel fields once. GetAllModels, GetPrimaryModels and the
 * lookup and predicate methods then hand out or compare those same instances, so a change to a
 * preset is seen by every caller. BuildCodePlug draws each default record from a
 * RadioConfigBuilder and two key helpers and wires them into a new RadioDataStore.
 * ComputeCodePlugChecksum walks that store table by table into one MD5 text. GetDataFolder caches
 * its path in a static field for all later calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using BFDX_Common;
using BFDX.IO.USB;
using BFDX.Windows.Forms;
using DM037_V2.Model;

public sealed class ModelCatalog
{
    // Fields
    public static RadioDataStore CurrentCodePlug;
    /// <summary>
    /// Public static slots that the rest of the program reads and writes. Nothing in this class
    /// assigns SelectedModel, OptionalFunctions or IsLoaded except the IsLoaded default of false.
    /// </summary>
    public static Model SelectedModel;
    public static OptionalFunction OptionalFunctions;
    public static bool IsLoaded;
    /// <summary>
    /// Both lists are created empty by the static constructor, so they are non-null before any
    /// member of this class can be reached.
    /// </summary>
    public static IList<DBT_CHANNEL> ChannelList;
    public static IList<DBT_RX_GROUP_LIST> RxGroupList;
    /// <summary>
    /// Cached data folder path. It is empty until the first GetDataFolder call builds it, and it is
    /// reused after that.
    /// </summary>
    private static string dataFolder;
    /// <summary>
    /// Starts as a new CallbackSlot and is swapped wholesale by SetSessionState. GetSessionState
    /// returns the current instance, not a copy.
    /// </summary>
    private static CallbackSlot sessionState;
    /// <summary>
    /// Set to 10086 by the static constructor; this class only stores it.
    /// </summary>
    public static int DefaultPort;
    /// <summary>
    /// IPAddress.Any is the wildcard address that a socket can bind to so it accepts on every local
    /// interface.
    /// </summary>
    public static IPAddress AnyAddress;
    /// <summary>
    /// Stays null until other code assigns it. BuildChannelListItems, BuildContactListItems,
    /// BuildTypeListItems, BuildCodeTelegramListItems and SetNumericValueSafe index it directly, so
    /// it must be loaded first. A missing key throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, string> LocalizedStrings;
    /// <summary>
    /// Sixteen presets, each built once by the static constructor. The lookup and predicate methods
    /// compare against their ModelCode values, so the presets must stay non-null after start-up.
    /// </summary>
    public static Model PresetModel01;
    public static Model PresetModel02;
    public static Model PresetModel03;
    public static Model PresetModel04;
    public static Model PresetModel05;
    public static Model PresetModel06;
    public static Model PresetModel07;
    public static Model PresetModel08;
    public static Model PresetModel09;
    public static Model PresetModel10;
    public static Model PresetModel11;
    public static Model PresetModel12;
    public static Model PresetModel13;
    public static Model PresetModel14;
    public static Model PresetModel15;
    public static Model PresetModel16;

    // Methods
    static ModelCatalog()
    {
        // The shared defaults are set before any preset is built, and each preset then gets its
        // own DeviceInfo from CreateUsbDeviceInfo.
        CurrentCodePlug = null;
        IsLoaded = false;
        ChannelList = new List<DBT_CHANNEL>();
        RxGroupList = new List<DBT_RX_GROUP_LIST>();
        sessionState = new CallbackSlot();
        // The port and the wildcard address are only stored here for other code to read.
        DefaultPort = 10086;
        AnyAddress = System.Net.IPAddress.Any;
        LocalizedStrings = null;

        // The ModelFunctionX arguments are positional feature groups, with null for a group the
        // preset leaves out. The last three are ChannelX lists. After them come seven booleans, an
        // optional string, and six integers that differ between presets: this one passes 43, 255,
        // 1024, 128, 32, 1000, while PresetModel04 passes 140 and 512 in the second and last
        // places.
        PresetModel01 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778269984), StringLookup.fix(778269969), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, true, false, true, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, false, false, false, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, true, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, true, true, false, false, StringLookup.fix(778269984), 43, 255, 1024, 128, 32, 1000);

        // Uses the same three strings as PresetModel01 but passes string.Empty where 01 repeats
        // its first string. It also differs in some button, menu, GPS and DMR flags and in the
        // first boolean after ModelFunctionX. GetModelByCode maps a code equal to this preset's
        // ModelCode back to PresetModel01.
        PresetModel02 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778269984), StringLookup.fix(778269969), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, true, false, true, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, true, true, true, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, false, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            false, true, true, true, false, true, false, string.Empty, 43, 255, 1024, 128, 32, 1000);

        // Has its own first two strings, and its first ChannelX list ends in three true flags.
        // IsDwvOrDwzModel pairs it with PresetModel07, and IsVersionCompatible accepts both at any
        // version.
        PresetModel03 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778269952), StringLookup.fix(778270443), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, true, false, true, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, false, false, false, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, true, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, true, true),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, false, false, true, false, string.Empty, 43, 255, 1024, 128, 32, 1000);

        // One of the four presets in GetPrimaryModels. Its integers 140 and 512 replace the 255
        // and 1000 of PresetModel01, and GetModelByCode maps PresetModel05's code to it.
        PresetModel04 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270426), StringLookup.fix(778270410), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, true, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, false, false, false, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, true, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, true, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, true, true, false, false, StringLookup.fix(778270426), 43, 140, 1024, 128, 32, 512);

        // Uses the same strings as PresetModel04 with string.Empty in the later string slot.
        // GetModelByCode therefore routes a code equal to this one's ModelCode to PresetModel04.
        PresetModel05 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270426), StringLookup.fix(778270410), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, true, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, true, true, true, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, false, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            false, true, true, true, false, true, false, string.Empty, 43, 140, 1024, 128, 32, 512);

        // From here through PresetModel10 the second boolean after the FrequencyRange is true, and
        // GeneralSettingX has different flags from PresetModel01. This preset is also in
        // GetPrimaryModels.
        PresetModel06 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270405), StringLookup.fix(778270377), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, true, true),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, false, false, false, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, true, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, true, true, false, false, StringLookup.fix(778270405), 43, 255, 1024, 128, 32, 1000);

        // Mirrors PresetModel03's feature groups under its own strings. IsDwvOrDwzModel and
        // IsVersionCompatible treat the two as a pair.
        PresetModel07 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270360), StringLookup.fix(778270336), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, true, true),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, false, false, false, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, true, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, true, true),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, false, false, true, false, string.Empty, 43, 255, 1024, 128, 32, 1000);

        // The fourth member of GetPrimaryModels. It uses the 140 and 512 integer pair, and
        // GetModelByCode maps PresetModel10's code to it.
        PresetModel08 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270323), StringLookup.fix(778270310), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, true, true),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, true, true, true, true, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, true, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, true, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, true),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, true, true, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            true, true, true, true, true, false, false, StringLookup.fix(778270323), 43, 140, 1024, 128, 32, 512);

        // Uses the same first two strings as PresetModel06. GetModelByCode maps a code equal to
        // this preset's ModelCode to PresetModel06.
        PresetModel09 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270405), StringLookup.fix(778270377), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, true, true, true, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, true, false, true, false, true, true, false, true, false, true, true, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(true, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            false, true, true, true, false, true, false, string.Empty, 43, 255, 1024, 128, 32, 1000);

        // Uses the same first two strings as PresetModel08, and GetModelByCode maps its code
        // there.
        PresetModel10 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270323), StringLookup.fix(778270310), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, true, true, true, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, false, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, true, true, true, false, true, false, true, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, true, true, true, false, false, true, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            false, true, true, true, false, true, false, string.Empty, 43, 140, 1024, 128, 32, 512);

        // Differs from the DMR-style presets above: every DMRSettingX flag is false, ContactGroupX
        // is false, and the PhoneX and PatrolX slots are filled. It passes 44 as the first
        // integer. GetModelByCode returns this preset for PresetModel12's code and for any code it
        // does not recognise.
        PresetModel11 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270289), StringLookup.fix(778270266), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.UISettingX(false, true, true, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, true, false, true, false, false),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, true, true, true, false, true, false, true, false, false, true, true, false),
                new ModelFunctionX.GPSX(false, false, false, false, false, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, false),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(false, false, false, false, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(false),
                new ModelFunctionX.PhoneX(true),
                new ModelFunctionX.PatrolX(true),
                new ModelFunctionX.ChannelX(false, true, true, true, false, false, false, false, false, false, true, false, true, false, false, false, true, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, true, true, false, false, true, true, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, true, false, false, false, false, false, false, true, true, true, false, true, false, true, false, true, true, false, false, false)),
            false, true, false, true, true, false, false, StringLookup.fix(778270289), 44, 140, 1024, 128, 32, 1000);

        // Here and in PresetModel16 the ButtonSetting, Bluetooth, GPIO, DMR, encryption and
        // contact-group slots are null, while the analog alarm, scan and roam slots are filled.
        // Code that reads ModelFunction, such as the ButtonSetting check in BuildCodePlug, meets
        // null in those slots. The integer tail 42, 140, 512, 32, 16, 512 is the smallest of all
        // presets.
        PresetModel12 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270289), StringLookup.fix(778270261), StringLookup.fix(778270870), new FrequencyRange(400, 480), false, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, false, false, false, false, true, false, false, false),
                new ModelFunctionX.UISettingX(true, false, true, false, false, false, false),
                null,
                new ModelFunctionX.MenuSettingX(true, false, true, true, false, false, true, false, true, false, false, false, false, true, false, false, false, true, true, false),
                new ModelFunctionX.GPSX(false, true, false, false, false, false),
                null,
                null,
                new ModelFunctionX.DigitAlarmX(true, false, false),
                new ModelFunctionX.AnalogAlarmX(true),
                new ModelFunctionX.ScanX(true),
                new ModelFunctionX.RoamX(true),
                null,
                null,
                null,
                new ModelFunctionX.PhoneX(true),
                new ModelFunctionX.PatrolX(true),
                new ModelFunctionX.ChannelX(false, true, true, true, false, false, false, true, false, false, false, false, false, false, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, true, false, false, false, true, false, false, false, false, false, false, false, true, false, false, true, true, false, false, false)),
            false, false, false, true, false, true, false, string.Empty, 42, 140, 512, 32, 16, 512);

        // The only preset whose fourth boolean after the FrequencyRange is true. It passes 46 as
        // the first integer and leaves all GPSX flags false.
        PresetModel13 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270244), StringLookup.fix(778270217), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, false, true,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.UISettingX(false, true, true, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, true, true, false, true, false, false),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, true, true, true, false, true, false, true, false, false, true, true, false),
                new ModelFunctionX.GPSX(false, false, false, false, false, false),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, false),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(false, false, false, false, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(false),
                new ModelFunctionX.PhoneX(true),
                new ModelFunctionX.PatrolX(true),
                new ModelFunctionX.ChannelX(false, true, true, true, false, false, false, false, false, false, true, false, true, false, false, false, true, true, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, true, true, false, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, true, false, false, false, false, false, false, true, true, true, false, true, false, false, false, true, true, false, false, false)),
            false, true, false, false, true, true, false, string.Empty, 46, 140, 1024, 128, 32, 1000);

        // The only preset whose third boolean after the FrequencyRange is true. Like
        // PresetModel15, it sets the last boolean before the string slot to true and passes 48 as
        // the first integer.
        PresetModel14 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270712), StringLookup.fix(778270700), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, false, true, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, true, true, true, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, false, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, false, true, true, false, false, false, true, false, true, false, true, true, false, false, false, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, true, true, false, false, false, true, false, true, true, true, true, false, false, true, true, false, false, false)),
            false, true, true, false, false, true, true, string.Empty, 48, 140, 1024, 128, 32, 512);

        // Shares PresetModel14's feature groups except the second boolean after the FrequencyRange
        // and a few channel flags. IsDxgOrDxhModel, SupportsMinorVersion and IsVersionCompatible
        // all treat the two as a pair.
        PresetModel15 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270687), StringLookup.fix(778270659), StringLookup.fix(778270870), new FrequencyRange(400, 480), true, true, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(false, true, false, false, false, false, true, false, false),
                new ModelFunctionX.UISettingX(false, true, false, false, false, true, true),
                new ModelFunctionX.ButtonSettingX(true, true, true, true, false, true, true, true, false, true, true, true, false, true),
                new ModelFunctionX.MenuSettingX(false, false, false, false, true, false, false, true, false, true, true, false, true, false, true, false, true, false, false, false),
                new ModelFunctionX.GPSX(false, false, true, true, false, true),
                new ModelFunctionX.BluetoothX(true),
                new ModelFunctionX.GPIOX(true),
                new ModelFunctionX.DigitAlarmX(false, true, true),
                null,
                null,
                null,
                new ModelFunctionX.DMRSettingX(true, true, true, true, false),
                new ModelFunctionX.EncryptX(true, true),
                new ModelFunctionX.ContactGroupX(true),
                null,
                null,
                new ModelFunctionX.ChannelX(false, false, false, false, false, true, true, false, false, false, true, false, true, false, true, true, false, false, false, false, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, false, true, true, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, true, true, false, false, false, true, false, true, true, true, true, false, false, true, false, false, false, false)),
            false, true, true, false, false, true, true, string.Empty, 48, 140, 1024, 128, 32, 512);

        // Same layout as PresetModel12, including the null groups, but with its own strings, the
        // first GeneralSettingX flag true, and the fourth boolean before the string slot false.
        PresetModel16 = new Model(CreateUsbDeviceInfo(), StringLookup.fix(778270642), StringLookup.fix(778270629), StringLookup.fix(778270870), new FrequencyRange(400, 480), false, false, false, false,
            new ModelFunctionX(
                new ModelFunctionX.GeneralSettingX(true, false, false, false, false, true, false, false, false),
                new ModelFunctionX.UISettingX(true, false, true, false, false, false, false),
                null,
                new ModelFunctionX.MenuSettingX(true, false, true, true, false, false, true, false, true, false, false, false, false, true, false, false, false, true, true, false),
                new ModelFunctionX.GPSX(false, true, false, false, false, false),
                null,
                null,
                new ModelFunctionX.DigitAlarmX(true, false, false),
                new ModelFunctionX.AnalogAlarmX(true),
                new ModelFunctionX.ScanX(true),
                new ModelFunctionX.RoamX(true),
                null,
                null,
                null,
                new ModelFunctionX.PhoneX(true),
                new ModelFunctionX.PatrolX(true),
                new ModelFunctionX.ChannelX(false, true, true, true, false, false, false, true, false, false, false, false, false, false, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, true, false, false, true, true, false, false, false),
                new ModelFunctionX.ChannelX(false, false, false, true, false, false, false, true, false, false, false, false, false, false, false, true, false, false, true, true, false, false, false)),
            false, false, false, false, false, true, false, string.Empty, 42, 140, 512, 32, 16, 512);
    }

    /// <summary>
    /// The path is built once, from the Personal folder, the application company name and the
    /// product name, each followed by the same fixed separator string.
    /// </summary>
    public static string GetDataFolder()
    {
        // IsNullOrWhiteSpace also covers the null state the field has before the first call.
        if (string.IsNullOrWhiteSpace(dataFolder))
        {
            dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringLookup.fix(778270612);
            // A blank company or product name is skipped, so the path has one level fewer instead
            // of an empty segment.
            if (!string.IsNullOrWhiteSpace(Application.CompanyName))
            {
                dataFolder = dataFolder + Application.CompanyName + StringLookup.fix(778270612);
            }
            if (!string.IsNullOrWhiteSpace(Application.ProductName))
            {
                dataFolder = dataFolder + Application.ProductName + StringLookup.fix(778270612);
            }
        }
        // This check runs on every call, not only the first, so a data folder deleted while the
        // program runs is created again on the next call.
        if (!Directory.Exists(dataFolder))
        {
            Directory.CreateDirectory(dataFolder);
            // Template files are copied only when the folder is newly created. An existing folder
            // is never topped up, and a missing template folder leaves the new folder empty.
            DirectoryInfo templateFolder = new DirectoryInfo(Application.StartupPath + StringLookup.fix(778270604));
            if (templateFolder.Exists)
            {
                foreach (FileInfo file in templateFolder.GetFiles())
                {
                    // Passing true overwrites a file of the same name, though the folder was
                    // created just above.
                    file.CopyTo(Path.Combine(dataFolder, file.Name), true);
                }
            }
        }
        return dataFolder;
    }

    /// <summary>
    /// Returns the shared instance itself, so changes made through it are seen by every later
    /// caller.
    /// </summary>
    internal static CallbackSlot GetSessionState()
    {
        return sessionState;
    }

    internal static void SetSessionState(CallbackSlot state)
    {
        sessionState = state;
    }

    /// <summary>
    /// Builds a default code plug for the model. Each collection is replaced with a fresh list
    /// before items are added, so the Get... calls below always hit the newly set list.
    /// </summary>
    public RadioDataStore BuildCodePlug(Model model, OptionalFunction optionalFunction)
    {
        // Both key helpers are used near the end: KeyFactory for the three DMR key lists and
        // KeyManager2 for the CS key lists.
        KeyFactory keyFactory = new KeyFactory();
        KeyManager2 keyManager = new KeyManager2();
        RadioDataStore list = new RadioDataStore(model);
        // Optional features and product info go onto the store before the builders that receive
        // the store itself run. Those builders get the partly built store, so moving these calls
        // can change what they see.
        list.SetOptionalFeatures(optionalFunction);
        RadioConfigBuilder convertTool = new RadioConfigBuilder();
        list.SetProductInfo(convertTool.BuildProductInfo(list));
        list.SetIdentityInfo(convertTool.BuildIdentityInfo());
        // Normally the display name comes from the model. A model whose ProductName matches the
        // fixed string checked below gets a different fixed name instead, and that name feeds both
        // the general settings and the secondary general settings further down.
        string strDispModelName = model.DispProductName;
        if (model.ProductName.Equals(StringLookup.fix(778270289)))
        {
            strDispModelName = StringLookup.fix(778270585);
        }
        list.SetGeneralSettings(convertTool.BuildGeneralSettings(strDispModelName));
        list.SetUiPrompts(convertTool.BuildUiPrompt());
        // The preset button layout is used only when the model's button setting has BtnLstR.
        if (model.ModelFunction.ButtonSetting.BtnLstR)
        {
            list.SetButtonSettings(convertTool.BuildPresetButtons());
        }
        else
        {
            list.SetButtonSettings(convertTool.BuildDefaultButtons());
        }
        list.SetMenuSettings(convertTool.BuildMenuVisibility());
        list.SetGpsSettings(convertTool.BuildGpsSettings());
        list.SetBluetoothSettings(convertTool.BuildBluetoothSettings());
        list.SetPatrolUpdate(convertTool.BuildPatrolUpdate());
        list.SetVoiceRecording(convertTool.BuildVoiceRecording());
        list.SetGpioSettings(convertTool.BuildGpioSettings());
        list.SetTelemetry(convertTool.BuildTelemetry());
        list.SetUpend(convertTool.BuildUpendSettings());
        list.SetWorkAlone(convertTool.BuildWorkAloneSettings());
        list.SetPatrolSystem(convertTool.BuildPatrolSys());
        list.SetDmrBasic(convertTool.BuildDmrBasic());
        // Each of the three DMR key lists starts as a new list with one entry. The entries come
        // from CreateKeyEntry with indices 0, 5 and 6 in that order.
        list.SetDmrEncryptKey(convertTool.BuildDmrEncryptKey(list));
        list.SetDmrEncryptKeyEntries((IList<DBT_DMR_ENCRYPT_KEY_T>)new List<DBT_DMR_ENCRYPT_KEY_T>());
        list.GetDmrEncryptKeyEntries().Add(keyFactory.CreateKeyEntry(list, 0));
        list.SetDmrEncryptKeyAlternates((IList<DBT_DMR_ENCRYPT_KEY_T>)new List<DBT_DMR_ENCRYPT_KEY_T>());
        list.GetDmrEncryptKeyAlternates().Add(keyFactory.CreateKeyEntry(list, 5));
        list.SetDmrEncryptKeyExtras((IList<DBT_DMR_ENCRYPT_KEY_T>)new List<DBT_DMR_ENCRYPT_KEY_T>());
        list.GetDmrEncryptKeyExtras().Add(keyFactory.CreateKeyEntry(list, 6));
        list.SetDcgs((IList<DBT_DCG>)new List<DBT_DCG>());
        // Two DCG entries are built by identical calls, so the store starts with two DCG records.
        list.GetDcgs().Add(convertTool.BuildDcgEntry(list));
        list.GetDcgs().Add(convertTool.BuildDcgEntry(list));
        list.SetDigitalContacts((IList<DBT_DCONTACT>)new List<DBT_DCONTACT>());
        list.GetDigitalContacts().Add(convertTool.BuildDContact(RadioEnums.ContactAction.Group, list));
        list.SetRxGroupLists((IList<DBT_RX_GROUP_LIST>)new List<DBT_RX_GROUP_LIST>());
        list.GetRxGroupLists().Add(convertTool.BuildRxGroupList(list));
        list.SetPresetSms(convertTool.BuildPresetSmsList());
        list.SetChannels((IList<DBT_CHANNEL>)new List<DBT_CHANNEL>());
        // Three default channels are built with indices 0, 1 and 2 and added to the store's
        // channel list.
        DBT_CHANNEL DBT_CHANNEL = convertTool.BuildChannel(list, 0);
        list.GetChannels().Add(DBT_CHANNEL);
        DBT_CHANNEL iCIDCH = convertTool.BuildChannel(list, 1);
        list.GetChannels().Add(iCIDCH);
        DBT_CHANNEL iEmgCh = convertTool.BuildChannel(list, 2);
        list.GetChannels().Add(iEmgCh);
        // The zone is built before the zone list is replaced, then the same three channel
        // instances go into its LstChannel. Zone and channel list therefore share objects, and
        // editing a channel through the zone also changes the store's entry.
        DBT_ZONE item = convertTool.BuildZone(list);
        list.SetZones((IList<DBT_ZONE>)new List<DBT_ZONE>());
        item.LstChannel.Add(DBT_CHANNEL);
        item.LstChannel.Add(iCIDCH);
        item.LstChannel.Add(iEmgCh);
        list.GetZones().Add(item);
        list.SetDigitalAlarms((IList<DBT_DALARM>)new List<DBT_DALARM>());
        list.GetDigitalAlarms().Add(convertTool.BuildDigitalAlarm(list));
        list.SetAnalogAlarms((IList<DBT_AALARM>)new List<DBT_AALARM>());
        list.GetAnalogAlarms().Add(convertTool.BuildAnalogAlarm(list));
        list.SetScanBasic(convertTool.BuildScanBasic());
        list.SetScans((IList<DBT_SCAN>)new List<DBT_SCAN>());
        list.GetScans().Add(convertTool.BuildScanList(list));
        list.SetRoamBasic(convertTool.BuildRoamBasic());
        list.SetRoams((IList<DBT_ROAM>)new List<DBT_ROAM>());
        list.GetRoams().Add(convertTool.BuildRoamList(list));
        // Personal contacts start as an empty list, unlike most collections here, which get one
        // default entry.
        list.SetPersonalContacts((IList<DM037_V2.Model.DBT_PCONTACT>)new List<DM037_V2.Model.DBT_PCONTACT>());
        list.SetTwoToneSystems((IList<DBT_2TONE_SYS>)new List<DBT_2TONE_SYS>());
        list.GetTwoToneSystems().Add(convertTool.Build2ToneSys(list));
        list.SetTwoToneContacts((IList<DBT_2TONE_CONTACT>)new List<DBT_2TONE_CONTACT>());
        list.GetTwoToneContacts().Add(convertTool.Build2ToneContact(list));
        list.SetTwoToneProperties((IList<DBT_2TONE_PROPERTY>)new List<DBT_2TONE_PROPERTY>());
        list.GetTwoToneProperties().Add(convertTool.Build2ToneProperty(list));
        list.SetFiveToneCodeSequences((IList<DBT_5TONE_CODE_SEQ>)new List<DBT_5TONE_CODE_SEQ>());
        list.GetFiveToneCodeSequences().Add(convertTool.Build5ToneCodeSeq(list));
        list.SetFiveToneSignalConfig(convertTool.Build5ToneSignalConfig());
        list.SetFiveToneCodeTelegrams((IList<DBT_5TONE_CODE_TELEGRAM>)new List<DBT_5TONE_CODE_TELEGRAM>());
        list.GetFiveToneCodeTelegrams().Add(convertTool.Build5ToneCodeTelegram(list));
        list.SetFiveToneDecodeDefs((IList<DBT_5TONE_DECODE_DEF>)new List<DBT_5TONE_DECODE_DEF>());
        list.GetFiveToneDecodeDefs().Add(convertTool.Build5ToneDecodeDef(list));
        list.SetFiveToneAutoAcks((IList<DBT_5TONE_AUTO_ACK>)new List<DBT_5TONE_AUTO_ACK>());
        list.GetFiveToneAutoAcks().Add(convertTool.Build5ToneAutoAck(list));
        list.SetFiveToneSystems((IList<DBT_5TONE_SYS>)new List<DBT_5TONE_SYS>());
        list.GetFiveToneSystems().Add(convertTool.Build5ToneSys(list));
        list.SetFiveToneContacts((IList<DBT_5TONE_CONTACT>)new List<DBT_5TONE_CONTACT>());
        list.GetFiveToneContacts().Add(convertTool.Build5ToneContact(list));
        list.SetFiveToneProperties((IList<DBT_5TONE_PROPERTY>)new List<DBT_5TONE_PROPERTY>());
        list.GetFiveToneProperties().Add(convertTool.Build5ToneProperty(list));
        // SiteInfos is not replaced first, so the site entry is appended to whatever list the new
        // store already holds.
        list.SiteInfos.Add(convertTool.BuildSiteInfo(list));
        list.SetVirtualCluster(new DBT_VIRTUAL_CLUSTER());
        list.SetCsVoice(convertTool.BuildCsVoice());
        list.SetSecondaryGeneralSettings(convertTool.BuildGeneralSettings(strDispModelName));
        list.SetNsOneCalls((IList<NS_DBT_ONECALL>)new List<NS_DBT_ONECALL>());
        // The bound is inclusive, so the loop adds 17 one-touch entries with usOneTouchID 0
        // through 16. The int counter is cast to byte.
        for (int i = 0; i <= 16; i = i + 1)
        {
            var oneTouch = new NS_DBT_ONECALL();
            oneTouch = convertTool.BuildNsOneCall();
            oneTouch.usOneTouchID = (byte)i;
            list.GetNsOneCalls().Add(oneTouch);
        }
        list.SetCsVoiceSecondary(convertTool.BuildCsVoice());
        list.SetCsButtons(convertTool.BuildCsButton());
        list.SetCsMenu(convertTool.BuildCsMenu());
        list.SetCsAlarms(convertTool.BuildCsAlarm());
        list.SetCsNet(convertTool.BuildCsNet());
        list.SetCsScan(convertTool.BuildCsScan(list));
        list.SetCsGeneralSettings(convertTool.BuildCsGs());
        list.SetCsGroupList(convertTool.BuildCsGroupList());
        list.SetCsOneCalls((IList<CS_DBT_ONECALL>)new List<CS_DBT_ONECALL>());
        // The same 0-to-16 loop for the CS one-touch list, again 17 entries numbered by their
        // position.
        for (int i = 0; i <= 16; i = i + 1)
        {
            var cs_oneTouch = convertTool.BuildCsOneCall();
            cs_oneTouch.usOneTouchID = (byte)i;
            list.GetCsOneCalls().Add(cs_oneTouch);
        }
        list.SetCsFixedChannelLists((IList<CS_DBT_FIXED_CH_LIST>)new List<CS_DBT_FIXED_CH_LIST>());
        list.GetCsFixedChannelLists().Add(convertTool.BuildCsFixedChList(list));
        list.SetCsFlexChannelLists((IList<CS_DBT_FLEX_CH_LIST>)new List<CS_DBT_FLEX_CH_LIST>());
        list.GetCsFlexChannelLists().Add(convertTool.BuildCsFlexChList(list));
        list.SetCsDmrContactLists((IList<CS_DBT_DMRCONTACT_LIST>)new List<CS_DBT_DMRCONTACT_LIST>());
        // Two CS DMR contact lists are added, built by the A and B variants in that order.
        list.GetCsDmrContactLists().Add(convertTool.BuildCsDmrContactListA(list));
        list.GetCsDmrContactLists().Add(convertTool.BuildCsDmrContactListB(list));
        list.SetCsDmrEncryptKey(convertTool.BuildCsDmrEncryptKey());
        list.SetCsDmrEncryptKeyEntries((IList<CS_DBT_DMR_ENCRYPT_KEY_T>)new List<CS_DBT_DMR_ENCRYPT_KEY_T>());
        // Each CS key list starts with one entry from KeyManager2: a general key, an ARC4 key and
        // an AES key.
        list.GetCsDmrEncryptKeyEntries().Add(keyManager.CreateKey(list));
        list.SetCsDmrArc4Keys((IList<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>)new List<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>());
        list.GetCsDmrArc4Keys().Add(keyManager.CreateArc4Key(list));
        list.SetCsDmrAesKeys((IList<CS_DBT_DMR_ENCRYPT_KEY_T_AES>)new List<CS_DBT_DMR_ENCRYPT_KEY_T_AES>());
        list.GetCsDmrAesKeys().Add(keyManager.CreateAesKey(list));
        list.SetCsGroups((IList<CS_DBT_GROUP>)new List<CS_DBT_GROUP>());
        list.GetCsGroups().Add(convertTool.BuildCsGroup(list));
        list.SetCsSms(convertTool.BuildCsSmsList());
        list.SetCsStatuses((IList<CS_DBT_STATUS>)new List<CS_DBT_STATUS>());
        list.GetCsStatuses().Add(convertTool.BuildCsStatus());

        return list;
    }

    /// <summary>
    /// Accepts any object and acts only on a Label, so other types are ignored without error.
    /// </summary>
    public static void SetLabelText(object objLabel, string strText)
    {
        if (objLabel is Label)
        {
            Label label = objLabel as Label;
            // A call from another thread is marshalled onto the label's UI thread through Invoke,
            // which blocks until this same method runs there. On the UI thread the text is set
            // only once the window handle exists; otherwise the call does nothing.
            if (label.InvokeRequired)
            {
                LabelTextSetter method = new LabelTextSetter(SetLabelText);
                label.Invoke(method, new object[] { objLabel, strText });
            }
            else if (label.IsHandleCreated)
            {
                label.Text = strText;
            }
        }
    }

    /// <summary>
    /// Decodes a UTF-16 name field and cuts it at the first NUL. For example, bytes 41 00 42 00 00
    /// 00 give "AB", and a field whose first character is NUL gives an empty string. A null array
    /// throws at the Length check.
    /// </summary>
    public string DecodeUnicodeString(byte[] bytValue)
    {
        // A 33-byte field is cut to its first 32 bytes, so UTF-16 decoding sees an even count.
        // Other lengths are decoded as they are.
        if (bytValue.Length == 0x21)
        {
            byte[] buffer = new byte[0x20];
            Array.Copy(bytValue, 0, buffer, 0, 0x20);
            bytValue = buffer;
        }
        string str = Encoding.Unicode.GetString(bytValue);
        int index = str.IndexOf('\0');
        if (index == 0)
        {
            str = string.Empty;
        }
        else if (index > 0)
        {
            str = str.Substring(0, index);
        }
        return str;
    }

    /// <summary>
    /// Returns exactly strSize bytes, zero-filled past the encoded text, so shorter strings arrive
    /// NUL-padded.
    /// </summary>
    public byte[] EncodeUnicodeBytes(string strValue, int strSize)
    {
        byte[] buffer = new byte[strSize];
        if (strValue != string.Empty)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(strValue);
            // Longer text is cut at strSize bytes, even inside a character. For example, "AB"
            // encodes to 41 00 42 00, and with strSize 3 the result is 41 00 42. A null string
            // passes the check above and makes GetBytes throw.
            if (bytes.Length < strSize)
            {
                Array.Copy(bytes, 0, buffer, 0, bytes.Length);
            }
            else
            {
                Array.Copy(bytes, 0, buffer, 0, strSize);
            }
        }
        return buffer;
    }

    /// <summary>
    /// Trailing NULs are trimmed first, then the text is cut at the first NUL left inside it. For
    /// example, bytes "AB\0C\0\0" trim to "AB\0C" and return "AB". Bytes above 0x7F decode as '?'
    /// under the ASCII encoding.
    /// </summary>
    public string DecodeAsciiString(byte[] bytValue)
    {
        char[] trimChars = new char[] { '\0' };
        string str = Encoding.ASCII.GetString(bytValue).TrimEnd(trimChars);
        int index = str.IndexOf('\0');
        if (index == 0)
        {
            str = string.Empty;
        }
        else if (index > 0)
        {
            str = str.Substring(0, index);
        }
        return str;
    }

    /// <summary>
    /// Same fixed-width layout as EncodeUnicodeBytes but one byte per character. Characters outside
    /// ASCII become '?', and longer text is cut at strSize.
    /// </summary>
    public byte[] EncodeAsciiBytes(string strValue, int strSize)
    {
        byte[] buffer = new byte[strSize];
        if (strValue != string.Empty)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(strValue);
            if (bytes.Length < strSize)
            {
                Array.Copy(bytes, 0, buffer, 0, bytes.Length);
            }
            else
            {
                Array.Copy(bytes, 0, buffer, 0, strSize);
            }
        }
        return buffer;
    }

    /// <summary>
    /// Runs the same trim-then-cut steps as DecodeAsciiString.
    /// </summary>
    public string DecodeAsciiStringSafe(byte[] bytValue)
    {
        char[] trimChars = new char[] { '\0' };
        string str = Encoding.ASCII.GetString(bytValue).TrimEnd(trimChars);
        int index = str.IndexOf('\0');
        if (index == 0)
        {
            str = string.Empty;
        }
        else if (index > 0)
        {
            str = str.Substring(0, index);
        }
        return str;
    }

    /// <summary>
    /// Treats null the same as empty and returns all zeros. Otherwise it copies at most strSize
    /// bytes, so "ABCDE" with strSize 3 gives "ABC".
    /// </summary>
    public byte[] EncodeAsciiPadded(string strValue, int strSize)
    {
        byte[] buffer = new byte[strSize];
        if (!string.IsNullOrEmpty(strValue))
        {
            byte[] bytes = Encoding.ASCII.GetBytes(strValue);
            Array.Copy(bytes, 0, buffer, 0, Math.Min(bytes.Length, buffer.Length));
        }
        return buffer;
    }

    /// <summary>
    /// Moves every byte other than 0xFF to the front in its original order and fills the rest with
    /// 0xFF. For example, [FF, 03, FF, 07] becomes [03, 07, FF, FF].
    /// </summary>
    public byte[] CompactBytes(byte[] bytValue)
    {
        byte[] sourceArray = new byte[bytValue.Length];
        int k = 0;
        for (k = 0; k < bytValue.Length; k++)
        {
            sourceArray[k] = byte.MaxValue;
            continue;
        }
        // For each kept byte the inner loop finds the first 0xFF slot in the output. Because at
        // most i bytes have been placed so far, that slot always exists, and the order of the
        // input is kept.
        for (int i = 0; i < bytValue.Length; i++)
        {
            if (bytValue[i] != byte.MaxValue)
            {
                for (int j = 0; j < sourceArray.Length; j++)
                {
                    if (sourceArray[j] == byte.MaxValue)
                    {
                        sourceArray[j] = bytValue[i];
                        break;
                    }
                }
            }
        }
        return sourceArray;
    }

    /// <summary>
    /// Same compaction for 16-bit entries, with 65535 as the free marker. For example, [65535, 5,
    /// 9] becomes [5, 9, 65535].
    /// </summary>
    public ushort[] CompactUShorts(ushort[] usrValue)
    {
        ushort[] usTemp = new ushort[usrValue.Length];
        int k = 0;
        for (k = 0; k < usrValue.Length; k++)
        {
            usTemp[k] = 65535;
            continue;
        }
        for (int i = 0; i < usrValue.Length; i++)
        {
            if (usrValue[i] != 65535)
            {
                for (int j = 0; j < usTemp.Length; j++)
                {
                    if (usTemp[j] == 65535)
                    {
                        usTemp[j] = usrValue[i];
                        break;
                    }
                }
            }
        }
        return usTemp;
    }

    /// <summary>
    /// Swaps in the given channel at the first zone position whose usChId matches, then returns at
    /// once. Later zones that hold the same id, and the store's own channel list, keep the old
    /// object. If no id matches, nothing changes.
    /// </summary>
    public void ReplaceChannel(DBT_CHANNEL dbt_channel, RadioDataStore data)
    {
        int i = 0;
        for (i = 0; i < data.GetZones().Count; i++)
        {
            int j = 0;
            for (j = 0; j < data.GetZones()[i].LstChannel.Count; j++)
            {
                if (data.GetZones()[i].LstChannel[j].usChId == dbt_channel.usChId)
                {
                    data.GetZones()[i].LstChannel[j] = dbt_channel;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Collects channels zone by zone in zone order, keeping only ucChType 0 or 2. A channel listed
    /// in two zones appears twice in the result.
    /// </summary>
    public IList<DBT_CHANNEL> GetChannelsByType(RadioDataStore store, bool bOnlyDMR)
    {
        IList<DBT_CHANNEL> channels = new List<DBT_CHANNEL>();
        foreach (DBT_ZONE zone in store.GetZones())
        {
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (zone.LstChannel[i].ucChType == 0 || zone.LstChannel[i].ucChType == 2)
                {
                    channels.Add(zone.LstChannel[i]);
                }
            }
        }
        return channels;
    }

    /// <summary>
    /// Builds a combo source. An optional first item has value "65535", an item with value "65534"
    /// always follows, and then each zone channel of ucChType 0 is added with its usChId as value
    /// and strChName as text. LocalizedStrings must already hold both keys.
    /// </summary>
    public IList<ListItem> BuildChannelListItems(RadioDataStore store, bool bAllChannel)
    {
        IList<ListItem> items = new List<ListItem>();
        if (bAllChannel)
        {
            items.Add(new ListItem(65535.ToString(), LocalizedStrings[StringLookup.fix(778191230)]));
        }
        items.Add(new ListItem(65534.ToString(), LocalizedStrings[StringLookup.fix(778262304)]));
        foreach (DBT_ZONE zone in store.GetZones())
        {
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (zone.LstChannel[i].ucChType == 0)
                {
                    items.Add(new ListItem(zone.LstChannel[i].usChId.ToString(), zone.LstChannel[i].strChName));
                }
            }
        }
        return items;
    }

    /// <summary>
    /// With bConnect true, only zone channels whose digital part has ucIpSiteConnect set are
    /// returned. With false, every zone channel is returned, and a channel in several zones appears
    /// once per zone.
    /// </summary>
    public IList<DBT_CHANNEL> GetIpSiteChannels(RadioDataStore store, bool bConnect)
    {
        IList<DBT_CHANNEL> channels = new List<DBT_CHANNEL>();
        foreach (DBT_ZONE zone in store.GetZones())
        {
            for (int i = 0; i < zone.LstChannel.Count; i++)
            {
                if (bConnect)
                {
                    if (zone.LstChannel[i].tDigital.ucIpSiteConnect)
                    {
                        channels.Add(zone.LstChannel[i]);
                    }
                }
                else
                {
                    channels.Add(zone.LstChannel[i]);
                }
            }
        }
        return channels;
    }

    /// <summary>
    /// Starts with the same "65534" entry as BuildChannelListItems, then lists every digital
    /// contact in store order. Each item's value is the usContactId and its text is the name
    /// decoded from UTF-16 bytes.
    /// </summary>
    public IList<ListItem> BuildContactListItems(RadioDataStore store)
    {
        int i = 0;
        new ContactManager();
        IList<ListItem> items = new List<ListItem>();
        items.Add(new ListItem(65534.ToString(), LocalizedStrings[StringLookup.fix(778262304)]));
        for (i = 0; i < store.GetDigitalContacts().Count; i++)
        {
            items.Add(new ListItem(store.GetDigitalContacts()[i].usContactId.ToString(), DecodeUnicodeString(store.GetDigitalContacts()[i].strName)));
        }
        return items;
    }

    /// <summary>
    /// Counts entries other than 0xFF. After CompactBytes, this count is the length of the used
    /// prefix; for example, [03, 07, FF, FF] gives 2.
    /// </summary>
    public int CountUsedBytes(byte[] bytValue)
    {
        int count = 0;
        for (int i = 0; i < bytValue.Length; i++)
        {
            if (bytValue[i] != byte.MaxValue)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The 16-bit counterpart, counting entries other than 65535.
    /// </summary>
    public int CountUsedUShorts(ushort[] usrValue)
    {
        int count = 0;
        for (int i = 0; i < usrValue.Length; i++)
        {
            if (usrValue[i] != 65535)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The first item is always added. Standard and TwoTone each add a second item with the same
    /// value string but a different localized text, and any other kind gets only the first item.
    /// </summary>
    public IList<ListItem> BuildTypeListItems(RadioEnums.ListKind kind)
    {
        IList<ListItem> list = new List<ListItem>();
        list.Add(new ListItem(StringLookup.fix(778195395), LocalizedStrings[StringLookup.fix(778195308)]));
        if (kind == RadioEnums.ListKind.Standard)
        {
            list.Add(new ListItem(StringLookup.fix(778195382), LocalizedStrings[StringLookup.fix(778270560)]));
        }
        else if (kind == RadioEnums.ListKind.TwoTone)
        {
            list.Add(new ListItem(StringLookup.fix(778195382), LocalizedStrings[StringLookup.fix(778270559)]));
        }
        return list;
    }

    /// <summary>
    /// Builds the result one character at a time, keeping characters that are not in the TwoTone
    /// invalid set. The set is fetched again for each character. A null input throws at
    /// ToCharArray.
    /// </summary>
    public string StripInvalidChars(string strValue)
    {
        string str = string.Empty;
        char[] chArray = strValue.ToCharArray();
        for (int i = 0; i < chArray.Length; i++)
        {
            if (GetInvalidCharSet(RadioEnums.ListKind.TwoTone).IndexOf(chArray[i]) < 0)
            {
                str = str + chArray[i].ToString();
            }
        }
        return str;
    }

    /// <summary>
    /// The same for a name field as the records store it (UTF-16 bytes): decoded, then stripped.
    /// </summary>
    public string StripInvalidChars(byte[] value)
    {
        return StripInvalidChars(DecodeUnicodeString(value));
    }

    /// <summary>
    /// Only TwoTone gets a non-empty set. For other kinds the empty string makes IndexOf return -1,
    /// so nothing would be stripped.
    /// </summary>
    public string GetInvalidCharSet(RadioEnums.ListKind kind)
    {
        string str = string.Empty;
        if (kind == RadioEnums.ListKind.TwoTone)
        {
            str = StringLookup.fix(778270538);
        }
        return str;
    }

    /// <summary>
    /// The division is done in double and the result converted to decimal, so RatioOf(1, 4) is
    /// 0.25. A zero denominator gives infinity or NaN, and the decimal conversion then throws
    /// OverflowException.
    /// </summary>
    public decimal RatioOf(int usValue, int Denominater)
    {
        decimal ratio = (decimal)(((double)usValue) / ((double)Denominater));
        return ratio;
    }

    /// <summary>
    /// The cast truncates toward zero, so a ratio that came through double can lose one unit. For
    /// example, RatioOf(1, 3) is about 0.333333333333333, and ScaleToInt of that with 3 gives 0,
    /// not 1.
    /// </summary>
    public int ScaleToInt(decimal usValue, int Numerator)
    {
        int scaled = (int)(usValue * Numerator);
        return scaled;
    }

    /// <summary>
    /// With bAllParaID, an item valued "255" comes first. Telegrams whose ucParaId is 255 are
    /// skipped, and the others show the localized prefix followed by a one-based number, so
    /// ucParaId 0 is shown as prefix plus "1".
    /// </summary>
    public IList<ListItem> BuildCodeTelegramListItems(RadioDataStore store, bool bAllParaID)
    {
        IList<ListItem> items = new List<ListItem>();
        if (bAllParaID)
        {
            items.Add(new ListItem(255.ToString(), LocalizedStrings[StringLookup.fix(778195308)]));
        }
        foreach (DBT_5TONE_CODE_TELEGRAM dbt_5tone_code_telegram in store.GetFiveToneCodeTelegrams())
        {
            if (dbt_5tone_code_telegram.ucParaId != 255)
            {
                items.Add(new ListItem(dbt_5tone_code_telegram.ucParaId.ToString(), LocalizedStrings[StringLookup.fix(778181271)] + (dbt_5tone_code_telegram.ucParaId + 1).ToString()));
            }
        }
        return items;
    }

    public static DeviceInfo CreateUsbDeviceInfo()
    {
        // Where the hidden strings are not decoded their placeholders are no GUID text, and the
        // USB identity stays empty.
        Guid guid;
        Guid guid2;
        // TryParse's result is ignored; a string that does not parse leaves Guid.Empty in the out
        // value.
        Guid.TryParse(StringLookup.fix(778270523), out guid);
        Guid.TryParse(StringLookup.fix(778270484), out guid2);
        // A new DeviceInfo is returned on each call, so presets built from it do not share one
        // instance.
        return new DeviceInfo
        {
            ClassGuid = guid,
            InterfaceClassGuid = guid2,
            DeviceID = StringLookup.fix(778268897)
        };
    }

    /// <summary>
    /// The order matters: FindModelByCode, IsKnownModelCode and GetDisplayedModels scan this list
    /// from the front, so when two presets share a ModelCode the one listed first wins. Fifteen
    /// presets are listed.
    /// </summary>
    public List<Model> GetAllModels()
    {
        List<Model> list = new List<Model>();
        list.Add(PresetModel13);
        list.Add(PresetModel12);
        list.Add(PresetModel11);
        list.Add(PresetModel02);
        list.Add(PresetModel01);
        list.Add(PresetModel03);
        list.Add(PresetModel05);
        list.Add(PresetModel04);
        list.Add(PresetModel09);
        list.Add(PresetModel06);
        list.Add(PresetModel07);
        list.Add(PresetModel10);
        list.Add(PresetModel08);
        list.Add(PresetModel14);
        list.Add(PresetModel15);
        return list;
    }

    /// <summary>
    /// The four presets that FindModelByCode tries first when n is at least 5. Apart from
    /// PresetModel11, they are also the targets GetModelByCode maps to.
    /// </summary>
    public List<Model> GetPrimaryModels()
    {
        List<Model> lstModels = new List<Model>();
        lstModels.Add(PresetModel01);
        lstModels.Add(PresetModel04);
        lstModels.Add(PresetModel06);
        lstModels.Add(PresetModel08);
        return lstModels;
    }

    /// <summary>
    /// Keeps GetAllModels order and filters on each preset's Disp flag.
    /// </summary>
    public List<Model> GetDisplayedModels()
    {
        List<Model> list = new List<Model>();
        foreach (Model model in GetAllModels())
        {
            if (model.Disp)
            {
                list.Add(model);
            }
        }
        return list;
    }

    /// <summary>
    /// Exact, case-sensitive string match. When n is 5 or more, the primary list is searched first,
    /// so a code shared by a primary and another preset resolves to the primary. Otherwise, or if
    /// the primary search misses, the first match in GetAllModels order is taken. Returns null when
    /// nothing matches.
    /// </summary>
    public Model FindModelByCode(string strModelCode, byte n)
    {
        Model model;
        bool found = false;
        model = null;
        if (n >= 5)
        {
            List<Model> list = GetPrimaryModels();
            foreach (Model model2 in list)
            {
                if (model2.ModelCode == strModelCode)
                {
                    found = true;
                    model = model2;
                    break;
                }
            }
        }
        if (!found)
        {
            List<Model> allModels = GetAllModels();
            foreach (Model model3 in allModels)
            {
                if (model3.ModelCode == strModelCode)
                {
                    model = model3;
                    break;
                }
            }
        }
        return model;
    }

    public Model FindModelByData(byte[] vers, byte n)
    {
        // Only the first 7 bytes are read. A shorter array makes BlockCopy throw
        // ArgumentException.
        byte[] strReceivedModelCode = new byte[7];
        Buffer.BlockCopy(vers, 0, strReceivedModelCode, 0, 7);
        // The decoded code has trailing NULs trimmed and is cut at any inner NUL, then the same
        // fixed string that BuildTypeListItems uses as its first item value is appended before
        // lookup.
        string strModelCode = DecodeAsciiString(strReceivedModelCode) + StringLookup.fix(778195395);
        Model model = FindModelByCode(strModelCode, n);
        return model;
    }

    /// <summary>
    /// Matches by containment, not equality: the input is known if any preset's ModelCode occurs
    /// anywhere inside it, checked in GetAllModels order.
    /// </summary>
    public bool IsKnownModelCode(string strModelCode)
    {
        List<Model> listModel = GetAllModels();
        bool bResult = false;
        foreach (Model m in listModel)
        {
            if (strModelCode.IndexOf(m.ModelCode) >= 0)
            {
                bResult = true;
                break;
            }
        }
        return bResult;
    }

    /// <summary>
    /// Models without optional functions always report GPS. For the others, the GPS flag of the
    /// optional function set decides.
    /// </summary>
    public bool HasGpsFunction(Model model, OptionalFunction func_doption)
    {
        bool bGPS_Secondary = true;
        if (model.HasOptionFunction)
        {
            bGPS_Secondary = func_doption.GPSFunction;
        }
        return bGPS_Secondary;
    }

    /// <summary>
    /// A model with optional functions reports Bluetooth only when bEnable and the optional
    /// Bluetooth flag are both true. For other models, bEnable alone decides.
    /// </summary>
    public bool HasBluetoothFunction(Model model, bool bEnable, OptionalFunction func_doption)
    {
        bool bBTCore = false;
        if (model.HasOptionFunction)
        {
            if (bEnable)
            {
                bBTCore = func_doption.BluetoothFunction;
            }
        }
        else
        {
            bBTCore = bEnable;
        }
        return bBTCore;
    }

    /// <summary>
    /// Follows the same rule as HasBluetoothFunction, using the MPower flag: both flags are needed
    /// for an option model, and bEnable alone counts otherwise.
    /// </summary>
    public bool HasMPowerFunction(Model model, bool bEnable, OptionalFunction func_doption)
    {
        bool bMPower = false;
        if (model.HasOptionFunction)
        {
            if (bEnable)
            {
                bMPower = func_doption.MPowerFunction;
            }
        }
        else
        {
            bMPower = bEnable;
        }
        return bMPower;
    }

    /// <summary>
    /// True only for an exact match with PresetModel14's or PresetModel15's ModelCode. A null
    /// argument throws.
    /// </summary>
    public bool IsDxgOrDxhModel(string model)
    {
        if (model.Equals(PresetModel14.ModelCode))
        {
            return true;
        }
        return model.Equals(PresetModel15.ModelCode);
    }

    /// <summary>
    /// Exact match against PresetModel03 or PresetModel07.
    /// </summary>
    public bool IsDwvOrDwzModel(string model)
    {
        if (model.Equals(PresetModel03.ModelCode))
        {
            return true;
        }
        return model.Equals(PresetModel07.ModelCode);
    }

    /// <summary>
    /// Exact match against PresetModel12, PresetModel11 or PresetModel13, checked in that order.
    /// </summary>
    public bool IsDxeDxdOrDxfModel(string model)
    {
        if (model.Equals(PresetModel12.ModelCode) || model.Equals(PresetModel11.ModelCode))
        {
            return true;
        }
        return model.Equals(PresetModel13.ModelCode);
    }

    /// <summary>
    /// Six fixed ranges in ascending order, formatted through FrequencyRange.ToString. Every preset
    /// in this class uses the 400 to 480 range.
    /// </summary>
    public List<string> GetFrequencyRangeTexts()
    {
        List<string> list = new List<string>();
        list.Add(new FrequencyRange(136, 174).ToString());
        list.Add(new FrequencyRange(350, 390).ToString());
        list.Add(new FrequencyRange(350, 400).ToString());
        list.Add(new FrequencyRange(400, 470).ToString());
        list.Add(new FrequencyRange(400, 480).ToString());
        list.Add(new FrequencyRange(450, 520).ToString());
        return list;
    }

    public string ComputeCodePlugChecksum(RadioDataStore data)
    {
        byte[] buffer;
        RadioProgrammer programmer = new RadioProgrammer();
        // The cipher is created and keyed once, before the loop, and the same instance then
        // encrypts every record in order.
        programmer.InitializeAes();
        programmer.SetAesKey(string.Empty);
        List<byte> list = new List<byte>();
        byte[] buffer2 = null;
        RadioDataBuilder builder = new RadioDataBuilder();
        bool bHightVer = data.GetRadioModel().HightVer;
        bool hasCluster = data.GetRadioModel().HasCluster;
        bool isVer250 = data.GetRadioModel().IsVer250;
        int recordIndex = 0;
        int maxCpsId = data.GetRadioModel().MaxCPSID;
        // Table ids run from 1 to the model's MaxCPSID. For each table, record 0 is read first,
        // and the ref index that the read leaves behind is used as that table's record count.
        for (int j = 1; j <= maxCpsId; j++)
        {
            int index = 1;
            byte[] buffer3 = builder.ReadDataByTableId((byte)j, data, 0, ref index);
            // A null read skips the whole table. Otherwise each record is wrapped into a write
            // command with the model's version flags and encrypted before its bytes are appended.
            // The MD5 therefore covers the encrypted stream in table and record order.
            if (buffer3 != null)
            {
                buffer3 = builder.BuildWriteCommand((byte)j, 0, 0, 0, buffer3, bHightVer, hasCluster, isVer250);
                int recordCount = index;
                buffer2 = programmer.AesCipher.Encrypt(buffer3);
                list.AddRange(buffer2);
                // A count of 1 means only record 0 exists. Records 1 through count minus 1 are
                // then read one by one, and any exception drops that single record without
                // stopping the rest.
                if (recordCount != 1)
                {
                    for (int k = 1; k < recordCount; k++)
                    {
                        try
                        {
                            recordIndex = k;
                            buffer3 = builder.ReadDataByTableId((byte)j, data, recordIndex, ref index);
                            buffer3 = builder.BuildWriteCommand((byte)j, 0, 0, 0, buffer3, bHightVer, hasCluster, isVer250);
                            buffer2 = programmer.AesCipher.Encrypt(buffer3);
                            list.AddRange(buffer2);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        // All encrypted chunks are joined into one array, so the hash depends on both content and
        // order.
        buffer = list.ToArray();
        return ComputeMd5Hex(buffer);
    }

    /// <summary>
    /// Returns an empty string for null. Otherwise each of the 16 MD5 bytes is formatted with the
    /// fixed format string, and the pieces are joined in order.
    /// </summary>
    private string ComputeMd5Hex(byte[] encryptedBytes)
    {
        string hex;
        if (encryptedBytes != null)
        {
            MD5 md = MD5.Create();
            byte[] buffer = md.ComputeHash(encryptedBytes);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                builder.Append(buffer[i].ToString(StringLookup.fix(778268873)));
            }
            hex = builder.ToString();
        }
        else
        {
            hex = string.Empty;
        }
        return hex;
    }

    /// <summary>
    /// Tries suffixes 1, 2, 3 and so on, building data folder, item name, '-', the suffix and a
    /// fixed ending, until a path neither exists on disk nor is open in an MDI child. For item "A",
    /// a free "A-1…" path is returned at once. GetDataFolder runs on every attempt.
    /// </summary>
    public string NextAvailableFilePath(Form frm, string itemDispName)
    {
        string str;
        int suffix = 0;
        while (true)
        {
            suffix++;
            str = GetDataFolder() + itemDispName + '-' + suffix + StringLookup.fix(778268870);
            if (!File.Exists(str) && !IsFileOpenInMdi(frm, str))
            {
                break;
            }
        }
        return str;
    }

    /// <summary>
    /// Checks only children that are MainForm2, comparing their file name to the path with ordinal,
    /// case-sensitive string equality. A null form or one that is not an MDI container gives false.
    /// </summary>
    private bool IsFileOpenInMdi(Form frm, string FileFullPath)
    {
        if (frm != null && frm.IsMdiContainer)
        {
            foreach (Form form in frm.MdiChildren)
            {
                MainForm2 form2 = form as MainForm2;
                if (form2 != null && (form2.GetFileName() == FileFullPath))
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Same fixed-width, zero-filled layout as EncodeAsciiBytes but in UTF-8, so a cut at strSize
    /// can split a multi-byte character. For example, "é" is two bytes, and strSize 1 keeps only
    /// the first.
    /// </summary>
    public byte[] EncodeUtf8Bytes(string strValue, int strSize)
    {
        byte[] buffer = new byte[strSize];
        if (strValue != string.Empty)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(strValue);
            if (bytes.Length < strSize)
            {
                Array.Copy(bytes, 0, buffer, 0, bytes.Length);
            }
            else
            {
                Array.Copy(bytes, 0, buffer, 0, strSize);
            }
        }
        return buffer;
    }

    /// <summary>
    /// The alphabet is the two fixed strings joined. Each character uses four cryptographic random
    /// bytes read as a uint, taken modulo the alphabet length. With passwordLength 0 or less the
    /// loop never runs and the result is null, not an empty string.
    /// </summary>
    public string GenerateRandomLetters(int passwordLength)
    {
        string str;
        int i;
        string password = null;
        str = string.Empty;
        str = str + StringLookup.fix(778268861);
        str = str + StringLookup.fix(778268834);
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] data = new byte[4];
            for (i = 0; i < passwordLength; i++)
            {
                rng.GetBytes(data);
                int index = (int)(BitConverter.ToUInt32(data, 0) % (uint)str.Length);
                password = password + str.Substring(index, 1);
            }
        }
        return password;
    }

    /// <summary>
    /// Same draw as GenerateRandomLetters over a different pair of fixed strings. A length of 0
    /// also returns null.
    /// </summary>
    public string GenerateRandomDigits(int passwordLength)
    {
        string str;
        int i;
        string password = null;
        str = string.Empty;
        str = str + StringLookup.fix(778268803);
        str = str + StringLookup.fix(778268787);
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] data = new byte[4];
            for (i = 0; i < passwordLength; i++)
            {
                rng.GetBytes(data);
                int index = (int)(BitConverter.ToUInt32(data, 0) % (uint)str.Length);
                password = password + str.Substring(index, 1);
            }
        }
        return password;
    }

    /// <summary>
    /// Joins the first string used by GenerateRandomLetters with the second used by
    /// GenerateRandomDigits, then draws the same way.
    /// </summary>
    public string GenerateRandomAlphaNumeric(int passwordLength)
    {
        string str;
        int i;
        string password = null;
        str = string.Empty;
        str = str + StringLookup.fix(778268861);
        str = str + StringLookup.fix(778268787);
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] data = new byte[4];
            for (i = 0; i < passwordLength; i++)
            {
                rng.GetBytes(data);
                int index = (int)(BitConverter.ToUInt32(data, 0) % (uint)str.Length);
                password = password + str.Substring(index, 1);
            }
        }
        return password;
    }

    /// <summary>
    /// Returns null for null, and an empty string when the decoded text is empty or equals either
    /// of two fixed strings. Otherwise it formats every raw byte, including NUL bytes past the
    /// text, rather than the decoded text.
    /// </summary>
    public string BytesToDigitString(byte[] value)
    {
        if (value == null)
        {
            return null;
        }
        string str = DecodeAsciiString(value);
        if (str != string.Empty && (str != StringLookup.fix(778268780) && str != StringLookup.fix(778268758)))
        {
            string digits = null;
            for (int i = 0; i < value.Length; i++)
            {
                digits = digits + value[i].ToString(StringLookup.fix(778268729));
            }
            return digits;
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns false with a null value for null or empty input. Otherwise it returns true even when
    /// some pairs are not hex.
    /// </summary>
    public bool TryParseHexBytes(string strHexStr, out byte[] value)
    {
        if (string.IsNullOrEmpty(strHexStr))
        {
            value = null;
            return false;
        }
        string str = strHexStr;
        // An odd-length input gets a leading '0', so "ABC" becomes "0ABC" and parses to [0x0A,
        // 0xBC].
        if ((str.Length % 2) == 1)
        {
            str = '0' + str;
        }
        value = new byte[str.Length / 2];
        for (int i = 0; i < (str.Length / 2); i++)
        {
            byte parsedByte;
            // AllowHexSpecifier takes bare hex digits only, without a "0x" prefix. A pair that
            // fails to parse, such as "G1", is stored as 0 instead of failing the call.
            if (byte.TryParse(str.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out parsedByte))
            {
                value.SetValue(parsedByte, i);
                continue;
            }
            value.SetValue((byte)0, i);
        }
        return true;
    }

    /// <summary>
    /// Returns null for null. Each byte is formatted with the same fixed format string as
    /// BytesToDigitString, and the joined text is then checked against a fill pattern.
    /// </summary>
    public string BytesToTrimmedHex(byte[] value)
    {
        if (value == null)
        {
            return null;
        }
        string str = null;
        for (int i = 0; i < value.Length; i++)
        {
            str = str + value[i].ToString(StringLookup.fix(778268729));
        }
        // If the text equals the fixed string left-padded with 'F' to the same length, the whole
        // value counts as blank and an empty string is returned.
        if (str == StringLookup.fix(778175547).PadLeft(str.Length, 'F'))
        {
            str = string.Empty;
        }
        else
        {
            // Otherwise the loop drops leading characters equal to the fixed string, one character
            // at a time, and stops at the first character that differs.
            int index = 0;
            for (index = 0; index < str.Length; index++)
            {
                if (StringLookup.fix(778175547) != str.Substring(index, 1))
                {
                    break;
                }
            }
            str = str.Substring(index);
        }
        return str;
    }

    public bool TryParseHexBytesPadded(string strHexStr, out byte[] value)
    {
        if (string.IsNullOrEmpty(strHexStr))
        {
            value = null;
            return false;
        }
        string items = strHexStr;
        // Short input is left-padded with 'F' to 16 characters. For example, "123" becomes
        // "FFFFFFFFFFFFF123", which gives eight bytes: six 0xFF, then 0xF1 and 0x23. Input of 16
        // characters or more is not padded, and an odd last character falls outside the pairs
        // read.
        items = items.PadLeft(0x10, 'F');
        value = new byte[items.Length / 2];
        for (int i = 0; i < (items.Length / 2); i++)
        {
            byte parsedByte;
            if (byte.TryParse(items.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out parsedByte))
            {
                value.SetValue(parsedByte, i);
                continue;
            }
            value.SetValue((byte)0, i);
        }
        return true;
    }

    /// <summary>
    /// Replaces each collection with a new list sorted by its id field. OrderBy is stable, so
    /// records with equal ids keep their relative order. The same store is changed in place and
    /// also returned.
    /// </summary>
    public RadioDataStore SortCodePlugLists(RadioDataStore data)
    {
        var list_channel = data.GetChannels().Cast<DBT_CHANNEL>();
        data.SetChannels((IList<DBT_CHANNEL>)list_channel.OrderBy(f => f.usChId).ToList());

        var list_dbt_2tone_contact = data.GetTwoToneContacts().Cast<DBT_2TONE_CONTACT>();
        data.SetTwoToneContacts((IList<DBT_2TONE_CONTACT>)list_dbt_2tone_contact.OrderBy(f => f.ucParaId).ToList());

        var list_2tone_property = data.GetTwoToneProperties().Cast<DBT_2TONE_PROPERTY>();
        data.SetTwoToneProperties((IList<DBT_2TONE_PROPERTY>)list_2tone_property.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_2tone_sys = data.GetTwoToneSystems().Cast<DBT_2TONE_SYS>();
        data.SetTwoToneSystems((IList<DBT_2TONE_SYS>)list_dbt_2tone_sys.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_auto_ack = data.GetFiveToneAutoAcks().Cast<DBT_5TONE_AUTO_ACK>();
        data.SetFiveToneAutoAcks((IList<DBT_5TONE_AUTO_ACK>)list_dbt_5tone_auto_ack.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_codesq = data.GetFiveToneCodeSequences().Cast<DBT_5TONE_CODE_SEQ>();
        data.SetFiveToneCodeSequences((IList<DBT_5TONE_CODE_SEQ>)list_dbt_5tone_codesq.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_ct = data.GetFiveToneCodeTelegrams().Cast<DBT_5TONE_CODE_TELEGRAM>();
        data.SetFiveToneCodeTelegrams((IList<DBT_5TONE_CODE_TELEGRAM>)list_dbt_5tone_ct.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_contact = data.GetFiveToneContacts().Cast<DBT_5TONE_CONTACT>();
        data.SetFiveToneContacts((IList<DBT_5TONE_CONTACT>)list_dbt_5tone_contact.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_decode_def = data.GetFiveToneDecodeDefs().Cast<DBT_5TONE_DECODE_DEF>();
        data.SetFiveToneDecodeDefs((IList<DBT_5TONE_DECODE_DEF>)list_dbt_5tone_decode_def.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_property = data.GetFiveToneProperties().Cast<DBT_5TONE_PROPERTY>();
        data.SetFiveToneProperties((IList<DBT_5TONE_PROPERTY>)list_dbt_5tone_property.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_5tone_sys = data.GetFiveToneSystems().Cast<DBT_5TONE_SYS>();
        data.SetFiveToneSystems((IList<DBT_5TONE_SYS>)list_dbt_5tone_sys.OrderBy(f => f.ucParaId).ToList());

        var list_dbt_aalarm = data.GetAnalogAlarms().Cast<DBT_AALARM>();
        data.SetAnalogAlarms((IList<DBT_AALARM>)list_dbt_aalarm.OrderBy(f => f.ucAAlarmId).ToList());

        var list_dbt_dcg = data.GetDcgs().Cast<DBT_DCG>();
        data.SetDcgs((IList<DBT_DCG>)list_dbt_dcg.OrderBy(f => f.ucDcgId).ToList());

        var list_dbt_dcontact = data.GetDigitalContacts().Cast<DBT_DCONTACT>();
        data.SetDigitalContacts((IList<DBT_DCONTACT>)list_dbt_dcontact.OrderBy(f => f.usContactId).ToList());

        var list_dbt_dalarm = data.GetDigitalAlarms().Cast<DBT_DALARM>();
        data.SetDigitalAlarms((IList<DBT_DALARM>)list_dbt_dalarm.OrderBy(f => f.ucDAlarmId).ToList());

        var Prset_SMS = data.GetPresetSms().Cast<DBT_PRESET_SMS>();
        data.SetPresetSms((IList<DBT_PRESET_SMS>)Prset_SMS.OrderBy(r => r.ucSmsId).ToList());

        var list_dbt_roam = data.GetRoams().Cast<DBT_ROAM>();
        data.SetRoams((IList<DBT_ROAM>)list_dbt_roam.OrderBy(f => f.ucRoamId).ToList());

        var list_dbt_rxgrplist = data.GetRxGroupLists().Cast<DBT_RX_GROUP_LIST>();
        data.SetRxGroupLists((IList<DBT_RX_GROUP_LIST>)list_dbt_rxgrplist.OrderBy(f => f.ucRglId).ToList());

        var list_dbt_scan = data.GetScans().Cast<DBT_SCAN>();
        data.SetScans((IList<DBT_SCAN>)list_dbt_scan.OrderBy(f => f.ucScanId).ToList());

        // Zones are ordered by ucZoneId, but each zone's LstChannel keeps its own order. The
        // channel list sorted above is a separate list.
        var list_dbt_zone = data.GetZones().Cast<DBT_ZONE>();
        data.SetZones((IList<DBT_ZONE>)list_dbt_zone.OrderBy(f => f.ucZoneId).ToList());

        return data;
    }

    /// <summary>
    /// A null control is ignored. A value above Maximum is shown as Maximum, and a value inside the
    /// range is set as it is.
    /// </summary>
    public void SetClampedUnsigned(ExNumericUpDown exnDUp, uint value)
    {
        if (exnDUp == null)
        {
            return;
        }
        if (exnDUp.Maximum < value || (decimal)value < exnDUp.Minimum)
        {
            exnDUp.Value = exnDUp.Maximum;
            return;
        }
        exnDUp.Value = value;
    }

    /// <summary>
    /// The same handling for a signed value.
    /// </summary>
    public void SetClampedInt(ExNumericUpDown exnDUp, int value)
    {
        if (exnDUp == null)
        {
            return;
        }
        if (exnDUp.Maximum < value || (decimal)value < exnDUp.Minimum)
        {
            exnDUp.Value = exnDUp.Maximum;
            return;
        }
        exnDUp.Value = value;
    }

    /// <summary>
    /// Sets the value through SelectedValue. When no item matches, SelectedValue reads back null
    /// and the first item is selected instead. The drop-down width is then fitted to the items.
    /// </summary>
    public void SelectComboItem(ComboBox cb, object value)
    {
        if (cb != null && value != null)
        {
            cb.SelectedValue = value;
            if (cb.SelectedValue == null)
            {
                cb.SelectedIndex = 0;
            }
            this.AutoSizeDropDownWidth(cb);
        }
    }

    /// <summary>
    /// The width starts at the control's width and only grows. For example, on a 100-pixel box, an
    /// item measuring 120 pixels raises it to 136, keeping 16 pixels of room for the scrollbar. The
    /// Graphics object is disposed after measuring.
    /// </summary>
    public void AutoSizeDropDownWidth(ComboBox comboBox1)
    {
        if (comboBox1 == null)
        {
            return;
        }
        int width = comboBox1.Width;
        Graphics g = comboBox1.CreateGraphics();
        // Checking the size of the biggest item :
        for (int i = 0; i < comboBox1.Items.Count; i++)
        {
            object s = comboBox1.Items[i];
            string showString = s.ToString();
            Size newSize = g.MeasureString(showString, comboBox1.Font).ToSize();
            if (newSize.Width > width - 16)// 16 for scrollbar
            {
                width = newSize.Width + 16;// 16 for scrollbar
            }
        }
        g.Dispose();
        comboBox1.DropDownWidth = width;
    }

    /// <summary>
    /// Maps the codes of PresetModel12, 02, 05, 09 and 10 to 11, 01, 04, 06 and 08, checked in that
    /// order. Any other code, including one that is already a primary code, returns PresetModel11.
    /// </summary>
    public Model GetModelByCode(string productName)
    {
        if (productName.Equals(PresetModel12.ModelCode))
        {
            return PresetModel11;
        }
        else if (productName.Equals(PresetModel02.ModelCode))
        {
            return PresetModel01;
        }
        else if (productName.Equals(PresetModel05.ModelCode))
        {
            return PresetModel04;
        }
        else if (productName.Equals(PresetModel09.ModelCode))
        {
            return PresetModel06;
        }
        else if (productName.Equals(PresetModel10.ModelCode))
        {
            return PresetModel08;
        }
        else
            return PresetModel11;
    }

    /// <summary>
    /// The supported flag wins outright. Otherwise only the codes of PresetModel02, 11, 14 and 15
    /// can pass, and they need a minor version of at least 3, so 2.3.0 passes and 2.2.9 does not. A
    /// null version throws for those codes.
    /// </summary>
    public bool SupportsMinorVersion(string modelCode, bool supported, Version version)
    {
        if (supported)
        {
            return true;
        }
        if (modelCode.Equals(PresetModel02.ModelCode) || modelCode.Equals(PresetModel11.ModelCode) || modelCode.Equals(PresetModel14.ModelCode) || modelCode.Equals(PresetModel15.ModelCode))
        {
            return version.Minor >= 3;
        }
        return false;
    }

    public void SetNumericValueSafe(ExNumericUpDown exnDUp, object value)
    {
        if (exnDUp == null || value == null)
        {
            return;
        }
        // The label for the top value is set before the value itself, whether or not the parse
        // below succeeds.
        exnDUp.MaximumText = LocalizedStrings[StringLookup.fix(778232270)];
        try
        {
            // The value is parsed from its text in the current culture. Anything above Maximum
            // minus Increment shows as Maximum. For example, with Maximum 255 and Increment 1,
            // 254.5 shows as 255 and 254 as 254.
            if (decimal.Parse(value.ToString()) > exnDUp.Maximum - exnDUp.Increment)
            {
                exnDUp.Value = exnDUp.Maximum;
            }
            else
            {
                exnDUp.Value = decimal.Parse(value.ToString());
            }
        }
        catch
        {
            // Both a parse failure and a value the control rejects, such as one below Minimum, end
            // up here and show Minimum.
            exnDUp.Value = exnDUp.Minimum;
        }
    }

    /// <summary>
    /// The reverse of SetNumericValueSafe: a value above Maximum minus Increment is read as 255.
    /// For example, with Maximum 101 and Increment 1, 101 gives 255 and 100 gives 100. Lower values
    /// are truncated to a byte.
    /// </summary>
    public byte GetByteValueCapped(ExNumericUpDown exnDUp)
    {
        byte value;
        decimal limit = exnDUp.Maximum - exnDUp.Increment;
        if (exnDUp.Value > limit)
        {
            value = 255;
        }
        else
        {
            value = (byte)exnDUp.Value;
        }
        return value;
    }

    /// <summary>
    /// The same cap for 16-bit fields: the top step becomes 65535, and lower values are truncated
    /// to ushort.
    /// </summary>
    public ushort GetUShortValueCapped(ExNumericUpDown exnDUp)
    {
        ushort value;
        decimal limit = exnDUp.Maximum - exnDUp.Increment;
        if (exnDUp.Value > limit)
        {
            value = 65535;
        }
        else
        {
            value = (ushort)exnDUp.Value;
        }
        return value;
    }

    /// <summary>
    /// Parses all five inputs as integers, so non-numeric text throws FormatException. The three
    /// field values are taken as one-based and reduced by one before they are written as binary.
    /// </summary>
    public string BuildBitPattern(string format, string first, string second, string third, string splitBits)
    {
        string result = string.Empty;
        int formatValue = int.Parse(format);
        int firstValue = int.Parse(first) - 1;
        int secondValue = int.Parse(second) - 1;
        int thirdValue = int.Parse(third) - 1;
        int split = int.Parse(splitBits);
        // The format value is written as at least two bits. A format outside 0 to 3 produces only
        // these bits and two dots, for example "100.." for 4.
        string formatBits = Convert.ToString(formatValue, 2).PadLeft(2, '0');
        string firstBits = string.Empty;
        string secondBits = string.Empty;
        string thirdBits = string.Empty;
        // Each format gives the first field a fixed width (9, 7, 4 or 2 bits), and the split width
        // goes to the second field. The third field gets the rest (3, 5, 8 or 10 minus split), so
        // the three fields plus the format bits always plan 14 bits. PadLeft never truncates, so
        // oversized values make the text longer.
        switch (formatValue)
        {
            case 0:
                firstBits = Convert.ToString(firstValue, 2).PadLeft(9, '0');
                if (split != 0)
                {
                    secondBits = Convert.ToString(secondValue, 2).PadLeft(split, '0');
                }
                if (split != 3)
                {
                    thirdBits = Convert.ToString(thirdValue, 2).PadLeft(3 - split, '0');
                }
                break;
            case 1:
                firstBits = Convert.ToString(firstValue, 2).PadLeft(7, '0');
                if (split != 0)
                {
                    secondBits = Convert.ToString(secondValue, 2).PadLeft(split, '0');
                }
                if (split != 5)
                {
                    thirdBits = Convert.ToString(thirdValue, 2).PadLeft(5 - split, '0');
                }
                break;
            case 2:
                firstBits = Convert.ToString(firstValue, 2).PadLeft(4, '0');
                if (split != 0)
                {
                    secondBits = Convert.ToString(secondValue, 2).PadLeft(split, '0');
                }
                if (split != 8)
                {
                    thirdBits = Convert.ToString(thirdValue, 2).PadLeft(8 - split, '0');
                }
                break;
            case 3:
                firstBits = Convert.ToString(firstValue, 2).PadLeft(2, '0');
                if (split != 0)
                {
                    secondBits = Convert.ToString(secondValue, 2).PadLeft(split, '0');
                }
                if (split != 10)
                {
                    thirdBits = Convert.ToString(thirdValue, 2).PadLeft(10 - split, '0');
                }
                break;
            default:
                break;
        }
        // For example, format 1, first "5", second "2", third "3" and split 2 give "01",
        // "0000100", "01" and "010", joined as "01.0000100.01010".
        result = string.Concat(formatBits, '.', firstBits, '.', secondBits, thirdBits);
        return result;
    }

    public bool IsVersionCompatible(byte[] data, Version version)
    {
        // Takes the first 7 ASCII characters and pads them to 8 with '0' before comparing. Data
        // shorter than 7 characters makes Substring throw.
        string modelCode = Encoding.ASCII.GetString(data).Substring(0, 7).PadRight(8, '0');
        if (modelCode.Equals(PresetModel01.ModelCode) || modelCode.Equals(PresetModel04.ModelCode))
        {
            Version minimum = new Version(2, 5, 5);
            return version.CompareTo(minimum) >= 0;
        }
        if (modelCode.Equals(PresetModel14.ModelCode) || modelCode.Equals(PresetModel15.ModelCode))
        {
            Version minimum = new Version(2, 3, 3);
            return version.CompareTo(minimum) >= 0;
        }
        if (modelCode.Equals(PresetModel11.ModelCode) || modelCode.Equals(PresetModel13.ModelCode))
        {
            Version minimum = new Version(2, 3, 1);
            return version.CompareTo(minimum) >= 0;
        }
        // PresetModel03 and 07 pass at any version, and any code not listed here fails.
        if (modelCode.Equals(PresetModel03.ModelCode) || modelCode.Equals(PresetModel07.ModelCode))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches SetLabelText's parameters so the method can be passed to Control.Invoke for the
    /// cross-thread call.
    /// </summary>
    private delegate void LabelTextSetter(object label, string text);
}

using BFDX.IO.USB;

namespace DM037_V2.Model
{
    /// <summary>
    /// One radio model of the catalog (ModelCatalog.PresetModel01..16): its names, band, the
    /// flags that choose table numbering and record layouts, its functions and its capacities.
    /// The presets give the arguments in this order:
    /// USB device, product name, model code, display name, band, high version, R7F, PDT, SVT,
    /// functions, version 2.50, option functions, contact version, R7F partner, (a flag no part of
    /// the CPS reads), shown in the selector, cluster, (a text no part of the CPS reads), highest
    /// table id, (a count no part of the CPS reads), channels, zones, channels per zone, contacts.
    /// </summary>
    public sealed class Model
    {
        public string ProductName;
        public string DispProductName;
        public FrequencyRange Frequency;
        public bool HightVer;
        public bool IsR7F;
        public bool IsPDT;
        public bool IsSVT;
        public ModelFunctionX ModelFunction;
        public bool IsVer250;
        public bool HasOptionFunction;
        public bool ContactVer;
        public bool HasR7F;
        public bool Disp;
        public bool HasCluster;
        public int MaxCPSID;
        public int CHMaxCount;
        public int ZoneMaxCount;
        public int CHPerZoneMaxCount;
        public int ContactMaxCount;

        public Model(DeviceInfo usbDevice, string productName, string modelCode, string dispProductName, FrequencyRange frequency,
            bool hightVer, bool isR7F, bool isPDT, bool isSVT, ModelFunctionX modelFunction,
            bool isVer250, bool hasOptionFunction, bool contactVer, bool hasR7F, bool unreadFlag, bool disp, bool hasCluster,
            string unreadText, int maxCPSID, int unreadCount, int chMaxCount, int zoneMaxCount, int chPerZoneMaxCount, int contactMaxCount)
        {
            ProductName = productName;
            ModelCode = modelCode;
            DispProductName = dispProductName;
            Frequency = frequency;
            HightVer = hightVer;
            IsR7F = isR7F;
            IsPDT = isPDT;
            IsSVT = isSVT;
            ModelFunction = modelFunction;
            IsVer250 = isVer250;
            HasOptionFunction = hasOptionFunction;
            ContactVer = contactVer;
            HasR7F = hasR7F;
            Disp = disp;
            HasCluster = hasCluster;
            MaxCPSID = maxCPSID;
            CHMaxCount = chMaxCount;
            ZoneMaxCount = zoneMaxCount;
            CHPerZoneMaxCount = chPerZoneMaxCount;
            ContactMaxCount = contactMaxCount;
        }

        /// <summary>
        /// A property, because the model selector's combo boxes bind to it by name.
        /// </summary>
        public string ModelCode { get; private set; }
    }
}

/*
 * Holds one project's state for a device. Settings and lists sit in fields that CopyFrom can
 * replace, while the feature and rule sets stay the same objects for the project's life, so the
 * switches a page class turns on persist. Section addresses are fixed offsets from AddressBase.
 * Validate checks every channel's frequencies against the descriptor's band.
 */
using System.Linq;

namespace JALBETIX.DP104.BaseClass.Datas
{
    /// <summary>
    /// Everything one project holds: its device, settings and lists, and what its product offers
    /// (features, rule sets, section addresses and zone limit), which the page class sets up.
    /// </summary>
    internal sealed class ProjectData
    {
        private GeneralSettings general = new GeneralSettings();
        private DeviceDescriptor descriptor;
        /// <summary>
        /// The feature and rule sets are readonly and CopyFrom leaves them alone, so what a product
        /// offers survives taking over another project's sections.
        /// </summary>
        private readonly FeatureFlags features = new FeatureFlags();
        private MessageList messages = new MessageList();
        private MenuSettings menu = new MenuSettings();
        private GpsSettings gps = new GpsSettings();
        private SignalingSettings signaling = new SignalingSettings();
        private SignalDirectory signals = new SignalDirectory();
        private RxGroupList rxGroups = new RxGroupList();
        private ZoneList zones = new ZoneList();
        private readonly ZoneRules zoneRules = new ZoneRules();
        private ScanOptions scanSettings = new ScanOptions();
        private readonly ScanOptionRules scanSettingsRules = new ScanOptionRules();
        private ScanList scanList = new ScanList();
        private readonly ScanListRules scanEntryRules = new ScanListRules();
        private readonly GeneralRules identityRules = new GeneralRules();
        private readonly AddressRules signalRules = new AddressRules();
        private readonly DigitalRules digitalRules = new DigitalRules();
        private readonly AnalogRules analogRules = new AnalogRules();
        private readonly CompositeRules compositeRules = new CompositeRules();
        private FilterList filters = new FilterList();

        internal ProjectData(DeviceDescriptor descriptor)
        {
            this.descriptor = descriptor;
        }

        /// <summary>The first of the product's section addresses; the others follow it.</summary>
        internal byte AddressBase { get; set; }

        /// <summary>
        /// The zone limit, returned by ZoneLimit; Offers.Standard sets it per product, e.g. 4 for
        /// the root product and 16 for the family.
        /// </summary>
        internal int Limit { get; set; }

        public GeneralSettings General() => general;
        public DeviceDescriptor Descriptor() => descriptor;
        public void SetDescriptor(DeviceDescriptor value) => descriptor = value;
        public FeatureFlags Features() => features;
        public MessageList Messages() => messages;
        public MenuSettings Menu() => menu;
        public GpsSettings Gps() => gps;
        public SignalingSettings Signaling() => signaling;
        public SignalDirectory Signals() => signals;
        public RxGroupList RxGroups() => rxGroups;
        public ZoneList Zones() => zones;
        public ZoneRules ZoneOptions() => zoneRules;
        public int ZoneLimit() => Limit;
        public ScanOptions ScanSettings() => scanSettings;
        public ScanOptionRules ScanSettingsRules() => scanSettingsRules;
        public ScanList ScanList() => scanList;
        public ScanListRules ScanEntryRules() => scanEntryRules;
        public GeneralRules IdentityRules() => identityRules;
        public AddressRules SignalRules() => signalRules;
        public DigitalRules DigitalChannelRules() => digitalRules;
        public AnalogRules AnalogChannelRules() => analogRules;
        public CompositeRules CompositeChannelRules() => compositeRules;
        public FilterList Filters() => filters;
        /// <summary>
        /// Each section sits at a fixed offset from AddressBase, from +0 for the device to +15 for
        /// the scan list; with AddressBase 0x20 the zone section is 0x2C. The byte cast wraps, so
        /// with a base above 0xF0 the later sections come out at low addresses.
        /// </summary>
        public byte DeviceAddress() => AddressBase;
        public byte GeneralAddress() => (byte)(AddressBase + 1);
        public byte ButtonAddress() => (byte)(AddressBase + 2);
        public byte MessageAddress() => (byte)(AddressBase + 3);
        public byte MenuAddress() => (byte)(AddressBase + 4);
        public byte GpsAddress() => (byte)(AddressBase + 5);
        public byte SignalingAddress() => (byte)(AddressBase + 6);
        public byte AreaAddress() => (byte)(AddressBase + 7);
        public byte RedAlertAddress() => (byte)(AddressBase + 8);
        public byte AnalogAddress() => (byte)(AddressBase + 9);
        public byte DigitalAddress() => (byte)(AddressBase + 10);
        public byte RxGroupAddress() => (byte)(AddressBase + 11);
        public byte ZoneAddress() => (byte)(AddressBase + 12);
        public byte ChannelAddress() => (byte)(AddressBase + 13);
        public byte ScanSettingsAddress() => (byte)(AddressBase + 14);
        public byte ScanAddress() => (byte)(AddressBase + 15);

        /// <summary>
        /// Takes over every section of another project of the same product and band. Returns false,
        /// changing nothing, for any other project.
        /// </summary>
        public bool CopyFrom(ProjectData other)
        {
            // A null other returns false before anything is read; the product must be the same
            // node object and the band must be equal by value through InstallContext.Equals.
            if (other == null || other.descriptor.Product() != descriptor.Product() || !other.descriptor.Context().Equals(descriptor.Context()))
            {
                return false;
            }
            // Only these eleven sections are taken; the descriptor, AddressBase, Limit and the
            // feature and rule sets stay as they were.
            general = other.general;
            messages = other.messages;
            menu = other.menu;
            gps = other.gps;
            signaling = other.signaling;
            signals = other.signals;
            rxGroups = other.rxGroups;
            zones = other.zones;
            scanSettings = other.scanSettings;
            scanList = other.scanList;
            filters = other.filters;
            return true;
        }

        /// <summary>
        /// False when a channel's receive or transmit frequency lies outside the project's band.
        /// </summary>
        public bool Validate(object owner)
        {
            // The band bounds are whole MHz, widened to decimal to compare with channel
            // frequencies; for a 400–480 band both 400 and 480 are accepted, 480.0125 is not.
            InstallContext band = descriptor.Context();
            decimal low = (decimal)band.GetMinFrequency();
            decimal high = (decimal)band.GetMaxFrequency();
            // Every channel of every zone must pass for both its receive and transmit frequency;
            // with no zones or no channels All yields true.
            return zones.SelectMany(z => z.Channels()).All(c => c.RxFrequency >= low && c.RxFrequency <= high && c.TxFrequency >= low && c.TxFrequency <= high);
        }
    }
}

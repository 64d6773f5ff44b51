/*
 * Declares the enums that number signal types, call types and record sections, and the data
 * classes of a project: list entries built on ListItem, settings holders, and the lists that own
 * them. Most classes keep private fields behind getter and setter methods. FieldCodec reads and
 * writes exactly those fields, so a class's fields make up its stored record. The list classes
 * wrap a private List and look items up by id, giving null when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JALBETIX.DP104.BaseClass.Datas
{
    /// <summary>
    /// The values run from 0 to 3, and FieldCodec stores them as four-byte ints. Digital (0) is the
    /// default of a new channel.
    /// </summary>
    internal enum SignalTypes : byte
    {
        Digital,
        Analog,
        DigitalCompAnalog,
        AnalogCompDigital,
    }

    internal enum CallTypes : byte
    {
        None,
        Private,
        Group,
        All,
    }

    /// <summary>
    /// Each value is the section byte of a packet. Numbering starts at DeviceInfo = 1, so Channel
    /// is 15 and Scan is 17, and inserting or reordering members changes what stored records mean.
    /// </summary>
    internal enum ConfigSection : byte
    {
        DeviceInfo = 1,
        IdentityInfo,
        GeneralSettings,
        ButtonSettings,
        ShortMessage,
        MenuSettings,
        GPSSettings,
        SignalingSystem,
        MDC,
        DigitalRedAlert,
        AnalogAddress,
        DigitalAddress,
        RxGroup,
        Zone,
        Channel,
        ScanSettings,
        Scan,
    }

    /// <summary>
    /// An entry of one of the project's lists, shown in the channel panel's combo boxes by Name and
    /// chosen by ID. ID 0 stands for "none".
    /// </summary>
    internal abstract class ListItem
    {
        /// <summary>
        /// ID and Name are kept in property storage, which FieldCodec writes before the subclass's
        /// own fields.
        /// </summary>
        public int ID { get; set; }

        public string Name { get; set; } = string.Empty;

        public static int GetNoneId()
        {
            return 0;
        }
    }

    internal sealed class AreaItem : ListItem
    {
    }

    internal sealed class OutputItem : ListItem
    {
    }

    /// <summary>A receive group: the ids of the addresses it listens to.</summary>
    internal sealed class AddressItem : ListItem
    {
        /// <summary>
        /// Because this list is readonly, FieldCodec.Read appends to it and FieldCodec.Copy leaves
        /// it out.
        /// </summary>
        private readonly List<int> members = new List<int>();

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to Count() - 1, as List does.
        /// </summary>
        public int this[int index] => members[index];

        public void AddMember(int id)
        {
            members.Add(id);
        }

        public int Count()
        {
            return members.Count;
        }
    }

    /// <summary>An address-book entry, analog or digital.</summary>
    internal sealed class CommandOption : ListItem
    {
        private SignalTypes signalType;
        private int messageType;
        private CallTypes callType;
        /// <summary>
        /// area and priority have no setters, so only FieldCodec.Read or Copy give them values
        /// other than 0.
        /// </summary>
        private int area;
        private int priority;

        public SignalTypes SignalType() => signalType;
        public void SetSignalType(SignalTypes value) => signalType = value;
        public int MessageType() => messageType;
        public void SetMessageType(int value) => messageType = value;
        public CallTypes CallType() => callType;
        public void SetCallType(CallTypes value) => callType = value;
        public int Area() => area;
        public int Priority() => priority;
    }

    /// <summary>A scan-list entry: its settings and the ids of the channels it scans.</summary>
    internal sealed class ChannelEntry : ListItem
    {
        private bool priorityEnabled;
        private int priorityChannel;
        /// <summary>
        /// txChannel has no setter either, so only FieldCodec can fill it.
        /// </summary>
        private int txChannel;
        private int scanMode;
        private int hold;
        private bool talkback;
        private int revert;
        private readonly List<int> channels = new List<int>();

        public int this[int index] => channels[index];
        public bool PriorityEnabled() => priorityEnabled;
        public void SetPriorityEnabled(bool value) => priorityEnabled = value;
        public int PriorityChannel() => priorityChannel;
        public void SetPriorityChannel(int value) => priorityChannel = value;
        public int TxChannel() => txChannel;
        public int ScanMode() => scanMode;
        public void SetScanMode(int value) => scanMode = value;
        public int Hold() => hold;
        public void SetHold(int value) => hold = value;
        public bool Talkback() => talkback;
        public void SetTalkback(bool value) => talkback = value;
        public int Revert() => revert;
        public void SetRevert(int value) => revert = value;
        public void AddChannel(int channelId) => channels.Add(channelId);
        public int ChannelCount() => channels.Count;
    }

    /// <summary>
    /// The message, menu and GPS classes have no fields, so each encodes to zero bytes, and a
    /// ShortMessage record with count n adds n empty entries.
    /// </summary>
    internal sealed class TextEntry
    {
    }

    internal sealed class MenuSettings
    {
    }

    internal sealed class GpsSettings
    {
    }

    internal sealed class GeneralSettings
    {
        /// <summary>
        /// These three fields, in this order, make up the whole GeneralSettings record. A new
        /// project starts with an empty password, radio id 1 and timeout 60.
        /// </summary>
        private string password = string.Empty;
        private int radioId = 1;
        private int timeout = 60;

        public string Password() => password;
        /// <summary>
        /// This overload takes a value and sets the password, storing a null from a caller as
        /// empty.
        /// </summary>
        public void Password(string value) => password = value ?? string.Empty;
        public int RadioId() => radioId;
        public void SetRadioId(int value) => radioId = value;
        public int Timeout() => timeout;
        public void SetTimeout(int value) => timeout = value;
    }

    internal sealed class ScanOptions
    {
        private int level;
        private bool active;

        public int Level() => level;
        public void SetLevel(int value) => level = value;
        public bool Active() => active;
        public void SetActive(bool value) => active = value;
    }

    /// <summary>A zone: a named group of channels that can be switched off.</summary>
    internal sealed class SignalGroup
    {
        private int id;
        private string name = string.Empty;
        private bool enabled = true;
        /// <summary>
        /// The list is readonly and returned live, so callers and FieldCodec.Read add to it
        /// directly, while FieldCodec writes only the channels' ids.
        /// </summary>
        private readonly List<ChannelSettings> channels = new List<ChannelSettings>();

        public int Id() => id;
        public void SetId(int value) => id = value;
        public string Name() => name;
        public void SetName(string value) => name = value;
        public bool Enabled() => enabled;
        public void SetEnabled(bool value) => enabled = value;
        public List<ChannelSettings> Channels() => channels;
    }

    internal sealed class ZoneList : IEnumerable<SignalGroup>
    {
        private readonly List<SignalGroup> zones = new List<SignalGroup>();

        public SignalGroup Find(int id) => zones.FirstOrDefault(z => z.Id() == id);
        public void Add(SignalGroup zone) => zones.Add(zone);
        /// <summary>
        /// Searches the zones in order and returns the first channel with that id, or null. If two
        /// zones hold the same id, only the first zone's object is found, so a Channel record fills
        /// only that one.
        /// </summary>
        public ChannelSettings FindChannel(int id) => zones.SelectMany(z => z.Channels()).FirstOrDefault(c => c.Id() == id);
        public IEnumerator<SignalGroup> GetEnumerator() => zones.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class RxGroupList
    {
        private readonly List<AddressItem> items = new List<AddressItem>();

        public IEnumerable<AddressItem> Items() => items;
        /// <summary>
        /// Gives null when no entry has the id, so asking for the none id 0 finds nothing unless an
        /// entry really has ID 0.
        /// </summary>
        public AddressItem Find(int id) => items.FirstOrDefault(i => i.ID == id);
        public void Add(AddressItem item) => items.Add(item);
    }

    internal sealed class ScanList : IEnumerable<ChannelEntry>
    {
        private readonly List<ChannelEntry> entries = new List<ChannelEntry>();

        public IEnumerable<ChannelEntry> Items() => entries;
        public ChannelEntry Find(int id) => entries.FirstOrDefault(e => e.ID == id);
        public void Add(ChannelEntry entry) => entries.Add(entry);
        public IEnumerator<ChannelEntry> GetEnumerator() => entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The address book: analog and digital entries in one list.</summary>
    internal sealed class SignalDirectory
    {
        private readonly List<CommandOption> options = new List<CommandOption>();

        public bool FilterEnabled { get; set; }

        public bool IsUnrestricted { get; set; }

        /// <summary>
        /// Only entries that are exactly Analog or exactly Digital are returned; entries with a
        /// compound signal type appear only in GetAll.
        /// </summary>
        public IEnumerable<CommandOption> AnalogOptions() => options.Where(o => o.SignalType() == SignalTypes.Analog);
        public IEnumerable<CommandOption> DigitalOptions() => options.Where(o => o.SignalType() == SignalTypes.Digital);
        public IEnumerable<CommandOption> GetAll() => options;
        /// <summary>
        /// The id is looked up within one signal type, so an analog entry and a digital entry may
        /// share an id.
        /// </summary>
        public CommandOption Find(SignalTypes type, int id) => options.FirstOrDefault(o => o.SignalType() == type && o.ID == id);
        public void Add(CommandOption option) => options.Add(option);

        /// <summary>
        /// Builds the entry but does not add it, so the caller must pass it to Add to keep it. Its
        /// ID stays 0, the none id, until set.
        /// </summary>
        public CommandOption Create(SignalTypes type, CallTypes callType)
        {
            CommandOption option = new CommandOption();
            option.SetSignalType(type);
            option.SetCallType(callType);
            return option;
        }
    }

    internal sealed class MessageList
    {
        private readonly List<TextEntry> items = new List<TextEntry>();

        public IEnumerable<TextEntry> Items() => items;
        internal void Add(TextEntry entry) => items.Add(entry);
    }

    internal sealed class SignalingSettings
    {
        private readonly List<AreaItem> areas = new List<AreaItem>();
        private readonly List<OutputItem> outputs = new List<OutputItem>();

        /// <summary>
        /// Both lists are returned live. ApplyEntry adds MDC records to Areas and DigitalRedAlert
        /// records to Outputs.
        /// </summary>
        public List<AreaItem> Areas() => areas;
        public List<OutputItem> Outputs() => outputs;
    }

    internal sealed class FilterList
    {
        private readonly List<FilterOption> filters = new List<FilterOption>();

        public IEnumerable<FilterOption> GetAll() => filters;
    }
}

/*
 * Holds one channel's settings as private fields and auto-properties, and FieldCodec writes, reads
 * and copies all of them by reflection in field order. The editor works through the properties,
 * while the getter and setter methods reach the same storage, so a value set on either side is the
 * value the codec stores. ResetDetails builds a fresh instance, carries over the identity,
 * frequencies, power and squelch mode, and copies it back over this one.
 */
namespace JALBETIX.DP104.BaseClass.Datas
{
    /// <summary>
    /// One channel. The channel panel edits it through its properties; the project file reads and
    /// writes it through the getter and setter methods, and through the properties where both
    /// name the same field.
    /// </summary>
    internal sealed class ChannelSettings
    {
        /// <summary>
        /// These fields are reached only through the getter and setter methods below. FieldCodec
        /// also reads and writes them directly, so adding, removing or reordering a field changes
        /// the binary record layout.
        /// </summary>
        private int id;
        private int power;
        private int squelchMode;
        private int rxCode;
        private int txCode;
        private int signalCode;
        private bool compander;
        private bool reverseBurst;
        private int rxToneType;
        private int txToneType;
        private int pttId;
        private int dtmfIndex;
        private bool twoTone;
        private int twoToneIndex;
        private int selectiveCall;
        private int alarmSystem;
        private bool autoReset;
        private bool emergency;
        private int rxGroup;
        private bool privacy;
        private int emergencySystem;
        private int privacyKey;
        private int contact;
        /// <summary>
        /// scanSkip through mute have getters but no setters here, so only FieldCodec.Read or
        /// FieldCodec.Copy change them.
        /// </summary>
        private bool scanSkip;
        private bool vox;
        private int squelch;
        private bool busyLock;
        private bool scramble;
        private bool mute;

        /// <summary>
        /// Auto-properties keep their values in private instance fields, which FieldCodec picks up
        /// as well, so these properties are part of the record just like the named fields above.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public SignalTypes SignalType { get; set; }
        public int ChannelEntryId { get; set; }
        public bool ChannelEntryEnabled { get; set; }
        public bool Auxiliary { get; set; }
        public bool RxOnly { get; set; }
        public int SquelchLevel { get; set; }
        public bool Talkaround { get; set; }
        public decimal RxFrequency { get; set; }
        public int Level { get; set; }
        public decimal TxFrequency { get; set; }
        public int TxLevel { get; set; }
        public int TxAdmit { get; set; }
        /// <summary>
        /// A fresh channel starts with Timeout 180, ColorCode 1 and both tones set to
        /// PlaceholderText.Off, and every other member starts at zero, false, empty or Digital.
        /// These are the values ResetDetails puts back.
        /// </summary>
        public int Timeout { get; set; } = 180;
        public int TimeoutRekey { get; set; }
        public int AddressId { get; set; }
        public int CommandOptionId { get; set; }
        public int OutputId { get; set; }
        public int FilterId { get; set; }
        public int ColorCode { get; set; } = 1;
        public int TimeSlot { get; set; }
        public bool FilterEnabled { get; set; }
        public bool Restrict { get; set; }
        public int DigitalMode { get; set; }
        public bool DigitalFlag1 { get; set; }
        public bool Extended { get; set; }
        public int SlotMode { get; set; }
        public int SlotOption { get; set; }
        public int SlotAssign { get; set; }
        public int ExtendedMode { get; set; }
        public bool DigitalFlag2 { get; set; }
        public bool DigitalFlag3 { get; set; }
        public bool DigitalFlag4 { get; set; }
        public bool DigitalTxFlag { get; set; }
        public int Choice { get; set; }
        public int RxAreaId { get; set; }
        public int TxAreaId { get; set; }
        public int Bandwidth { get; set; }
        public int VoiceOption { get; set; }
        public bool DelayEnabled { get; set; }
        public int DelayTime { get; set; }
        public bool AnalogFlag1 { get; set; }
        public bool AnalogFlag2 { get; set; }
        public int AnalogMode { get; set; }
        /// <summary>
        /// The tones are strings, and FieldCodec writes a null tone as an empty string, so it reads
        /// back as empty rather than null.
        /// </summary>
        public string RxTone { get; set; } = PlaceholderText.Off;
        public int RxToneMode { get; set; }
        public int ToneOption { get; set; }
        public bool AreaFlag { get; set; }
        public string TxTone { get; set; } = PlaceholderText.Off;
        public int TxToneMode { get; set; }
        public bool AnalogTxFlag { get; set; }

        /// <summary>
        /// These Set methods assign through the properties, so they write the same storage as the
        /// property setters and either path can be used.
        /// </summary>
        public void SetName(string value) => Name = value;
        public void SetSignalType(SignalTypes value) => SignalType = value;
        public void SetRxOnly(bool value) => RxOnly = value;
        public void SetRxFrequency(decimal value) => RxFrequency = value;
        public void SetTxFrequency(decimal value) => TxFrequency = value;
        public void SetColorCode(int value) => ColorCode = value;
        public void SetTimeSlot(int value) => TimeSlot = value;
        public void SetRxTone(string value) => RxTone = value;
        public void SetTxTone(string value) => TxTone = value;
        public void SetTalkAround(bool value) => Talkaround = value;
        /// <summary>
        /// The id is what FieldCodec writes for a zone's channel list and what ZoneList.FindChannel
        /// matches on when channel records are read.
        /// </summary>
        public int Id() => id;
        public void SetId(int value) => id = value;
        public int Power() => power;
        public void SetPower(int value) => power = value;
        public int SquelchMode() => squelchMode;
        public void SetSquelchMode(int value) => squelchMode = value;
        public int RxCode() => rxCode;
        public void SetRxCode(int value) => rxCode = value;
        public int TxCode() => txCode;
        public void SetTxCode(int value) => txCode = value;
        public int SignalCode() => signalCode;
        public void SetSignalCode(int value) => signalCode = value;
        public bool Compander() => compander;
        public void SetCompander(bool value) => compander = value;
        public bool ReverseBurst() => reverseBurst;
        public void SetReverseBurst(bool value) => reverseBurst = value;
        public int RxToneType() => rxToneType;
        public void SetRxToneType(int value) => rxToneType = value;
        public int TxToneType() => txToneType;
        public void SetTxToneType(int value) => txToneType = value;
        public int PttId() => pttId;
        public void SetPttId(int value) => pttId = value;
        public int DtmfIndex() => dtmfIndex;
        public void SetDtmfIndex(int value) => dtmfIndex = value;
        public bool TwoTone() => twoTone;
        public void SetTwoTone(bool value) => twoTone = value;
        public int TwoToneIndex() => twoToneIndex;
        public void SetTwoToneIndex(int value) => twoToneIndex = value;
        public int SelectiveCall() => selectiveCall;
        public void SetSelectiveCall(int value) => selectiveCall = value;
        public int AlarmSystem() => alarmSystem;
        public void SetAlarmSystem(int value) => alarmSystem = value;
        public bool AutoReset() => autoReset;
        public void SetAutoReset(bool value) => autoReset = value;
        public bool Emergency() => emergency;
        public void SetEmergency(bool value) => emergency = value;
        public int RxGroup() => rxGroup;
        public void SetRxGroup(int value) => rxGroup = value;
        public bool Privacy() => privacy;
        public void SetPrivacy(bool value) => privacy = value;
        public int EmergencySystem() => emergencySystem;
        public void SetEmergencySystem(int value) => emergencySystem = value;
        public int PrivacyKey() => privacyKey;
        public void SetPrivacyKey(int value) => privacyKey = value;
        public int Contact() => contact;
        public void SetContact(int value) => contact = value;
        public bool ScanSkip() => scanSkip;
        public bool Vox() => vox;
        public int Squelch() => squelch;
        public bool BusyLock() => busyLock;
        public bool Scramble() => scramble;
        public bool Mute() => mute;

        /// <summary>
        /// Puts the fields that the typed channel readers fill back to a new channel's values, for
        /// a product whose file carries no channel details.
        /// </summary>
        public void ResetDetails()
        {
            // The fresh instance supplies the defaults. The kept values are copied into it first,
            // so the final copy leaves them unchanged.
            ChannelSettings blank = new ChannelSettings();
            blank.id = id;
            blank.Name = Name;
            blank.SignalType = SignalType;
            blank.power = power;
            blank.RxOnly = RxOnly;
            blank.RxFrequency = RxFrequency;
            blank.squelchMode = squelchMode;
            blank.TxFrequency = TxFrequency;
            // Copy overwrites every non-readonly field of this channel from blank, including
            // property storage. For example, a channel with ColorCode 7 and Timeout 60 comes out
            // with ColorCode 1 and Timeout 180, while its id, name, signal type, power, RxOnly,
            // frequencies and squelch mode stay.
            FieldCodec.Copy(blank, this);
        }
    }
}

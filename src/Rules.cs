/*
 * Named switch sets describe what a product offers. FlagSet keeps the names turned on with Enable,
 * checking each against the subclass's members by reflection, and each member asks Is, which
 * receives the member's own name through CallerMemberName, so a switch and the member reporting it
 * share one spelling. SignalRules gives the digital, analog and composite sets the same
 * channel-field members; the other sets cover general, scan and feature switches. ToneCodeTable
 * lists the CTCSS tones and DCS codes offered and normalizes typed tones through PlaceholderText.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace JALBETIX.DP104.BaseClass.Datas
{
    /// <summary>
    /// A set of named switches. Each member of a subclass reports whether the switch of its own
    /// name is on; a product turns switches on by those names.
    /// </summary>
    internal abstract class FlagSet
    {
        /// <summary>
        /// Holds only names; a name enabled twice is stored once, and no member removes a name, so
        /// a switch once on stays on.
        /// </summary>
        private readonly HashSet<string> on = new HashSet<string>();

        internal void Enable(params string[] names)
        {
            foreach (string name in names)
            {
                // GetMember searches public members of the runtime type, case-sensitively, so a
                // misspelt name throws rather than enabling a switch no member reads. Any public
                // member name passes, ToneCodes included. Names before the failing one in the same
                // call stay enabled.
                if (GetType().GetMember(name).Length == 0)
                {
                    throw new ArgumentException("No such switch: " + name);
                }
                on.Add(name);
            }
        }

        /// <summary>
        /// Called with no argument, the compiler supplies the caller's name: for a property getter
        /// that is the property name, e.g. SupportsSquelch rather than get_SupportsSquelch; for a
        /// method it is the method name.
        /// </summary>
        protected bool Is([CallerMemberName] string name = null)
        {
            return on.Contains(name);
        }
    }

    /// <summary>
    /// Exposes a subset of the SignalRules members; SignalRules meets it with the same Is-backed
    /// members, so each answer is still just whether that name was enabled.
    /// </summary>
    internal interface ISignalRules
    {
        bool HasSquelchMode();
        bool HasScanOptions();
        bool HasReserved();
        bool HasTxOffset();
        bool HasTimeoutAlert();
        bool HasBusyLock();
        bool HasBusyChannel();
        bool HasEmergency();
        bool HasScramble();
        /// <summary>
        /// As in SignalRules, the Has members are methods and the Supports members are properties,
        /// so only the former are called with parentheses.
        /// </summary>
        bool SupportsSignalType { get; }
        bool SupportsChannelEntry { get; }
        bool SupportsChannelEntryEnabled { get; }
        bool SupportsAuxiliary { get; }
        bool SupportsRxOnly { get; }
        bool SupportsSquelchLevel { get; }
        bool SupportsSquelch { get; }
        bool SupportsTalkaround { get; }
        bool SupportsRxFrequency { get; }
        bool SupportsLevel { get; }
        bool SupportsTxFrequency { get; }
        bool SupportsTxLevel { get; }
        bool SupportsTimeout { get; }
        bool SupportsTimeoutRekey { get; }
        bool SupportsTxAdmit { get; }
        bool SupportsTxAdmitExtra { get; }
        bool SupportsOffset { get; }
        bool SupportsBandwidth { get; }
    }

    /// <summary>
    /// The fields one signal type offers on a product. The digital, analog and composite rule sets
    /// share these members; each product switches on the ones its channels of that type have.
    /// </summary>
    internal abstract class SignalRules : FlagSet, ISignalRules
    {
        /// <summary>
        /// Each rule set instance has its own table, so CustomizeEnable is set per signal type.
        /// </summary>
        private readonly ToneCodeTable toneCodes = new ToneCodeTable();

        public ToneCodeTable ToneCodes => toneCodes;
        public bool HasSquelchMode() => Is();
        public bool HasScanOptions() => Is();
        public bool HasReserved() => Is();
        public bool HasTxOffset() => Is();
        public bool HasTimeoutAlert() => Is();
        public bool HasBusyLock() => Is();
        public bool HasBusyChannel() => Is();
        public bool HasEmergency() => Is();
        public bool HasScramble() => Is();
        public bool HasDigitalEmergency() => Is();
        public bool HasRxGroup() => Is();
        public bool HasPrivacy() => Is();
        public bool HasEmergencySystem() => Is();
        public bool HasPrivacyKey() => Is();
        public bool HasContact() => Is();
        public bool HasRxCode() => Is();
        public bool HasTxCode() => Is();
        public bool HasSignalCode() => Is();
        public bool HasCompander() => Is();
        public bool HasReverseBurst() => Is();
        public bool HasPttId() => Is();
        public bool HasDtmf() => Is();
        public bool HasTwoTone() => Is();
        public bool HasMute() => Is();
        public bool HasSelectiveCall() => Is();
        public bool HasAlarmSystem() => Is();
        public bool HasAutoReset() => Is();
        /// <summary>
        /// Each property reports its own name, so enabling "SupportsSquelch" turns on only this
        /// one; the digital, analog and composite instances keep separate name sets, and a switch
        /// on one leaves the others off.
        /// </summary>
        public bool SupportsSignalType => Is();
        public bool SupportsChannelEntry => Is();
        public bool SupportsChannelEntryEnabled => Is();
        public bool SupportsAuxiliary => Is();
        public bool SupportsRxOnly => Is();
        public bool SupportsSquelchLevel => Is();
        public bool SupportsSquelch => Is();
        public bool SupportsTalkaround => Is();
        public bool SupportsRxFrequency => Is();
        public bool SupportsLevel => Is();
        public bool SupportsTxFrequency => Is();
        public bool SupportsTxLevel => Is();
        public bool SupportsTimeout => Is();
        public bool SupportsTimeoutRekey => Is();
        public bool SupportsTxAdmit => Is();
        public bool SupportsTxAdmitExtra => Is();
        public bool SupportsOffset => Is();
        public bool SupportsBandwidth => Is();
        public bool SupportsColorCode => Is();
        public bool SupportsTimeSlot => Is();
        public bool SupportsFilterEnabled => Is();
        public bool SupportsRestrict => Is();
        public bool SupportsDigitalMode => Is();
        public bool SupportsDigitalFlag1 => Is();
        public bool SupportsExtended => Is();
        public bool SupportsSlotMode => Is();
        public bool SupportsSlotOption => Is();
        public bool SupportsSlotAssign => Is();
        public bool SupportsExtendedMode => Is();
        public bool SupportsAddress => Is();
        public bool SupportsDigitalFlag2 => Is();
        public bool SupportsDigitalFlag3 => Is();
        public bool SupportsDigitalFlag4 => Is();
        public bool SupportsCommandOption => Is();
        public bool SupportsOutput => Is();
        public bool SupportsFilter => Is();
        public bool SupportsDigitalTxFlag => Is();
        public bool SupportsChoice => Is();
        public bool SupportsVoiceOption => Is();
        public bool SupportsDelay => Is();
        public bool SupportsAnalogFlag1 => Is();
        public bool SupportsAnalogFlag2 => Is();
        public bool SupportsAnalogMode => Is();
        public bool SupportsTones => Is();
        public bool SupportsRxArea => Is();
        public bool SupportsToneOption => Is();
        public bool SupportsAreaFlag => Is();
        public bool SupportsTxArea => Is();
        public bool SupportsAnalogTxFlag => Is();
    }

    /// <summary>
    /// The three sealed subclasses add no members; their separate types and instances keep the
    /// digital, analog and composite switches apart.
    /// </summary>
    internal sealed class DigitalRules : SignalRules
    {
    }

    internal sealed class AnalogRules : SignalRules
    {
    }

    internal sealed class CompositeRules : SignalRules
    {
    }

    /// <summary>
    /// Offers.Standard turns both switches on for every product page.
    /// </summary>
    internal sealed class GeneralRules : FlagSet
    {
        public bool HasRadioId() => Is();
        public bool HasTimeout() => Is();
    }

    internal sealed class ScanListRules : FlagSet
    {
        public bool HasPriorityEnabled() => Is();
        public bool HasPriorityChannel() => Is();
        public bool HasTxChannel() => Is();
        public bool HasScanMode() => Is();
        public bool HasHold() => Is();
        public bool HasTalkback() => Is();
        public bool HasRevert() => Is();
    }

    internal sealed class ScanOptionRules : FlagSet
    {
        public bool HasLevel() => Is();
        public bool HasActive() => Is();
    }

    internal sealed class FeatureFlags : FlagSet
    {
        public bool HasMenu() => Is();
        public bool HasGps() => Is();
        public bool HasAreas() => Is();
        public bool HasRedAlert() => Is();
        public bool HasAnalogAddresses() => Is();
        public bool HasDigitalAddresses() => Is();
        public bool HasGeneral() => Is();
        public bool HasAddressBook() => Is();
        public bool HasRxGroups() => Is();
        public bool HasZones() => Is();
        public bool HasChannelDetails() => Is();
        public bool HasScanSettings() => Is();
        public bool HasScanList() => Is();
    }

    /// <summary>
    /// AddressRules and ZoneRules hold no switches and are not FlagSets, so Enable cannot be called
    /// on them.
    /// </summary>
    internal sealed class AddressRules
    {
    }

    internal sealed class ZoneRules
    {
    }

    /// <summary>
    /// The sub-audible tones a product offers: CTCSS tones in Hz with one decimal and DCS codes
    /// written D, three octal digits and N (normal) or I (inverted).
    /// </summary>
    internal sealed class ToneCodeTable
    {
        /// <summary>
        /// Thirty-nine tones in ascending order, each within 60–260 so Canonical accepts it and
        /// gives back the same text.
        /// </summary>
        private static readonly double[] Ctcss =
        {
            67.0, 69.3, 71.9, 74.4, 77.0, 79.7, 82.5, 85.4, 88.5, 91.5, 94.8, 97.4, 100.0, 103.5, 107.2,
            110.9, 114.8, 118.8, 123.0, 127.3, 131.8, 136.5, 141.3, 146.2, 151.4, 156.7, 162.2, 167.9,
            173.8, 179.9, 186.2, 192.8, 203.5, 210.7, 218.1, 225.7, 233.6, 241.8, 250.3,
        };

        /// <summary>
        /// Codes are decimal ints whose digits spell the octal code; the "000" format pads to three
        /// digits, e.g. 23 becomes D023N. Every digit here is 0–7, so each item matches Canonical's
        /// pattern.
        /// </summary>
        private static readonly int[] Dcs = { 23, 25, 26, 31, 32, 43, 47, 51, 54, 65, 71, 72, 73, 74, 114, 115, 116, 125, 131, 132 };

        /// <summary>
        /// Only code in this assembly can set it; FeaturePage turns it on for the analog and
        /// composite rule sets when options are given.
        /// </summary>
        public bool CustomizeEnable { get; internal set; }

        public object[] GetItems()
        {
            // Off comes first, then the 39 tones, then the 20 codes ending in N followed by the
            // same 20 ending in I, for 80 items in all.
            List<object> items = new List<object> { PlaceholderText.Off };
            foreach (double tone in Ctcss)
            {
                // Invariant culture with one decimal gives the same text Canonical produces, e.g.
                // 100.0 as "100.0", so list items and normalized input compare equal.
                items.Add(tone.ToString("0.0", CultureInfo.InvariantCulture));
            }
            foreach (string suffix in new[] { "N", "I" })
            {
                foreach (int code in Dcs)
                {
                    items.Add("D" + code.ToString("000", CultureInfo.InvariantCulture) + suffix);
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Gives the canonical text of a tone, or the "off" text for a blank or unreadable one.
        /// </summary>
        public string Normalize(string tone)
        {
            // A blank, unreadable or out-of-range tone becomes Off rather than an error: "d023i"
            // becomes "D023I", "100" becomes "100.0", "300" becomes Off. The text is not checked
            // against GetItems, so an unlisted tone such as 88.0 is kept as "88.0".
            return PlaceholderText.Canonical(tone) ?? PlaceholderText.Off;
        }
    }
}

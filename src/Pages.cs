using JALBETIX.DP104.BaseClass.Datas;

/// <summary>The project window's part that shows a page's zones and channels.</summary>
internal interface WizardHost
{
    void ShowZones(ZoneList zones);
}

/// <summary>
/// What the products offer. A product family's page class switches on its features and the
/// fields of its rule sets; the channel panel shows a field only where its rule is on.
/// </summary>
internal static class Offers
{
    internal static readonly string[] Common =
    {
        "SupportsSignalType", "SupportsChannelEntryEnabled", "SupportsAuxiliary", "SupportsRxOnly", "SupportsTalkaround",
        "SupportsRxFrequency", "SupportsLevel", "SupportsTxFrequency", "SupportsTxLevel", "SupportsTimeout",
        "SupportsTimeoutRekey", "SupportsTxAdmit", "SupportsOffset", "HasSquelchMode", "HasScanOptions", "HasTxOffset",
        "HasTimeoutAlert", "HasBusyLock", "HasBusyChannel", "HasEmergency", "HasScramble",
    };

    internal static readonly string[] Digital =
    {
        "SupportsColorCode", "SupportsTimeSlot", "SupportsDigitalMode", "SupportsDigitalFlag1", "SupportsExtended",
        "SupportsSlotMode", "SupportsSlotOption", "SupportsSlotAssign", "SupportsExtendedMode", "SupportsDigitalFlag2",
        "SupportsDigitalFlag3", "SupportsDigitalFlag4", "SupportsDigitalTxFlag", "HasDigitalEmergency", "HasRxGroup",
        "HasPrivacy", "HasEmergencySystem", "HasPrivacyKey", "HasContact",
    };

    internal static readonly string[] Analog =
    {
        "SupportsSquelch", "SupportsBandwidth", "SupportsVoiceOption", "SupportsDelay", "SupportsAnalogFlag1",
        "SupportsAnalogFlag2", "SupportsAnalogMode", "SupportsTones", "SupportsToneOption", "SupportsAreaFlag",
        "SupportsAnalogTxFlag", "HasRxCode", "HasTxCode", "HasSignalCode", "HasCompander", "HasReverseBurst", "HasPttId",
        "HasDtmf", "HasTwoTone", "HasMute", "HasSelectiveCall", "HasAlarmSystem", "HasAutoReset",
    };

    internal static readonly string[] Basic = { "HasGeneral", "HasZones", "HasChannelDetails", "HasScanSettings" };

    internal static void Standard(ProjectData data, byte addressBase, int zoneLimit)
    {
        data.AddressBase = addressBase;
        data.Limit = zoneLimit;
        data.Features().Enable(Basic);
        data.IdentityRules().Enable("HasRadioId", "HasTimeout");
        data.ScanSettingsRules().Enable("HasLevel", "HasActive");
    }
}

/// <summary>The page classes differ only in the data their products offer.</summary>
internal abstract class ProductPage : WizardPage
{
    protected ProductPage(ProductNode family, InstallContext context, bool newProject, System.Action<ProjectData> configure)
        : base(family, context, newProject, configure)
    {
    }

    public override void Apply(WizardHost host)
    {
        host.ShowZones(Data().Zones());
    }
}

/// <summary>The root product: analog channels only, ten squelch levels.</summary>
internal sealed class RootPage : ProductPage
{
    public RootPage(InstallContext context, bool newProject)
        : base(ProductCatalog.Root, context, newProject, data =>
        {
            Offers.Standard(data, 0x10, 4);
            data.AnalogChannelRules().Enable(Offers.Common);
            data.AnalogChannelRules().Enable(Offers.Analog);
            data.AnalogChannelRules().Enable("SupportsSquelchLevel");
        })
    {
    }
}

/// <summary>
/// The product family with digital and analog channels, receive groups, a digital address book
/// and a scan list. FeatureOptions adds composite channels, custom tones, menu, GPS, areas and the
/// analog address book; FeatureExtras adds outputs (red alert), the extra transmit-admit choice
/// and the full scan-entry settings.
/// </summary>
internal sealed class FeaturePage : ProductPage
{
    public FeaturePage(InstallContext context, bool newProject, FeatureOptions options, FeatureExtras extras)
        : base(ProductCatalog.Family, context, newProject, data =>
        {
            Offers.Standard(data, 0x20, 16);
            data.Features().Enable("HasRxGroups", "HasAddressBook", "HasDigitalAddresses", "HasScanList");
            data.DigitalChannelRules().Enable(Offers.Common);
            data.DigitalChannelRules().Enable(Offers.Digital);
            data.AnalogChannelRules().Enable(Offers.Common);
            data.AnalogChannelRules().Enable(Offers.Analog);
            data.ScanEntryRules().Enable("HasPriorityEnabled", "HasPriorityChannel", "HasScanMode", "HasTalkback");
            if (options != null)
            {
                data.Features().Enable("HasMenu", "HasGps", "HasAreas", "HasAnalogAddresses");
                data.CompositeChannelRules().Enable(Offers.Common);
                data.CompositeChannelRules().Enable(Offers.Digital);
                data.CompositeChannelRules().Enable(Offers.Analog);
                data.CompositeChannelRules().ToneCodes.CustomizeEnable = true;
                data.AnalogChannelRules().ToneCodes.CustomizeEnable = true;
            }
            if (extras != null)
            {
                data.Features().Enable("HasRedAlert");
                data.DigitalChannelRules().Enable("SupportsTxAdmitExtra");
                data.ScanEntryRules().Enable("HasTxChannel", "HasHold", "HasRevert");
            }
        })
    {
    }

    internal sealed class FeatureOptions
    {
    }

    internal sealed class FeatureExtras
    {
    }
}

/// <summary>A digital-only product with receive groups.</summary>
internal sealed class ComponentsPage : ProductPage
{
    public ComponentsPage(InstallContext context, bool newProject)
        : base(ProductCatalog.Mobile, context, newProject, data =>
        {
            Offers.Standard(data, 0x30, 8);
            data.Features().Enable("HasRxGroups");
            data.DigitalChannelRules().Enable(Offers.Common);
            data.DigitalChannelRules().Enable(Offers.Digital);
            data.AnalogChannelRules().Enable("SupportsSquelch");
        })
    {
    }
}

/// <summary>A product family of composite channels alone; not a licence check.</summary>
internal sealed class LicensePage : ProductPage
{
    public LicensePage(InstallContext context, bool newProject)
        : base(ProductCatalog.Base, context, newProject, data =>
        {
            Offers.Standard(data, 0x40, 8);
            data.CompositeChannelRules().Enable(Offers.Common);
            data.CompositeChannelRules().Enable(Offers.Digital);
            data.CompositeChannelRules().Enable(Offers.Analog);
            data.AnalogChannelRules().Enable("SupportsSquelch");
        })
    {
    }
}

/// <summary>A repeater: analog channels with a two-entry squelch and the extra admit choice.</summary>
internal sealed class FinishPage : ProductPage
{
    public FinishPage(InstallContext context, bool newProject)
        : base(ProductCatalog.Repeater, context, newProject, data =>
        {
            Offers.Standard(data, 0x50, 2);
            data.AnalogChannelRules().Enable(Offers.Common);
            data.AnalogChannelRules().Enable(Offers.Analog);
            data.AnalogChannelRules().Enable("SupportsTxAdmitExtra");
        })
    {
    }
}

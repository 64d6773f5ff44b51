using System;
using JALBETIX.DP104.BaseClass.Datas;

internal abstract partial class WizardPage
{
    private readonly ProjectData data;

    /// <summary>
    /// Sets up the data of a product family: its descriptor (the family's own node until
    /// CreatePage sets another), then what configure switches on. With newProject set the page
    /// starts with a new project's content: one zone with one channel of each signal type its
    /// rules offer, inside the band; with it clear (a file being opened) it starts empty.
    /// </summary>
    protected WizardPage(ProductNode family, InstallContext context, bool newProject, Action<ProjectData> configure)
    {
        data = new ProjectData(new DeviceDescriptor(family));
        configure(data);
        if (newProject)
        {
            SignalGroup zone = new SignalGroup();
            zone.SetId(1);
            zone.SetName("Zone 1");
            data.Zones().Add(zone);
            AddChannel(zone, SignalTypes.Digital, data.DigitalChannelRules(), context);
            AddChannel(zone, SignalTypes.Analog, data.AnalogChannelRules(), context);
            AddChannel(zone, SignalTypes.DigitalCompAnalog, data.CompositeChannelRules(), context);
            AddChannel(zone, SignalTypes.AnalogCompDigital, data.CompositeChannelRules(), context);
        }
    }

    public ProjectData Data()
    {
        return data;
    }

    private static void AddChannel(SignalGroup zone, SignalTypes type, SignalRules rules, InstallContext context)
    {
        if (rules.SupportsRxFrequency)
        {
            ChannelSettings channel = new ChannelSettings();
            channel.SetId(zone.Channels().Count + 1);
            channel.SetName("Channel " + channel.Id());
            channel.SetSignalType(type);
            channel.SetRxFrequency((decimal)context.GetMinFrequency());
            channel.SetTxFrequency((decimal)context.GetMinFrequency());
            zone.Channels().Add(channel);
        }
    }
}

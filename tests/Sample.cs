/*
 * Builds the fullest project the save and reload checks use: a new Pro project, with general
 * settings set, every channel given distinct values, a second empty zone, two receive groups, scan
 * entries, areas, outputs and four address-book options. Fill sets plain fields by reflection from
 * a seed, and the seed jumps by 100 before each object so that objects get different values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>A project as File > New makes it for the fullest product, then filled in everywhere.</summary>
internal static class Sample
{
    public static WizardPage Page()
    {
        var node = ProductCatalog.Pro;
        var page = WizardPage.CreatePage(node, node.Band, true);
        var data = page.Data();
        data.General().Password("secret");
        data.General().SetRadioId(4711);
        data.General().SetTimeout(90);
        int seed = 1;
        foreach (var channel in data.Zones().SelectChannels())
        {
            var type = channel.SignalType;
            var id = channel.Id();
            // Fill also overwrites the signal-type enum and the int id, so both are restored to
            // keep one channel per type with its original id.
            Fill(channel, seed += 100);
            channel.SignalType = type;
            channel.SetId(id);
        }
        var zone = new SignalGroup();
        zone.SetId(2);
        zone.SetName("Zone 2");
        data.Zones().Add(zone);
        for (int id = 1; id <= 2; id++)
        {
            var group = Fill(new AddressItem(), seed += 100);
            group.ID = id;
            // Each group gets members id and id + 10, and each scan entry gets channels 1 and 3,
            // so the lists inside them are not empty.
            group.AddMember(id);
            group.AddMember(id + 10);
            data.RxGroups().Add(group);
            var entry = Fill(new ChannelEntry(), seed += 100);
            entry.ID = id;
            entry.AddChannel(1);
            entry.AddChannel(3);
            data.ScanList().Add(entry);
            data.Signaling().Areas().Add(Fill(new AreaItem(), seed += 100));
            data.Signaling().Outputs().Add(Fill(new OutputItem(), seed += 100));
        }
        // The file keeps the address book analog entries first.
        foreach (var type in new[] { SignalTypes.Analog, SignalTypes.Digital })
        for (int id = 1; id <= 2; id++)
        {
            // Analog options come before digital ones, ids 1 and 2 each, matching the order the
            // file keeps.
            var option = Fill(new CommandOption(), seed += 100);
            option.ID = id;
            option.SetSignalType(type);
            data.Signals().Add(option);
        }
        data.ScanSettings().SetLevel(3);
        data.ScanSettings().SetActive(true);
        return page;
    }

    /// <summary>
    /// Yields channels zone by zone in list order, so the first channel is the first channel of the
    /// first zone.
    /// </summary>
    public static IEnumerable<ChannelSettings> SelectChannels(this ZoneList zones)
    {
        foreach (var zone in zones)
            foreach (var channel in zone.Channels())
                yield return channel;
    }

    /// <summary>Gives every plain field of the object its own value.</summary>
    public static T Fill<T>(T item, int seed)
    {
        for (var t = item.GetType(); t != typeof(object); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Each field advances the seed, so two fields of the same type in one object get
                // different values.
                seed++;
                // Ints get 0 or 1 and enums the value 0 or 1, while fields of other types, such as
                // lists and objects, are left as they are.
                if (f.FieldType == typeof(int)) f.SetValue(item, seed % 2);
                else if (f.FieldType == typeof(bool)) f.SetValue(item, seed % 2 == 0);
                else if (f.FieldType == typeof(decimal)) f.SetValue(item, 430m + seed % 10 + 0.125m);
                else if (f.FieldType == typeof(string)) f.SetValue(item, "n" + seed);
                else if (f.FieldType.IsEnum) f.SetValue(item, Enum.ToObject(f.FieldType, seed % 2));
            }
        return item;
    }
}

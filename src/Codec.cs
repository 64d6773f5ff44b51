/*
 * Turns project sections into bytes and back. FieldCodec serialises an object's instance fields by
 * reflection, and Encoder maps each section object to those bytes. PacketBuilder wraps the bytes
 * as [section][address][count][data] and then in a head, length and tail frame. On reading,
 * Crypt.ApplyRecord checks a frame and hands each of its entries to ApplyEntry, which fills a
 * fresh or existing object in ProjectData. Crypt also holds a static AES key and IV, which SetKey
 * must set before Encrypt or Decrypt is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using JALBETIX.DP104.BaseClass.Datas;

namespace JALBETIX.DP104.BaseClass.Datas
{
    /// <summary>
    /// Writes and reads every field a section class holds, in declaration order, so that a record
    /// read back equals the one written. A zone's channels are written as their ids.
    /// </summary>
    internal static class FieldCodec
    {
        /// <summary>
        /// Walks from the class up to object and inserts each class's own fields at the front, so
        /// base fields come first. For AddressItem, the storage of ListItem's ID and Name comes
        /// before members. Sorting by MetadataToken gives a fixed order, since GetFields alone
        /// promises none.
        /// </summary>
        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            for (; type != null && type != typeof(object); type = type.BaseType)
            {
                fields.InsertRange(0, type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).OrderBy(f => f.MetadataToken));
            }
            return fields;
        }

        internal static byte[] Write(object item)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
            foreach (FieldInfo field in Fields(item.GetType()))
            {
                object value = field.GetValue(item);
                Type type = field.FieldType;
                // Each type has a fixed encoding: a length-prefixed UTF-8 string with null written
                // as empty, one byte for bool, 16 bytes for decimal, and four bytes for int and
                // for every enum. A channel list is written as its ids only, and any other field
                // type stops the write with NotSupportedException.
                if (type == typeof(string)) writer.Write((string)value ?? string.Empty);
                else if (type == typeof(bool)) writer.Write((bool)value);
                else if (type == typeof(decimal)) writer.Write((decimal)value);
                else if (type == typeof(int) || type.IsEnum) writer.Write(Convert.ToInt32(value));
                else if (type == typeof(List<int>)) WriteIds(writer, (List<int>)value);
                else if (type == typeof(List<ChannelSettings>)) WriteIds(writer, ((List<ChannelSettings>)value).Select(c => c.Id()).ToList());
                else throw new NotSupportedException(field.Name);
            }
            writer.Flush();
            return stream.ToArray();
        }

        internal static void Read(BinaryReader reader, object item)
        {
            foreach (FieldInfo field in Fields(item.GetType()))
            {
                Type type = field.FieldType;
                // Read must mirror Write field for field, because any mismatch shifts every later
                // field. Enum.ToObject keeps a stored number even when no member has it. Lists are
                // filled in place rather than replaced, which suits readonly list fields but
                // appends to any entries already present, so the item should be fresh.
                if (type == typeof(string)) field.SetValue(item, reader.ReadString());
                else if (type == typeof(bool)) field.SetValue(item, reader.ReadBoolean());
                else if (type == typeof(decimal)) field.SetValue(item, reader.ReadDecimal());
                else if (type.IsEnum) field.SetValue(item, Enum.ToObject(type, reader.ReadInt32()));
                else if (type == typeof(int)) field.SetValue(item, reader.ReadInt32());
                else if (type == typeof(List<int>)) ((List<int>)field.GetValue(item)).AddRange(ReadIds(reader));
                else if (type == typeof(List<ChannelSettings>))
                {
                    // Each id becomes a stub channel with only its id set. A later Channel record
                    // fills the stub through ZoneList.FindChannel, so zones must be read before
                    // their channels.
                    foreach (int id in ReadIds(reader))
                    {
                        ChannelSettings channel = new ChannelSettings();
                        channel.SetId(id);
                        ((List<ChannelSettings>)field.GetValue(item)).Add(channel);
                    }
                }
                else throw new NotSupportedException(field.Name);
            }
        }

        /// <summary>Copies every field of one object into another of the same class.</summary>
        internal static void Copy(object from, object to)
        {
            foreach (FieldInfo field in Fields(from.GetType()))
            {
                // Readonly fields, such as the list fields, are skipped, so their contents are not
                // copied. ChannelSettings has no readonly fields, so every field of a channel is
                // copied.
                if (!field.IsInitOnly)
                {
                    field.SetValue(to, field.GetValue(from));
                }
            }
        }

        private static void WriteIds(BinaryWriter writer, List<int> ids)
        {
            // The count is written first as a four-byte int, then each id as four bytes, so ids 3
            // and 9 take 12 bytes.
            writer.Write(ids.Count);
            ids.ForEach(writer.Write);
        }

        private static IEnumerable<int> ReadIds(BinaryReader reader)
        {
            // A negative count reads no ids, and a count larger than the remaining data ends in an
            // end-of-stream exception.
            int count = reader.ReadInt32();
            List<int> ids = new List<int>();
            for (int i = 0; i < count; i++)
            {
                ids.Add(reader.ReadInt32());
            }
            return ids;
        }
    }
}

/// <summary>The bytes that open, mark and close a framed record.</summary>
internal static class Markers
{
    public static byte Head() => 0xA5;
    public static byte Command() => 0x01;
    public static byte Tail() => 0x5A;
}

internal static class PacketOptions
{
    /// <summary>When set, each list section goes out as one packet holding all its records.</summary>
    public static bool Batched { get; set; }
}

internal static class ByteReader
{
    /// <summary>Reads a 3-byte little-endian length.</summary>
    public static int ReadLength(byte[] data, int offset)
    {
        // The << operator binds tighter than |, so bytes E8 03 00 give 0xE8 + 0x03 * 256 = 1000.
        return data[offset] | data[offset + 1] << 8 | data[offset + 2] << 16;
    }
}

internal static class PacketBuilder
{
    /// <summary>[section][address][count][data].</summary>
    public static byte[] Build(ConfigSection section, byte address, byte[] data, int count)
    {
        // The count is cast to a byte, so a count above 255 wraps; 300 becomes 44.
        List<byte> packet = new List<byte> { (byte)section, address, (byte)count };
        packet.AddRange(data);
        return packet.ToArray();
    }

    /// <summary>[head][command][length, 3 bytes][packet][tail].</summary>
    public static byte[] Frame(byte command, byte[] packet)
    {
        // The length covers the packet only. A 1000-byte packet gives length bytes E8 03 00 and a
        // 1006-byte frame, which is the length + 6 check that ApplyRecord makes.
        List<byte> frame = new List<byte> { Markers.Head(), command, (byte)packet.Length, (byte)(packet.Length >> 8), (byte)(packet.Length >> 16) };
        frame.AddRange(packet);
        frame.Add(Markers.Tail());
        return frame.ToArray();
    }
}

/// <summary>One encoder a section: each writes every field its class holds.</summary>
internal static class Encoder
{
    public static byte[] Encode(DeviceDescriptor descriptor) => descriptor.Identity();
    /// <summary>
    /// Returns a copy, so later changes to the caller's array do not alter the encoded bytes.
    /// </summary>
    public static byte[] Encode(byte[] identity) => (byte[])identity.Clone();
    public static byte[] Encode(byte address, GeneralSettings general) => FieldCodec.Write(general);
    // The button section holds no field of its own.
    public static byte[] Encode(byte address, GeneralSettings general, WizardPage page) => new byte[0];
    public static byte[] Encode(byte address, TextEntry message) => FieldCodec.Write(message);
    public static byte[] Encode(byte address, MenuSettings menu) => FieldCodec.Write(menu);
    public static byte[] Encode(byte address, GpsSettings gps) => FieldCodec.Write(gps);
    // Areas and outputs, the signaling lists, go out in their own sections.
    public static byte[] Encode(byte address, SignalingSettings signaling) => new byte[0];
    public static byte[] Encode(byte address, AreaItem area) => FieldCodec.Write(area);
    public static byte[] Encode(byte address, OutputItem output) => FieldCodec.Write(output);
    public static byte[] Encode(byte address, CommandOption option) => FieldCodec.Write(option);
    public static byte[] Encode(byte address, AddressItem rxGroup) => FieldCodec.Write(rxGroup);
    public static byte[] Encode(byte address, SignalGroup zone, WizardPage page) => FieldCodec.Write(zone);
    public static byte[] Encode(byte address, ChannelSettings channel) => FieldCodec.Write(channel);
    public static byte[] Encode(byte address, ScanOptions scanSettings) => FieldCodec.Write(scanSettings);
    public static byte[] Encode(byte address, ChannelEntry scanEntry) => FieldCodec.Write(scanEntry);
}

/// <summary>
/// AES with a key and IV derived from the project password, and the reader of framed records.
/// </summary>
internal static class Crypt
{
    /// <summary>
    /// These are shared by every Encrypt and Decrypt call until the next SetKey, and they stay null
    /// until SetKey runs.
    /// </summary>
    private static byte[] key;
    private static byte[] iv;

    /// <summary>
    /// SHA-256 gives a 32-byte AES-256 key, and MD5 gives a 16-byte IV that matches the AES block
    /// size. A null password hashes as empty, and the same password always gives the same key and
    /// IV.
    /// </summary>
    public static void SetKey(string password)
    {
        byte[] text = Encoding.UTF8.GetBytes(password ?? string.Empty);
        using (SHA256 sha = SHA256.Create())
        using (MD5 md5 = MD5.Create())
        {
            key = sha.ComputeHash(text);
            iv = md5.ComputeHash(text);
        }
    }

    public static byte[] Encrypt(byte[] data)
    {
        using (Aes aes = Create())
        using (ICryptoTransform transform = aes.CreateEncryptor())
        {
            return transform.TransformFinalBlock(data, 0, data.Length);
        }
    }

    /// <summary>Gives null when the data does not decrypt with the key, as with a wrong password.</summary>
    public static byte[] Decrypt(byte[] data)
    {
        try
        {
            using (Aes aes = Create())
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                // With the wrong key the PKCS7 padding check usually fails and throws, and the
                // catch below turns that into null.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    private static Aes Create()
    {
        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = key;
        aes.IV = iv;
        return aes;
    }

    /// <summary>
    /// Reads one framed record, [head][command][length][section][address][count][entries][tail],
    /// into the project: count entries of the section's class. False for a record it cannot read.
    /// </summary>
    public static bool ApplyRecord(byte[] record, ProjectData data)
    {
        try
        {
            // Nine bytes is the smallest frame: head, command, three length bytes, section,
            // address, count and tail. The stored length must equal the bytes between the length
            // field and the tail.
            if (record.Length < 9 || record[0] != Markers.Head() || record[1] != Markers.Command() || record[record.Length - 1] != Markers.Tail() || ByteReader.ReadLength(record, 2) != record.Length - 6)
            {
                return false;
            }
            ConfigSection section = (ConfigSection)record[5];
            // Entries start after the eight header bytes and stop before the tail. The address
            // byte at index 6 is not used when reading.
            BinaryReader reader = new BinaryReader(new MemoryStream(record, 8, record.Length - 9), Encoding.UTF8);
            // record[7] is the entry count, so one record holds 0 to 255 entries of a single
            // section.
            for (int i = 0; i < record[7]; i++)
            {
                if (!ApplyEntry(section, reader, data))
                {
                    return false;
                }
            }
            // Leftover bytes after the last entry also reject the record.
            return reader.BaseStream.Position == reader.BaseStream.Length;
        }
        catch (Exception)
        {
            // Any exception, from a short read to an unsupported field type, becomes a false
            // result.
            return false;
        }
    }

    private static bool ApplyEntry(ConfigSection section, BinaryReader reader, ProjectData data)
    {
        switch (section)
        {
            case ConfigSection.IdentityInfo:
                // A record whose 16 bytes differ from the descriptor's Identity() is refused.
                return reader.ReadBytes(16).SequenceEqual(data.Descriptor().Identity());
            case ConfigSection.GeneralSettings:
                FieldCodec.Read(reader, data.General());
                return true;
            case ConfigSection.ButtonSettings:
            // These sections encode to zero bytes in Encoder, so nothing is read for them here.
            case ConfigSection.SignalingSystem:
                return true;
            case ConfigSection.ShortMessage:
                data.Messages().Add(Read(reader, new TextEntry()));
                return true;
            case ConfigSection.MenuSettings:
                FieldCodec.Read(reader, data.Menu());
                return true;
            case ConfigSection.GPSSettings:
                FieldCodec.Read(reader, data.Gps());
                return true;
            case ConfigSection.MDC:
                data.Signaling().Areas().Add(Read(reader, new AreaItem()));
                return true;
            case ConfigSection.DigitalRedAlert:
                data.Signaling().Outputs().Add(Read(reader, new OutputItem()));
                return true;
            case ConfigSection.AnalogAddress:
            case ConfigSection.DigitalAddress:
                // Both address sections go into one list, and each CommandOption's own stored
                // signal type tells them apart.
                data.Signals().Add(Read(reader, new CommandOption()));
                return true;
            case ConfigSection.RxGroup:
                data.RxGroups().Add(Read(reader, new AddressItem()));
                return true;
            case ConfigSection.Zone:
                data.Zones().Add(Read(reader, new SignalGroup()));
                return true;
            case ConfigSection.Channel:
                // The channel is read into a fresh object and then copied onto the stub that a
                // zone record created. Without a matching zone channel, the whole record fails.
                ChannelSettings channel = Read(reader, new ChannelSettings());
                ChannelSettings target = data.Zones().FindChannel(channel.Id());
                if (target == null)
                {
                    return false;
                }
                FieldCodec.Copy(channel, target);
                return true;
            case ConfigSection.ScanSettings:
                FieldCodec.Read(reader, data.ScanSettings());
                return true;
            case ConfigSection.Scan:
                data.ScanList().Add(Read(reader, new ChannelEntry()));
                return true;
            default:
                return false;
        }
    }

    private static T Read<T>(BinaryReader reader, T item)
    {
        FieldCodec.Read(reader, item);
        return item;
    }
}

/*
 * Saves, opens, imports and exports device configuration projects that are shown as MDI child
 * windows of a host form. The binary format has three parts. TryBuildEnvelope writes a 16-byte
 * header, then an encrypted framed device descriptor, then an encrypted block holding a random
 * GUID followed by BuildPayload's framed records. TryOpenEnvelope and ParsePayload read that
 * layout back into a page. Crypt keeps a single shared key, so every Encrypt or Decrypt must come
 * after a SetKey with the project password. The XML export and import pair each Write method with
 * a Read method over the same element names, and every new, loaded or imported page reaches the
 * screen through ShowProjectForm, which also keeps the window-list menu in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JALBETIX.DP104.BaseClass.Datas;

internal sealed class ProjectFile
{
    /// <summary>
    /// Fixed 16-byte header that starts every binary project file. Opening a file compares its
    /// first 16 bytes with this array byte for byte, before any decryption is tried.
    /// </summary>
    private static readonly byte[] FileHeader;

    /// <summary>
    /// Runs once, before any member of the class is used. It copies the ASCII bytes of a decoded
    /// string into the start of the 16-byte array, and any bytes past the string's length stay
    /// zero.
    /// </summary>
    static ProjectFile()
    {
        ProjectFile.FileHeader = new byte[16];
        byte[] bytes = Encoding.ASCII.GetBytes(StringDecoder.Decode(760894469));
        bytes.CopyTo(ProjectFile.FileHeader, 0);
    }

    /// <summary>
    /// Builds the binary project bytes for a page: the header, then the descriptor packet framed
    /// and encrypted on its own, then a second encrypted block holding a new GUID followed by
    /// BuildPayload's records. It returns false with null output when the page is null or when any
    /// step throws. A null result from BuildPayload also gives false, because AddRange then throws
    /// and the catch handles it.
    /// </summary>
    internal static bool TryBuildEnvelope(WizardPage systemConfig, out byte[] systemFileData)
    {
        try
        {
            if (systemConfig != null)
            {
                string password = systemConfig.Data().General().Password();
                // Crypt keeps the key as shared state, so it is set from the project password
                // before both Encrypt calls below. TryOpenEnvelope must set the same password to
                // decrypt the two blocks again.
                Crypt.SetKey(password);
                List<byte> list = new List<byte>();
                // The header goes first and unencrypted, so TryOpenEnvelope can reject a file that
                // is not a project file by its first 16 bytes, before any password is needed.
                list.AddRange(ProjectFile.FileHeader);
                List<byte> list2 = new List<byte>();
                byte[] array = Encoder.Encode(systemConfig.Data().Descriptor());
                // The descriptor becomes one DeviceInfo packet at address 0 with a count of 1.
                // Frame then wraps it with the command marker, the same framing that every record
                // in BuildPayload gets.
                array = PacketBuilder.Build(ConfigSection.DeviceInfo, 0, array, 1);
                array = PacketBuilder.Frame(Markers.Command(), array);
                // This block is encrypted apart from the payload. TryOpenEnvelope reads it back as
                // exactly the 32 bytes after the header and takes the device identity from bytes 8
                // to 23 of its plain text, so the framed and encrypted descriptor must come out at
                // that size.
                array = Crypt.Encrypt(array);
                list.AddRange(array);
                // Guid.ToByteArray gives 16 bytes, and they lead the payload block, so each save
                // produces different ciphertext even when nothing has changed. ParsePayload skips
                // these bytes by starting at offset 16.
                list2.AddRange(Guid.NewGuid().ToByteArray());
                list2.AddRange(ProjectFile.BuildPayload(systemConfig));
                // The payload block uses the same key as the descriptor block but is encrypted as
                // a separate unit. TryOpenEnvelope can therefore test the password on the small
                // block alone.
                array = Crypt.Encrypt(list2.ToArray());
                list.AddRange(array);
                systemFileData = list.ToArray();
                return true;
            }
        }
        catch
        {
            systemFileData = null;
            return false;
        }
        systemFileData = null;
        return false;
    }

    /// <summary>
    /// Opens a project file and rebuilds its page. The file holds a 16-byte header, then a 32-byte
    /// encrypted block that carries the device identity, then the encrypted payload from byte 48
    /// on. password is the one to try first. It returns false, with
    /// systemConfig null, on a wrong header, an unknown device, a payload that does not parse, any
    /// exception, or when the user cancels the password prompt.
    /// </summary>
    internal static bool TryOpenEnvelope(Form owner, string password, byte[] configFileData, out WizardPage systemConfig)
    {
        try
        {
            // The length must be above 48, the header plus the descriptor block, so at least one
            // payload byte follows. Null or shorter input falls through to the false result
            // without a prompt.
            if (configFileData != null && configFileData.Length > 48)
            {
                byte[] array = new byte[16];
                Array.Copy(configFileData, array, 16);
                // A header mismatch returns false at once, with no decryption and no password
                // dialog.
                if (ProjectFile.BytesEqual(array, ProjectFile.FileHeader))
                {
                    // The 32 bytes at offsets 16 to 47 are decrypted on their own, so each
                    // password attempt is tested before the larger payload is touched.
                    byte[] array4 = new byte[32];
                    Array.Copy(configFileData, 16, array4, 0, array4.Length);
                    // One dialog instance is created and reused for every prompt the loop below
                    // may need.
                    PayloadBuilder passwordDialog = new PayloadBuilder();
                    bool flag = false;
                    // The loop tries passwords in a fixed order. A non-empty password that fails
                    // gets one silent retry with an empty password. Each failure after that beeps
                    // and prompts the user, until Decrypt succeeds or the user cancels.
                    for (;;)
                    {
                        Crypt.SetKey(password);
                        array = Crypt.Decrypt(array4);
                        // The flag becomes true once an empty password has been tried. This moves
                        // later failures from the silent empty retry to the prompt, so the empty
                        // retry happens at most once.
                        if (string.IsNullOrEmpty(password))
                        {
                            flag = true;
                        }
                        // A null result from Decrypt counts as a wrong key. Any non-null result
                        // ends the loop and is used as the plain descriptor block.
                        if (array != null)
                        {
                            break;
                        }
                        if (!flag)
                        {
                            password = string.Empty;
                        }
                        else
                        {
                            Console.Beep();
                            // Cancelling the prompt logs an error and returns false with
                            // systemConfig null. No page is created in that case.
                            if (passwordDialog.ShowDialog(owner) != DialogResult.OK)
                            {
                                systemConfig = null;
                                Log.Error(StringDecoder.Decode(760894480));
                                return false;
                            }
                            // The password typed in the dialog replaces the current one. The flag
                            // stays true, so the next failure prompts again.
                            password = passwordDialog.Password();
                        }
                    }
                    byte[] array5 = new byte[16];
                    // The sixteen bytes starting at offset 8 of the decrypted block are looked up
                    // in DeviceCatalog. An identity the catalog does not know returns false
                    // without reading the payload.
                    Array.Copy(array, 8, array5, 0, 16);
                    DeviceDescriptor descriptor;
                    if (DeviceCatalog.TryFind(array5, out descriptor))
                    {
                        // The page is built from the catalog's product and context with false as
                        // its third argument, where new and imported pages pass true. It then
                        // takes the found descriptor.
                        systemConfig = WizardPage.CreatePage(descriptor.Product(), descriptor.Context(), false);
                        systemConfig.Data().SetDescriptor(descriptor);
                        // Everything from byte 48 on is the payload block that TryBuildEnvelope
                        // wrote second. It is decrypted with the key left set by the loop's
                        // successful attempt.
                        byte[] array6 = new byte[configFileData.Length - 48];
                        Array.Copy(configFileData, 48, array6, 0, array6.Length);
                        configFileData = Crypt.Decrypt(array6);
                        // A parse failure leaves the page unused and falls through to the false
                        // result. Records applied before the failure stay in that page only.
                        if (ProjectFile.ParsePayload(configFileData, systemConfig))
                        {
                            // The password that opened the file is stored in the page. A later
                            // save re-encrypts with it, and reopening the same file through
                            // OpenProjectData tries it first.
                            systemConfig.Data().General().Password(password);
                            return true;
                        }
                    }
                }
            }
        }
        catch
        {
            systemConfig = null;
            return false;
        }
        systemConfig = null;
        return false;
    }

    /// <summary>
    /// Walks the decrypted payload as a chain of framed records and hands each one to
    /// Crypt.ApplyRecord, which writes it into the page's data. A record starts with the head and
    /// command markers, carries a length read from offset 2, and spans 6 + length bytes ending in
    /// the tail marker. A marker mismatch or a rejected record returns false at once, and records
    /// already applied stay in the page.
    /// </summary>
    private static bool ParsePayload(byte[] payload, WizardPage systemConfig)
    {
        // Parsing starts past the 16-byte GUID that TryBuildEnvelope places before the records.
        int offset = 16;
        int length = 0;
        // Payloads shorter than 6 bytes are rejected. A payload of only the GUID passes this
        // check, skips the loop and returns true with nothing applied.
        if (payload.Length >= 6)
        {
            // The loop runs while at least 7 bytes remain from offset, so a trailing fragment of 6
            // bytes or fewer is ignored rather than parsed.
            while (offset + 6 < payload.Length)
            {
                if (payload[offset] != Markers.Head() || payload[offset + 1] != Markers.Command())
                {
                    return false;
                }
                length = ByteReader.ReadLength(payload, offset + 2);
                // For example, a length of 10 at offset 16 puts the tail check at index 31. The
                // record then covers bytes 16 to 31 and the next one starts at 32. A length that
                // points past the end throws, and the caller's catch turns that into false.
                if (payload[offset + 5 + length] != Markers.Tail())
                {
                    return false;
                }
                byte[] record = new byte[6 + length];
                Array.Copy(payload, offset, record, 0, record.Length);
                // ApplyRecord gets a copy of the whole record, marker bytes included, not a slice
                // of the payload.
                if (!Crypt.ApplyRecord(record, systemConfig.Data()))
                {
                    return false;
                }
                offset += record.Length;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Serialises a page into framed records in a fixed order: identity, general, buttons,
    /// messages, optional menu and GPS, signaling, optional areas and red-alert outputs, optional
    /// analog and digital address options, receive groups, zones, channels, scan settings and scan
    /// entries. Each record is encoded for its section's address, built into a packet with an item
    /// count and framed with the command marker. Returns null if any step throws.
    /// </summary>
    internal static byte[] BuildPayload(WizardPage systemConfig)
    {
        try
        {
            // batch and count are shared by every batched section. Each flush clears the list and
            // resets count to 0, so one section's items never reach the next section's packet.
            List<byte> batch = null;
            List<byte> list = new List<byte>();
            int count = 0;
            ConfigSection section;
            ProjectData projectData = systemConfig.Data();
            byte[] array = Encoder.Encode(systemConfig.Data().Descriptor().Identity());
            // The identity record is built at address 0 with a count of 1, like the descriptor in
            // TryBuildEnvelope. The sections below take their addresses from ProjectData.
            array = PacketBuilder.Build(ConfigSection.IdentityInfo, 0, array, 1);
            array = PacketBuilder.Frame(Markers.Command(), array);
            list.AddRange(array);
            array = Encoder.Encode(projectData.GeneralAddress(), systemConfig.Data().General());
            array = PacketBuilder.Build(ConfigSection.GeneralSettings, projectData.GeneralAddress(), array, 1);
            array = PacketBuilder.Frame(Markers.Command(), array);
            list.AddRange(array);
            array = Encoder.Encode(projectData.ButtonAddress(), systemConfig.Data().General(), systemConfig);
            array = PacketBuilder.Build(ConfigSection.ButtonSettings, projectData.ButtonAddress(), array, 1);
            array = PacketBuilder.Frame(Markers.Command(), array);
            list.AddRange(array);
            // Messages are not batched: each entry becomes its own ShortMessage packet at the
            // shared message address, whatever PacketOptions.Batched says.
            foreach (TextEntry textEntry in systemConfig.Data().Messages().Items())
            {
                array = Encoder.Encode(projectData.MessageAddress(), textEntry);
                array = PacketBuilder.Build(ConfigSection.ShortMessage, projectData.MessageAddress(), array, 1);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
            }
            // Menu and GPS records are single records, written only when the page's features
            // include them.
            if (systemConfig.Data().Features().HasMenu())
            {
                array = Encoder.Encode(projectData.MenuAddress(), systemConfig.Data().Menu());
                array = PacketBuilder.Build(ConfigSection.MenuSettings, projectData.MenuAddress(), array, 1);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
            }
            if (systemConfig.Data().Features().HasGps())
            {
                array = Encoder.Encode(projectData.GpsAddress(), systemConfig.Data().Gps());
                array = PacketBuilder.Build(ConfigSection.GPSSettings, projectData.GpsAddress(), array, 1);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
            }
            // The signaling record is written for every page. Only the area list that follows
            // depends on a feature flag.
            array = Encoder.Encode(projectData.SignalingAddress(), systemConfig.Data().Signaling());
            array = PacketBuilder.Build(ConfigSection.SignalingSystem, projectData.SignalingAddress(), array, 1);
            array = PacketBuilder.Frame(Markers.Command(), array);
            list.AddRange(array);
            if (systemConfig.Data().Features().HasAreas())
            {
                // Area items always get one packet each, as messages do, whatever the batched
                // setting.
                foreach (AreaItem areaItem in systemConfig.Data().Signaling().Areas())
                {
                    array = Encoder.Encode(projectData.AreaAddress(), areaItem);
                    array = PacketBuilder.Build(ConfigSection.MDC, projectData.AreaAddress(), array, 1);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                }
            }
            if (systemConfig.Data().Features().HasRedAlert())
            {
                // The section and address are held in variables because the flush after the loop
                // must build the packet with the same section and address as the per-item branch.
                section = ConfigSection.DigitalRedAlert;
                byte b = projectData.RedAlertAddress();
                foreach (OutputItem outputItem in systemConfig.Data().Signaling().Outputs())
                {
                    array = Encoder.Encode(b, outputItem);
                    // In batched mode the records are only gathered here. The packet is built
                    // after the loop with the count, for example three outputs give one
                    // packet with a count of 3.
                    if (PacketOptions.Batched)
                    {
                        if (batch == null)
                        {
                            // The first item of a batched run creates the list. Later items,
                            // including those of later sections after a Clear, append to it.
                            batch = new List<byte>(array);
                        }
                        else
                        {
                            batch.AddRange(array);
                        }
                        count++;
                    }
                    else
                    {
                        array = PacketBuilder.Build(section, b, array, 1);
                        array = PacketBuilder.Frame(Markers.Command(), array);
                        list.AddRange(array);
                    }
                }
                // The count > 0 test skips the flush for an empty list, so in batched mode a
                // section with no items writes no packet at all.
                if (PacketOptions.Batched && count > 0)
                {
                    array = PacketBuilder.Build(section, b, batch.ToArray(), count);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                    // The list object is cleared, not dropped, so the next batched section appends
                    // to it instead of allocating a new one.
                    batch.Clear();
                    count = 0;
                }
            }
            if (systemConfig.Data().Features().HasAnalogAddresses())
            {
                // Analog options are sent one per packet. The digital option list below follows
                // the batched setting.
                foreach (CommandOption commandOption in systemConfig.Data().Signals().AnalogOptions())
                {
                    array = Encoder.Encode(projectData.AnalogAddress(), commandOption);
                    array = PacketBuilder.Build(ConfigSection.AnalogAddress, projectData.AnalogAddress(), array, 1);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                }
            }
            if (systemConfig.Data().Features().HasDigitalAddresses())
            {
                // Digital options use the same batching pattern as the red-alert outputs, with
                // their own section and address.
                section = ConfigSection.DigitalAddress;
                byte b = projectData.DigitalAddress();
                foreach (CommandOption commandOption2 in systemConfig.Data().Signals().DigitalOptions())
                {
                    array = Encoder.Encode(b, commandOption2);
                    if (PacketOptions.Batched)
                    {
                        if (batch == null)
                        {
                            batch = new List<byte>(array);
                        }
                        else
                        {
                            batch.AddRange(array);
                        }
                        count++;
                    }
                    else
                    {
                        array = PacketBuilder.Build(section, b, array, 1);
                        array = PacketBuilder.Frame(Markers.Command(), array);
                        list.AddRange(array);
                    }
                }
                if (PacketOptions.Batched && count > 0)
                {
                    array = PacketBuilder.Build(section, b, batch.ToArray(), count);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                    batch.Clear();
                    count = 0;
                }
            }
            // Receive groups are written with no feature check, unlike the address lists above. An
            // empty list writes nothing in either mode.
            section = ConfigSection.RxGroup;
            byte b2 = projectData.RxGroupAddress();
            foreach (AddressItem addressItem in systemConfig.Data().RxGroups().Items())
            {
                array = Encoder.Encode(b2, addressItem);
                if (PacketOptions.Batched)
                {
                    if (batch == null)
                    {
                        batch = new List<byte>(array);
                    }
                    else
                    {
                        batch.AddRange(array);
                    }
                    count++;
                }
                else
                {
                    array = PacketBuilder.Build(section, b2, array, 1);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                }
            }
            if (PacketOptions.Batched && count > 0)
            {
                array = PacketBuilder.Build(section, b2, batch.ToArray(), count);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
                batch.Clear();
                count = 0;
            }
            section = ConfigSection.Zone;
            byte b3 = projectData.ZoneAddress();
            // Zone encoding also receives the whole page, which the channel encoding below does
            // not.
            foreach (SignalGroup zone in systemConfig.Data().Zones())
            {
                array = Encoder.Encode(b3, zone, systemConfig);
                if (PacketOptions.Batched)
                {
                    if (batch == null)
                    {
                        batch = new List<byte>(array);
                    }
                    else
                    {
                        batch.AddRange(array);
                    }
                    count++;
                }
                else
                {
                    array = PacketBuilder.Build(section, b3, array, 1);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                }
            }
            if (PacketOptions.Batched && count > 0)
            {
                array = PacketBuilder.Build(section, b3, batch.ToArray(), count);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
                batch.Clear();
                count = 0;
            }
            section = ConfigSection.Channel;
            byte b4 = projectData.ChannelAddress();
            // Channels are emitted zone by zone in list order into one Channel section. For
            // example, zones holding 3 and 2 channels give five packets, or one batched packet
            // with a count of 5.
            foreach (SignalGroup zone2 in systemConfig.Data().Zones())
            {
                foreach (ChannelSettings channel in zone2.Channels())
                {
                    array = Encoder.Encode(b4, channel);
                    if (PacketOptions.Batched)
                    {
                        if (batch == null)
                        {
                            batch = new List<byte>(array);
                        }
                        else
                        {
                            batch.AddRange(array);
                        }
                        count++;
                    }
                    else
                    {
                        array = PacketBuilder.Build(section, b4, array, 1);
                        array = PacketBuilder.Frame(Markers.Command(), array);
                        list.AddRange(array);
                    }
                }
            }
            if (PacketOptions.Batched && count > 0)
            {
                array = PacketBuilder.Build(section, b4, batch.ToArray(), count);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
                batch.Clear();
                count = 0;
            }
            // Scan settings are a single record written with no feature check, followed by the
            // scan list entries.
            array = Encoder.Encode(projectData.ScanSettingsAddress(), systemConfig.Data().ScanSettings());
            array = PacketBuilder.Build(ConfigSection.ScanSettings, projectData.ScanSettingsAddress(), array, 1);
            array = PacketBuilder.Frame(Markers.Command(), array);
            list.AddRange(array);
            section = ConfigSection.Scan;
            byte b5 = projectData.ScanAddress();
            foreach (ChannelEntry channelEntry in systemConfig.Data().ScanList().Items())
            {
                array = Encoder.Encode(b5, channelEntry);
                if (PacketOptions.Batched)
                {
                    if (batch == null)
                    {
                        batch = new List<byte>(array);
                    }
                    else
                    {
                        batch.AddRange(array);
                    }
                    count++;
                }
                else
                {
                    array = PacketBuilder.Build(section, b5, array, 1);
                    array = PacketBuilder.Frame(Markers.Command(), array);
                    list.AddRange(array);
                }
            }
            if (PacketOptions.Batched && count > 0)
            {
                array = PacketBuilder.Build(section, b5, batch.ToArray(), count);
                array = PacketBuilder.Frame(Markers.Command(), array);
                list.AddRange(array);
                batch.Clear();
                count = 0;
            }
            // The returned bytes hold only the records. TryBuildEnvelope puts the GUID before them
            // and encrypts the result.
            return list.ToArray();
        }
        catch
        {
        }
        // Any exception ends here and null is returned. TryBuildEnvelope's AddRange then throws,
        // and that call returns false.
        return null;
    }

    /// <summary>
    /// Compares two arrays by content. The same reference counts as equal, null or a length
    /// difference as unequal, and otherwise every byte must match. It checks a file's first 16
    /// bytes against FileHeader.
    /// </summary>
    private static bool BytesEqual(byte[] left, byte[] right)
    {
        if (left == right)
        {
            return true;
        }
        if (left == null || right == null || left.Length != right.Length)
        {
            return false;
        }
        for (int i = 0; i < left.Length; i++)
        {
            if (left[i] != right[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Asks the user for a product and context, creates a new page for them and opens it in a
    /// window under the first free default file name. Nothing happens unless owner is an MDI
    /// container and the dialog is confirmed.
    /// </summary>
    public static void NewProject(Form owner)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            ProjectDialog projectDialog = new ProjectDialog();
            if (projectDialog.ShowDialog(owner) == DialogResult.OK)
            {
                WizardPage systemConfig = WizardPage.CreatePage(projectDialog.Product(), projectDialog.Context(), true);
                // The name is claimed only by the window holding it. No file is written until the
                // user saves.
                string fileName = ProjectFile.NextFileName(owner, projectDialog.Product().ProductName);
                ProjectFile.ShowProjectForm(owner, systemConfig, fileName);
            }
        }
    }

    /// <summary>
    /// Puts an existing project window under owner with a fresh default name taken from its page's
    /// product, then shows it. The registration steps match those ShowProjectForm performs for
    /// windows it creates itself.
    /// </summary>
    public static void AttachProjectForm(Form owner, ItemModel child)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            WizardPage page = child.Page();
            string fileName = ProjectFile.NextFileName(owner, page.Data().Descriptor().Product().ProductName);
            child.MdiParent = owner;
            child.SetFileName(fileName);
            child.UpdateTitle();
            child.Show();
            // Calling the close handler with null event arguments updates the window-list menu for
            // the window just added. The subscription below updates it again when the window
            // closes.
            ProjectFile.OnProjectFormClosed(child, null);
            child.FormClosed += ProjectFile.OnProjectFormClosed;
        }
    }

    /// <summary>
    /// Returns the first free name of the form folder + product + '-' + number + extension,
    /// counting from 1. A number is skipped when a file with that name exists or an open project
    /// window already uses it. For example, with number 1 on disk and number 2 open in a window,
    /// the result uses 3.
    /// </summary>
    private static string NextFileName(Form owner, string productName)
    {
        string text;
        int num = 0;
        do
        {
            num++;
            // string.Concat over objects calls ToString on the dash and on the number, so the
            // number appears in decimal with no padding.
            text = string.Concat(new object[]
            {
                AppPaths.ProjectFolder(),
                productName,
                '-',
                num,
                AppPaths.ProjectExtension()
            });
        }
        while (File.Exists(text) || ProjectFile.IsFileNameOpen(owner, text));
        return text;
    }

    /// <summary>
    /// Reports whether any MDI child of owner is a project window whose FileName equals fileName
    /// exactly. The string == test is ordinal and case-sensitive.
    /// </summary>
    private static bool IsFileNameOpen(Form owner, string fileName)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            foreach (Form form in owner.MdiChildren)
            {
                ItemModel itemModel = null;
                // A child that is not an ItemModel makes the cast throw, and the catch skips it.
                try
                {
                    itemModel = (ItemModel)form;
                }
                catch
                {
                    continue;
                }
                if (itemModel != null && itemModel.FileName() == fileName)
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Wraps a page in a new project window, names it, shows it under owner and hooks the close
    /// handler that keeps the window-list menu in step.
    /// </summary>
    private static void ShowProjectForm(Form owner, WizardPage systemConfig, string fileName)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            ItemModel itemModel = new ItemModel(systemConfig);
            // A window that is already disposed after construction is neither shown nor
            // registered.
            if (!itemModel.IsDisposed)
            {
                itemModel.MdiParent = owner;
                itemModel.SetFileName(fileName);
                itemModel.UpdateTitle();
                itemModel.Show();
                ProjectFile.OnProjectFormClosed(itemModel, null);
                itemModel.FormClosed += ProjectFile.OnProjectFormClosed;
            }
        }
    }

    /// <summary>
    /// Shows the window-list menu only while more than one project window remains. With null
    /// arguments it runs just after a window is added, so more than 1 child means at least two are
    /// open. From FormClosed the closing window is still counted, so the threshold is more than 2.
    /// Closing one of three windows keeps the menu, and closing one of two hides it.
    /// </summary>
    private static void OnProjectFormClosed(object sender, FormClosedEventArgs e)
    {
        ItemModel itemModel = sender as ItemModel;
        if (itemModel == null)
        {
            return;
        }
        if (e == null)
        {
            if (itemModel.MdiParent.MdiChildren.Length > 1)
            {
                itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
                itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
                return;
            }
            itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
            itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
            return;
        }
        else
        {
            if (itemModel.MdiParent.MdiChildren.Length > 2)
            {
                itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
                itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
                return;
            }
            itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
            itemModel.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
            return;
        }
    }

    /// <summary>
    /// Lets the user pick a binary project file, reads all of it into memory and hands it to
    /// OpenProjectData. A notice is shown when opening fails. Cancelling the dialog does nothing.
    /// </summary>
    public static void LoadProjectFile(Form owner)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppPaths.ProjectFolder();
            openFileDialog.Filter = AppPaths.ProjectFilter();
            openFileDialog.ValidateNames = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                FileStream fileStream = new FileStream(fileName, FileMode.Open);
                long remaining = fileStream.Length;
                int offset = 0;
                // The buffer is sized from the stream length before reading, so the whole file is
                // held in memory at once.
                byte[] array = new byte[remaining];
                // Read takes an int count, so a length above int.MaxValue is read in chunks of at
                // most int.MaxValue bytes, and the remainder goes in the last call.
                while (remaining > 0L)
                {
                    if (remaining > int.MaxValue)
                    {
                        fileStream.Read(array, offset, int.MaxValue);
                        offset += int.MaxValue;
                        remaining -= int.MaxValue;
                    }
                    else
                    {
                        fileStream.Read(array, offset, (int)remaining);
                        remaining = 0L;
                    }
                }
                fileStream.Close();
                // The chosen path is passed on so that OpenProjectData can find a window already
                // showing this file.
                if (!ProjectFile.OpenProjectData(owner, array, fileName))
                {
                    Notifier.Show(owner, Strings.Get(5650));
                }
            }
        }
    }

    /// <summary>
    /// Decrypts and parses file bytes, then either refreshes a window already open for the same
    /// file and device or opens a new one. A match needs the same file name, the same product model
    /// code and an equal context, and its data is overwritten through CopyFrom. A new page must
    /// pass Validate before a window is created. Each failure logs an error and returns false.
    /// </summary>
    private static bool OpenProjectData(Form owner, byte[] systemFileData, string fileName)
    {
        if (owner != null && owner.IsMdiContainer)
        {
            string password = string.Empty;
            // When the active window already shows this file, its password is tried first, so
            // reopening needs no prompt. In every other case the attempt starts from an empty
            // password.
            if (owner.ActiveMdiChild != null && owner.ActiveMdiChild is ItemModel)
            {
                ItemModel itemModel = owner.ActiveMdiChild as ItemModel;
                if (itemModel.FileName() == fileName)
                {
                    password = itemModel.Page().Data().General().Password();
                }
            }
            WizardPage page;
            if (ProjectFile.TryOpenEnvelope(owner, password, systemFileData, out page))
            {
                foreach (Form form in owner.MdiChildren)
                {
                    ItemModel itemModel2 = (ItemModel)form;
                    if (itemModel2.FileName() == fileName && itemModel2.Page().Data().Descriptor().Product().ModelCode == page.Data().Descriptor().Product().ModelCode && itemModel2.Page().Data().Descriptor().Context().Equals(page.Data().Descriptor().Context()))
                    {
                        if (itemModel2.Page().Data().CopyFrom(page.Data()))
                        {
                            // The password that opened the file replaces the one in the existing
                            // window, and that window is brought forward with an updated title.
                            itemModel2.Page().Data().General().Password(page.Data().General().Password());
                            itemModel2.Select();
                            itemModel2.UpdateTitle();
                            return true;
                        }
                        Log.Error(StringDecoder.Decode(760895483));
                        return false;
                    }
                }
                // Validate is called with null. A page that fails it is not shown, and the load
                // counts as failed.
                if (page.Data().Validate(null))
                {
                    ProjectFile.ShowProjectForm(owner, page, fileName);
                    return true;
                }
                Log.Error(StringDecoder.Decode(760895445));
                return false;
            }
        }
        Log.Error(StringDecoder.Decode(760895414));
        return false;
    }

    /// <summary>
    /// Imports a project from an XML file chosen by the user. It reads the device section, lets the
    /// user confirm product and context in ProjectDialog, creates a page, and then fills each
    /// section the page's features allow. The page is opened under a new default name if it
    /// validates. Returns true when a dialog is cancelled or the import succeeds, false on any
    /// read, parse or validation failure. fileName is set once, to a resource string, and never
    /// changed.
    /// </summary>
    public static bool ImportProject(Form owner, out string fileName)
    {
        fileName = Strings.Get(5680);
        if (owner != null && owner.IsMdiContainer)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppPaths.ProjectFolder();
            openFileDialog.Filter = AppPaths.XmlFilter();
            openFileDialog.ValidateNames = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog.FileName;
                string password = string.Empty;
                // As in OpenProjectData, the active window's password is reused when that window
                // shows the same path. Here it becomes the imported page's password if the page
                // has general settings.
                if (owner.ActiveMdiChild != null && owner.ActiveMdiChild is ItemModel)
                {
                    ItemModel itemModel = owner.ActiveMdiChild as ItemModel;
                    if (itemModel.FileName() == path)
                    {
                        password = itemModel.Page().Data().General().Password();
                    }
                }
                byte[] array = null;
                // ReadFile loads the whole file. A read failure ends the import with false and no
                // message.
                if (!ProjectFile.ReadFile(owner, ref password, path, ref array))
                {
                    return false;
                }
                try
                {
                    MemoryStream memoryStream = new MemoryStream(array);
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the XML
                    // refers to.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(memoryStream);
                    memoryStream.Dispose();
                    ProductNode productNode = null;
                    InstallContext context = null;
                    Log.Write(StringDecoder.Decode(760895360), ConsoleColor.White);
                    // The device section supplies the product and context that preset
                    // ProjectDialog. The user may change both before the page is created.
                    if (!ProjectFile.ReadDevice(ref xmlDocument, ref productNode, ref context))
                    {
                        return false;
                    }
                    ProjectDialog projectDialog = new ProjectDialog(productNode, context);
                    // Cancelling here returns true, like cancelling the file dialog, so callers do
                    // not treat a cancel as a failure.
                    if (projectDialog.ShowDialog(owner) != DialogResult.OK)
                    {
                        return true;
                    }
                    WizardPage page = WizardPage.CreatePage(projectDialog.Product(), projectDialog.Context(), true);
                    if (page.Data().Features().HasGeneral())
                    {
                        page.Data().General().Password(password);
                        // ReadGeneral finds its own section in the document. The address-book
                        // readers below get a node picked out here instead.
                        if (!ProjectFile.ReadGeneral(ref xmlDocument, page.Data().General(), page.Data().IdentityRules(), page.Data().GeneralAddress()))
                        {
                            Log.Error(StringDecoder.Decode(760895339));
                            return false;
                        }
                    }
                    if (page.Data().Features().HasAddressBook())
                    {
                        XmlNode xmlNode = xmlDocument.SelectSingleNode(StringDecoder.Decode(760895346));
                        // A document without an address-book node skips both signal lists. If the
                        // root element is missing, the next SelectSingleNode on null throws, and
                        // the outer catch returns false.
                        XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760895303));
                        if (xmlNode2 != null)
                        {
                            if (page.Data().Features().HasAnalogAddresses())
                            {
                                XmlNode xmlNode3 = xmlNode2.SelectSingleNode(StringDecoder.Decode(760895279));
                                // false reads the list as analog options, matching the analog
                                // address passed with it. A missing analog node makes ReadSignals
                                // fail and ends the import.
                                if (!ProjectFile.ReadSignals(xmlNode3, page.Data().Signals(), page.Data().SignalRules(), page.Data().AnalogAddress(), false))
                                {
                                    Log.Error(StringDecoder.Decode(760895291));
                                    return false;
                                }
                            }
                            if (page.Data().Features().HasDigitalAddresses())
                            {
                                XmlNode xmlNode3 = xmlNode2.SelectSingleNode(StringDecoder.Decode(760895263));
                                // true reads the list as digital options, checked against the
                                // digital address.
                                if (!ProjectFile.ReadSignals(xmlNode3, page.Data().Signals(), page.Data().SignalRules(), page.Data().DigitalAddress(), true))
                                {
                                    Log.Error(StringDecoder.Decode(760895210));
                                    return false;
                                }
                            }
                        }
                    }
                    // The feature check comes first, so pages without receive groups skip
                    // ReadRxGroups entirely, even when the XML holds such a section.
                    if (page.Data().Features().HasRxGroups() && !ProjectFile.ReadRxGroups(ref xmlDocument, page.Data().RxGroups(), page.Data().RxGroupAddress()))
                    {
                        Log.Error(StringDecoder.Decode(760895181));
                        return false;
                    }
                    if (page.Data().Features().HasZones())
                    {
                        // zoneLimit caps how many zones ReadZones leaves enabled.
                        int zoneLimit = page.Data().ZoneLimit();
                        XmlNode xmlNode = xmlDocument.SelectSingleNode(StringDecoder.Decode(760895346));
                        XmlNode xmlNode4 = xmlNode.SelectSingleNode(StringDecoder.Decode(760895195));
                        // A missing zones node is not an error. Only a ReadZones failure stops the
                        // import.
                        if (xmlNode4 != null && !ProjectFile.ReadZones(xmlNode4, zoneLimit, page.Data().Zones(), page.Data().ZoneOptions()))
                        {
                            Log.Error(StringDecoder.Decode(760895142));
                            return false;
                        }
                    }
                    // Channel details are read in a second pass, after ReadZones has created every
                    // channel, because FindChannel only finds channels that some zone already
                    // lists.
                    if (page.Data().Features().HasZones())
                    {
                        XmlNode xmlNode = xmlDocument.SelectSingleNode(StringDecoder.Decode(760895346));
                        XmlNode xmlNode5 = xmlNode.SelectSingleNode(StringDecoder.Decode(760895117));
                        if (xmlNode5 != null)
                        {
                            XmlNodeList xmlNodeList = xmlNode5.SelectNodes(StringDecoder.Decode(760895125));
                            foreach (XmlNode xmlNode6 in xmlNodeList)
                            {
                                // Convert.ToInt32 throws on non-numeric ID text, and the outer
                                // catch then fails the whole import.
                                int id = Convert.ToInt32(ProjectFile.GetChildText(xmlNode6, StringDecoder.Decode(760898220), StringDecoder.Decode(760895079)));
                                // An ID of 65535 or more ends the list, so that element and every
                                // later one are ignored. IDs 3, 65535 and 4 read only channel 3.
                                if (id >= 65535)
                                {
                                    break;
                                }
                                ChannelSettings channel = page.Data().Zones().FindChannel(id);
                                // Channels listed here but in no zone are skipped without error.
                                if (channel != null)
                                {
                                    channel.SetName(ProjectFile.GetChildText(xmlNode6, StringDecoder.Decode(760898263), string.Empty));
                                    // Enum.Parse accepts a member name or a number, so the numeric
                                    // byte that WriteChannel stores parses back. The resulting
                                    // type picks the reader and its rules below.
                                    channel.SetSignalType((SignalTypes)Enum.Parse(typeof(SignalTypes), ProjectFile.GetChildText(xmlNode6, StringDecoder.Decode(760895099), StringDecoder.Decode(760899278))));
                                    if (channel.SignalType == SignalTypes.Digital)
                                    {
                                        if (page.Data().Features().HasChannelDetails())
                                        {
                                            if (!ProjectFile.ReadChannel(xmlNode6, channel, page.Data().DigitalChannelRules()))
                                            {
                                                // A channel reader failure returns false with no log
                                                // entry, where the other sections below log an error
                                                // first.
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // Without the channel-details feature, ResetDetails is
                                            // called instead of reading the details from the file.
                                            channel.ResetDetails();
                                        }
                                    }
                                    else if (channel.SignalType == SignalTypes.Analog)
                                    {
                                        if (page.Data().Features().HasChannelDetails())
                                        {
                                            if (!ProjectFile.ReadChannel(xmlNode6, channel, page.Data().AnalogChannelRules()))
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            channel.ResetDetails();
                                        }
                                    }
                                    else if (page.Data().Features().HasChannelDetails())
                                    {
                                        if (!ProjectFile.ReadChannel(xmlNode6, channel, page.Data().CompositeChannelRules()))
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        channel.ResetDetails();
                                    }
                                }
                            }
                        }
                    }
                    // ReadScanSettings also returns true, leaving the settings unchanged, when the
                    // section is missing or its address text differs from this page's
                    // scan-settings address.
                    if (page.Data().Features().HasScanSettings() && !ProjectFile.ReadScanSettings(ref xmlDocument, page.Data().ScanSettings(), page.Data().ScanSettingsRules(), page.Data().ScanSettingsAddress()))
                    {
                        Log.Error(StringDecoder.Decode(760895050));
                        return false;
                    }
                    if (page.Data().Features().HasScanList())
                    {
                        XmlNode xmlNode = xmlDocument.SelectSingleNode(StringDecoder.Decode(760895346));
                        XmlNode xmlNode7 = xmlNode.SelectSingleNode(StringDecoder.Decode(760895060));
                        if (xmlNode7 != null)
                        {
                            XmlElement xmlElement = xmlNode7[StringDecoder.Decode(760895039)];
                            string innerText = xmlElement.InnerText;
                            string idText = null;
                            XmlNodeList xmlNodeList2 = xmlNode7.SelectNodes(StringDecoder.Decode(760895029));
                            foreach (XmlNode xmlNode8 in xmlNodeList2)
                            {
                                idText = ProjectFile.GetChildText(xmlNode8, StringDecoder.Decode(760898220), StringDecoder.Decode(760894986));
                                // Entries are matched by ID. A missing entry is created and added
                                // to the list before ReadScanEntry fills it.
                                ChannelEntry channelEntry = page.Data().ScanList().Find(Convert.ToInt32(idText));
                                if (channelEntry == null)
                                {
                                    channelEntry = new ChannelEntry();
                                    page.Data().ScanList().Add(channelEntry);
                                }
                                if (!ProjectFile.ReadScanEntry(xmlNode8, channelEntry, page.Data().ScanEntryRules()))
                                {
                                    Log.Error(StringDecoder.Decode(760894976));
                                    return false;
                                }
                            }
                        }
                    }
                    // The new window gets a fresh default name from the confirmed product, not the
                    // XML file's path.
                    string projectFileName = ProjectFile.NextFileName(owner, projectDialog.Product().ProductName);
                    // A page that fails Validate is dropped and false is returned. This method
                    // shows the user nothing in that case.
                    if (page.Data().Validate(null))
                    {
                        ProjectFile.ShowProjectForm(owner, page, projectFileName);
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads a whole file into systemFileData. Returns false when opening or reading throws, and
    /// leaves the array untouched if opening fails.
    /// </summary>
    private static bool ReadFile(Form owner, ref string password, string fileName, ref byte[] systemFileData)
    {
        try
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Open);
            systemFileData = new byte[(int)fileStream.Length];
            fileStream.Read(systemFileData, 0, (int)fileStream.Length);
            fileStream.Close();
            return true;
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Returns the element's inner text. When the element is null, reading InnerText throws and
    /// emptyValue comes back, which is how GetChildText supplies a default for a missing child.
    /// </summary>
    private static string GetText(XmlElement systemConfigXmlElement, string emptyValue)
    {
        try
        {
            return systemConfigXmlElement.InnerText;
        }
        catch
        {
        }
        return emptyValue;
    }

    /// <summary>
    /// Returns a node's inner text, or null when the node is null. Callers pass the result to
    /// Convert.ToInt32, which turns null into 0.
    /// </summary>
    private static string GetText(XmlNode systemConfigXmlNode)
    {
        try
        {
            return systemConfigXmlNode.InnerText;
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Returns the text of the first child element named NodeName. When that child is absent, the
    /// indexer yields null and GetText falls back to emptyValue. Null comes back only when the
    /// parent node itself is null. The Read methods pass a field's current value as emptyValue, so
    /// a missing element leaves that field unchanged.
    /// </summary>
    private static string GetChildText(XmlNode systemConfigXmlNode, string NodeName, string emptyValue)
    {
        try
        {
            XmlElement xmlElement = systemConfigXmlNode[NodeName];
            return ProjectFile.GetText(xmlElement, emptyValue);
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Reads the device section written by WriteDevice. The product model code is looked up in
    /// ProductCatalog, and the major and minor numbers form the InstallContext. Any missing element
    /// or non-numeric version number throws and gives false, leaving the out values as far as they
    /// were set.
    /// </summary>
    private static bool ReadDevice(ref XmlDocument systemConfigXmlDoc, ref ProductNode productNode, ref InstallContext context)
    {
        try
        {
            XmlNode xmlNode = systemConfigXmlDoc.SelectSingleNode(StringDecoder.Decode(760895346));
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760893927));
            XmlElement xmlElement = xmlNode2[StringDecoder.Decode(760895039)];
            string addressText = xmlElement.InnerText;
            XmlNode xmlNode3 = xmlNode2.SelectSingleNode(StringDecoder.Decode(760893942));
            xmlElement = xmlNode3[StringDecoder.Decode(760893898)];
            string innerText = xmlElement.InnerText;
            productNode = ProductCatalog.Find(innerText, true);
            xmlNode3 = xmlNode2.SelectSingleNode(StringDecoder.Decode(760893914));
            xmlElement = xmlNode3[StringDecoder.Decode(760893861)];
            int major = int.Parse(xmlElement.InnerText);
            xmlElement = xmlNode3[StringDecoder.Decode(760893879)];
            int minor = int.Parse(xmlElement.InnerText);
            context = new InstallContext(major, minor);
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads the general section if present. A document without it still returns true and leaves
    /// the settings unchanged. Radio ID and timeout are each read only when the rules allow, and a
    /// missing element keeps the current value through GetChildText's default.
    /// </summary>
    private static bool ReadGeneral(ref XmlDocument systemConfigXmlDoc, GeneralSettings general, GeneralRules rules, byte address)
    {
        try
        {
            XmlNode xmlNode = systemConfigXmlDoc.SelectSingleNode(StringDecoder.Decode(760895346));
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760893833));
            if (xmlNode2 != null)
            {
                XmlElement xmlElement = xmlNode2[StringDecoder.Decode(760895039)];
                string innerText = xmlElement.InnerText;
                string text = null;
                if (rules.HasRadioId())
                {
                    text = ProjectFile.GetChildText(xmlNode2, StringDecoder.Decode(760893843), general.RadioId().ToString());
                    general.SetRadioId(Convert.ToInt32(text));
                }
                if (rules.HasTimeout())
                {
                    text = ProjectFile.GetChildText(xmlNode2, StringDecoder.Decode(760893794), general.Timeout().ToString());
                    general.SetTimeout(Convert.ToInt32(text));
                }
                return true;
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads one signal list node into the shared directory. Entries are matched by signal type and
    /// ID and created when missing, and then name, message type and call type are overwritten. A
    /// null node makes the first indexer call throw, and the result is false.
    /// </summary>
    private static bool ReadSignals(XmlNode systemConfigXmlNode, SignalDirectory signals, AddressRules rules, byte address, bool isDigital)
    {
        try
        {
            XmlElement xmlElement = systemConfigXmlNode[StringDecoder.Decode(760895039)];
            string innerText = xmlElement.InnerText;
            // The address check compares text, not numbers. An expected address of 7 matches only
            // an address element reading exactly "7"; a different value returns true without
            // reading the list.
            if (address.ToString() != innerText)
            {
                return true;
            }
            XmlNodeList xmlNodeList;
            SignalTypes signalType;
            // Both branches select child nodes by the same name. Only the signal type given to
            // matched and new entries differs.
            if (!isDigital)
            {
                signalType = SignalTypes.Analog;
                xmlNodeList = systemConfigXmlNode.SelectNodes(StringDecoder.Decode(760900200));
            }
            else
            {
                signalType = SignalTypes.Digital;
                xmlNodeList = systemConfigXmlNode.SelectNodes(StringDecoder.Decode(760900200));
            }
            string text = null;
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760898220), StringDecoder.Decode(760895079));
                CommandOption commandOption = signals.Find(signalType, Convert.ToInt32(text));
                if (commandOption == null)
                {
                    commandOption = new CommandOption();
                    // A new option takes the file's ID before it is added, so later Find calls on
                    // the same type and ID return it.
                    commandOption.ID = Convert.ToInt32(text);
                    signals.Add(commandOption);
                }
                commandOption.SetSignalType(signalType);
                commandOption.Name = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760898263), string.Empty);
                text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760893763), StringDecoder.Decode(760899278));
                commandOption.SetMessageType(Convert.ToInt32(text));
                text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760893782), StringDecoder.Decode(760899278));
                // Enum.Parse accepts the numeric byte that WriteSignal stores for the call type.
                // Unknown text throws, and the list read fails.
                commandOption.SetCallType((CallTypes)Enum.Parse(typeof(CallTypes), text));
            }
            return true;
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Reads each receive group by ID, creating missing groups, setting the name and calling
    /// AddMember for each member node in document order. A document without the section returns
    /// true. A group without a members node throws on SelectNodes, and the whole read fails.
    /// </summary>
    private static bool ReadRxGroups(ref XmlDocument systemConfigXmlDoc, RxGroupList rxGroups, byte address)
    {
        try
        {
            XmlNode xmlNode = systemConfigXmlDoc.SelectSingleNode(StringDecoder.Decode(760895346));
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760893735));
            if (xmlNode2 != null)
            {
                XmlElement xmlElement = xmlNode2[StringDecoder.Decode(760895039)];
                string innerText = xmlElement.InnerText;
                string text = null;
                XmlNodeList xmlNodeList = xmlNode2.SelectNodes(StringDecoder.Decode(760893711));
                foreach (XmlNode xmlNode3 in xmlNodeList)
                {
                    text = ProjectFile.GetChildText(xmlNode3, StringDecoder.Decode(760898220), StringDecoder.Decode(760894986));
                    AddressItem addressItem = rxGroups.Find(Convert.ToInt32(text));
                    if (addressItem == null)
                    {
                        addressItem = new AddressItem();
                        addressItem.ID = Convert.ToInt32(text);
                        rxGroups.Add(addressItem);
                    }
                    text = ProjectFile.GetChildText(xmlNode3, StringDecoder.Decode(760898263), string.Empty);
                    addressItem.Name = text;
                    XmlNode xmlNode4 = xmlNode3.SelectSingleNode(StringDecoder.Decode(760893697));
                    XmlNodeList xmlNodeList2 = xmlNode4.SelectNodes(StringDecoder.Decode(760893712));
                    for (int i = 0; i < xmlNodeList2.Count; i++)
                    {
                        text = ProjectFile.GetText(xmlNodeList2[i]);
                        addressItem.AddMember(Convert.ToInt32(text));
                    }
                }
                return true;
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads zones and the channel IDs they hold. At most zoneLimit zones stay enabled:
    /// once that many enabled zones are counted, every later zone is forced off whatever the file
    /// says. For example, a limit of 2 with files marking zones A, B and C enabled keeps A and B
    /// and disables C. Channels are looked up across all zones and only created when missing.
    /// </summary>
    private static bool ReadZones(XmlNode systemConfigXmlNode, int zoneLimit, ZoneList zones, ZoneRules rules)
    {
        try
        {
            string text = null;
            XmlNodeList xmlNodeList = systemConfigXmlNode.SelectNodes(StringDecoder.Decode(760893667));
            int enabledCount = 0;
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                // A non-numeric ID throws and ends the read with false. Zones handled before it
                // keep the changes already made.
                text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760898220), StringDecoder.Decode(760894986));
                SignalGroup zone = zones.Find(Convert.ToInt32(text));
                if (zone == null)
                {
                    zone = new SignalGroup();
                    zone.SetId(Convert.ToInt32(text));
                    zones.Add(zone);
                }
                text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760898263), string.Empty);
                zone.SetName(text);
                if (enabledCount < zoneLimit)
                {
                    text = ProjectFile.GetChildText(xmlNode, StringDecoder.Decode(760893688), StringDecoder.Decode(760893643));
                    bool enabled = Convert.ToBoolean(text);
                    if (enabled)
                    {
                        enabledCount++;
                    }
                    zone.SetEnabled(enabled);
                }
                else
                {
                    zone.SetEnabled(false);
                }
                // Every zone must have a members node. A missing one throws, and the read fails.
                XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760893697));
                XmlNodeList xmlNodeList2 = xmlNode2.SelectNodes(StringDecoder.Decode(760893712));
                foreach (XmlNode xmlNode3 in xmlNodeList2)
                {
                    text = ProjectFile.GetText(xmlNode3);
                    int channelId = Convert.ToInt32(text);
                    // An ID of 65535 or above ends this zone's channel list, so the IDs after it
                    // are ignored.
                    if (channelId >= 65535)
                    {
                        break;
                    }
                    ChannelSettings channel = zones.FindChannel(channelId);
                    if (channel == null)
                    {
                        channel = new ChannelSettings();
                        channel.SetId(Convert.ToInt32(text));
                        // A new channel joins the zone being read. A channel already held by any
                        // zone is left where it is and not added here.
                        zone.Channels().Add(channel);
                    }
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads the fields shared by every channel type. Power is always read; receive-only, receive
    /// frequency, squelch mode and transmit frequency are read as the rules allow. Each typed
    /// overload calls this one first. Frequencies are parsed with Convert.ToDecimal and the other
    /// values with Convert.ToInt32 or ToBoolean, and any failure gives false.
    /// </summary>
    private static bool ReadChannel(XmlNode systemConfigXmlNode, ChannelSettings zoneChannel, ISignalRules rules)
    {
        try
        {
            string text = null;
            text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893663), zoneChannel.Power().ToString());
            zoneChannel.SetPower(Convert.ToInt32(text));
            if (rules.SupportsRxOnly)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893611), zoneChannel.RxOnly.ToString());
                zoneChannel.SetRxOnly(Convert.ToBoolean(text));
            }
            if (rules.SupportsRxFrequency)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893628), zoneChannel.RxFrequency.ToString());
                zoneChannel.SetRxFrequency(Convert.ToDecimal(text));
            }
            if (rules.HasSquelchMode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893578), zoneChannel.SquelchMode().ToString());
                zoneChannel.SetSquelchMode(Convert.ToInt32(text));
            }
            if (rules.SupportsTxFrequency)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893595), zoneChannel.TxFrequency.ToString());
                zoneChannel.SetTxFrequency(Convert.ToDecimal(text));
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads the shared fields, then the analog fields the rules allow: codes, compander, reverse
    /// burst, tones and tone types, PTT ID, DTMF, two-tone, selective call, alarm system and auto
    /// reset. The cast to ISignalRules selects the shared overload. Without the cast, overload
    /// resolution would pick this same method and recurse.
    /// </summary>
    private static bool ReadChannel(XmlNode systemConfigXmlNode, ChannelSettings zoneChannel, AnalogRules rules)
    {
        try
        {
            if (!ProjectFile.ReadChannel(systemConfigXmlNode, zoneChannel, (ISignalRules)rules))
            {
                return false;
            }
            string text = null;
            if (rules.HasRxCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893545), zoneChannel.RxCode().ToString());
                zoneChannel.SetRxCode(Convert.ToInt32(text));
            }
            if (rules.HasTxCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893558), zoneChannel.TxCode().ToString());
                zoneChannel.SetTxCode(Convert.ToInt32(text));
            }
            if (rules.HasSignalCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893510), zoneChannel.SignalCode().ToString());
                zoneChannel.SetSignalCode(Convert.ToInt32(text));
            }
            if (rules.HasCompander())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893532), zoneChannel.Compander().ToString());
                zoneChannel.SetCompander(Convert.ToBoolean(text));
            }
            if (rules.HasReverseBurst())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893484), zoneChannel.ReverseBurst().ToString());
                zoneChannel.SetReverseBurst(Convert.ToBoolean(text));
            }
            if (rules.SupportsTones)
            {
                // Tone values are stored as text and pass through unconverted, while the tone
                // types are converted to integers.
                zoneChannel.SetTxTone(ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893503), zoneChannel.TxTone));
                zoneChannel.SetRxTone(ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893490), zoneChannel.RxTone));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893445), zoneChannel.RxToneType().ToString());
                zoneChannel.SetRxToneType(Convert.ToInt32(text));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893459), zoneChannel.TxToneType().ToString());
                zoneChannel.SetTxToneType(Convert.ToInt32(text));
            }
            if (rules.HasPttId())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894437), zoneChannel.PttId().ToString());
                zoneChannel.SetPttId(Convert.ToInt32(text));
            }
            if (rules.HasDtmf())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894453), zoneChannel.DtmfIndex().ToString());
                zoneChannel.SetDtmfIndex(Convert.ToInt32(text));
            }
            if (rules.HasTwoTone())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894429), zoneChannel.TwoTone().ToString());
                zoneChannel.SetTwoTone(Convert.ToBoolean(text));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894375), zoneChannel.TwoToneIndex().ToString());
                zoneChannel.SetTwoToneIndex(Convert.ToInt32(text));
            }
            if (rules.HasSelectiveCall())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894386), zoneChannel.SelectiveCall().ToString());
                zoneChannel.SetSelectiveCall(Convert.ToInt32(text));
            }
            if (rules.HasAlarmSystem())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894340), zoneChannel.AlarmSystem().ToString());
                zoneChannel.SetAlarmSystem(Convert.ToInt32(text));
            }
            if (rules.HasAutoReset())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894316), zoneChannel.AutoReset().ToString());
                zoneChannel.SetAutoReset(Convert.ToBoolean(text));
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads the shared fields, then the digital fields the rules allow: talkaround, time slot,
    /// colour code, emergency, receive group, privacy, emergency system, privacy key and contact.
    /// The cast to ISignalRules selects the shared overload rather than recursing into this one.
    /// </summary>
    private static bool ReadChannel(XmlNode systemConfigXmlNode, ChannelSettings zoneChannel, DigitalRules rules)
    {
        try
        {
            if (!ProjectFile.ReadChannel(systemConfigXmlNode, zoneChannel, (ISignalRules)rules))
            {
                return false;
            }
            string text = null;
            if (rules.SupportsTalkaround)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760903543), zoneChannel.Talkaround.ToString());
                zoneChannel.SetTalkAround(Convert.ToBoolean(text));
            }
            if (rules.SupportsTimeSlot)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894331), zoneChannel.TimeSlot.ToString());
                zoneChannel.SetTimeSlot(Convert.ToInt32(text));
            }
            if (rules.SupportsColorCode)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894283), zoneChannel.ColorCode.ToString());
                zoneChannel.SetColorCode(Convert.ToInt32(text));
            }
            if (rules.HasDigitalEmergency())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894294), zoneChannel.Emergency().ToString());
                zoneChannel.SetEmergency(Convert.ToBoolean(text));
            }
            if (rules.HasRxGroup())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894243), zoneChannel.RxGroup().ToString());
                zoneChannel.SetRxGroup(Convert.ToInt32(text));
            }
            if (rules.HasPrivacy())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894259), zoneChannel.Privacy().ToString());
                zoneChannel.SetPrivacy(Convert.ToBoolean(text));
            }
            if (rules.HasEmergencySystem())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894238), zoneChannel.EmergencySystem().ToString());
                zoneChannel.SetEmergencySystem(Convert.ToInt32(text));
            }
            if (rules.HasPrivacyKey())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894185), zoneChannel.PrivacyKey().ToString());
                zoneChannel.SetPrivacyKey(Convert.ToInt32(text));
            }
            if (rules.HasContact())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894198), zoneChannel.Contact().ToString());
                zoneChannel.SetContact(Convert.ToInt32(text));
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads the shared fields, then the digital fields and then the analog fields, under the same
    /// element names and checks the two typed readers use. The cast to ISignalRules picks the
    /// shared overload instead of this one.
    /// </summary>
    private static bool ReadChannel(XmlNode systemConfigXmlNode, ChannelSettings zoneChannel, CompositeRules rules)
    {
        try
        {
            if (!ProjectFile.ReadChannel(systemConfigXmlNode, zoneChannel, (ISignalRules)rules))
            {
                return false;
            }
            string text = null;
            if (rules.SupportsTalkaround)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760903543), zoneChannel.Talkaround.ToString());
                zoneChannel.SetTalkAround(Convert.ToBoolean(text));
            }
            if (rules.SupportsTimeSlot)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894331), zoneChannel.TimeSlot.ToString());
                zoneChannel.SetTimeSlot(Convert.ToInt32(text));
            }
            if (rules.SupportsColorCode)
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894283), zoneChannel.ColorCode.ToString());
                zoneChannel.SetColorCode(Convert.ToInt32(text));
            }
            if (rules.HasDigitalEmergency())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894294), zoneChannel.Emergency().ToString());
                zoneChannel.SetEmergency(Convert.ToBoolean(text));
            }
            if (rules.HasRxGroup())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894243), zoneChannel.RxGroup().ToString());
                zoneChannel.SetRxGroup(Convert.ToInt32(text));
            }
            if (rules.HasPrivacy())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894259), zoneChannel.Privacy().ToString());
                zoneChannel.SetPrivacy(Convert.ToBoolean(text));
            }
            if (rules.HasEmergencySystem())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894238), zoneChannel.EmergencySystem().ToString());
                zoneChannel.SetEmergencySystem(Convert.ToInt32(text));
            }
            if (rules.HasPrivacyKey())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894185), zoneChannel.PrivacyKey().ToString());
                zoneChannel.SetPrivacyKey(Convert.ToInt32(text));
            }
            if (rules.HasContact())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894198), zoneChannel.Contact().ToString());
                zoneChannel.SetContact(Convert.ToInt32(text));
            }
            if (rules.HasRxCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893545), zoneChannel.RxCode().ToString());
                zoneChannel.SetRxCode(Convert.ToInt32(text));
            }
            if (rules.HasTxCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893558), zoneChannel.TxCode().ToString());
                zoneChannel.SetTxCode(Convert.ToInt32(text));
            }
            if (rules.HasSignalCode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893510), zoneChannel.SignalCode().ToString());
                zoneChannel.SetSignalCode(Convert.ToInt32(text));
            }
            if (rules.HasCompander())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893532), zoneChannel.Compander().ToString());
                zoneChannel.SetCompander(Convert.ToBoolean(text));
            }
            if (rules.HasReverseBurst())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893484), zoneChannel.ReverseBurst().ToString());
                zoneChannel.SetReverseBurst(Convert.ToBoolean(text));
            }
            if (rules.SupportsTones)
            {
                zoneChannel.SetTxTone(ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893503), zoneChannel.TxTone));
                zoneChannel.SetRxTone(ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893490), zoneChannel.RxTone));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893445), zoneChannel.RxToneType().ToString());
                zoneChannel.SetRxToneType(Convert.ToInt32(text));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893459), zoneChannel.TxToneType().ToString());
                zoneChannel.SetTxToneType(Convert.ToInt32(text));
            }
            if (rules.HasPttId())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894437), zoneChannel.PttId().ToString());
                zoneChannel.SetPttId(Convert.ToInt32(text));
            }
            if (rules.HasDtmf())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894453), zoneChannel.DtmfIndex().ToString());
                zoneChannel.SetDtmfIndex(Convert.ToInt32(text));
            }
            if (rules.HasTwoTone())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894429), zoneChannel.TwoTone().ToString());
                zoneChannel.SetTwoTone(Convert.ToBoolean(text));
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894375), zoneChannel.TwoToneIndex().ToString());
                zoneChannel.SetTwoToneIndex(Convert.ToInt32(text));
            }
            if (rules.HasSelectiveCall())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894386), zoneChannel.SelectiveCall().ToString());
                zoneChannel.SetSelectiveCall(Convert.ToInt32(text));
            }
            if (rules.HasAlarmSystem())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894340), zoneChannel.AlarmSystem().ToString());
                zoneChannel.SetAlarmSystem(Convert.ToInt32(text));
            }
            if (rules.HasAutoReset())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894316), zoneChannel.AutoReset().ToString());
                zoneChannel.SetAutoReset(Convert.ToBoolean(text));
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Reads scan level and active flag when the rules allow them. A missing section, or one whose
    /// address text differs from address, returns true with no change. A page whose scan-settings
    /// address is 5 reads only a section whose address element reads "5".
    /// </summary>
    private static bool ReadScanSettings(ref XmlDocument systemConfigXmlDoc, ScanOptions settings, ScanOptionRules rules, byte address)
    {
        try
        {
            XmlNode xmlNode = systemConfigXmlDoc.SelectSingleNode(StringDecoder.Decode(760895346));
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.Decode(760894148));
            if (xmlNode2 != null)
            {
                XmlElement xmlElement = xmlNode2[StringDecoder.Decode(760895039)];
                string innerText = xmlElement.InnerText;
                if (address.ToString() != innerText)
                {
                    return true;
                }
                string text;
                if (rules.HasLevel())
                {
                    text = ProjectFile.GetChildText(xmlNode2, StringDecoder.Decode(760894161), settings.Level().ToString());
                    settings.SetLevel(Convert.ToInt32(text));
                }
                if (rules.HasActive())
                {
                    text = ProjectFile.GetChildText(xmlNode2, StringDecoder.Decode(760894114), settings.Active().ToString());
                    settings.SetActive(Convert.ToBoolean(text));
                }
                return true;
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Fills one scan entry: ID and name always, then the optional fields the rules allow, then the
    /// channel list, appended with AddChannel up to the first ID of 65535 or more. Any conversion
    /// failure, or a missing channels node, gives false.
    /// </summary>
    private static bool ReadScanEntry(XmlNode systemConfigXmlNode, ChannelEntry entry, ScanListRules rules)
    {
        try
        {
            string text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760898220), StringDecoder.Decode(760894986));
            // The ID is set from the file, so a newly created entry takes the ID that
            // ImportProject matched on.
            entry.ID = Convert.ToInt32(text);
            entry.Name = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760898263), string.Empty);
            if (rules.HasPriorityEnabled())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894094), entry.PriorityEnabled().ToString());
                entry.SetPriorityEnabled(Convert.ToBoolean(text));
            }
            if (rules.HasPriorityChannel())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894106), entry.PriorityChannel().ToString());
                entry.SetPriorityChannel(Convert.ToInt32(text));
            }
            if (rules.HasScanMode())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894052), entry.ScanMode().ToString());
                entry.SetScanMode(Convert.ToInt32(text));
            }
            if (rules.HasHold())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894064), entry.Hold().ToString());
                entry.SetHold(Convert.ToInt32(text));
            }
            if (rules.HasTalkback())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760894041), entry.Talkback().ToString());
                bool talkback = false;
                // bool.TryParse accepts true or false in any letter case. Other text counts as
                // true only when it equals one decoded string, and as false otherwise.
                if (!bool.TryParse(text, out talkback))
                {
                    talkback = (text == StringDecoder.Decode(760904103));
                }
                entry.SetTalkback(talkback);
            }
            if (rules.HasRevert())
            {
                text = ProjectFile.GetChildText(systemConfigXmlNode, StringDecoder.Decode(760893994), entry.Revert().ToString());
                entry.SetRevert(Convert.ToInt32(text));
            }
            XmlNode xmlNode = systemConfigXmlNode.SelectSingleNode(StringDecoder.Decode(760893697));
            XmlNodeList xmlNodeList = xmlNode.SelectNodes(StringDecoder.Decode(760893712));
            foreach (XmlNode xmlNode2 in xmlNodeList)
            {
                text = ProjectFile.GetText(xmlNode2);
                int channelId = Convert.ToInt32(text);
                if (channelId >= 65535)
                {
                    break;
                }
                // Channels are appended in document order.
                entry.AddChannel(channelId);
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the active project window's data to its current file name in the binary format. A
    /// failed build shows a notice, and WriteFile reports its own errors. Nothing happens when the
    /// active child is not a project window.
    /// </summary>
    public static void SaveActiveProject(Form owner)
    {
        if (owner != null && owner.IsMdiContainer && owner.ActiveMdiChild != null && owner.ActiveMdiChild as ItemModel != null)
        {
            ItemModel itemModel = owner.ActiveMdiChild as ItemModel;
            if (itemModel != null)
            {
                byte[] array;
                if (ProjectFile.TryBuildEnvelope(itemModel.Page(), out array))
                {
                    ProjectFile.WriteFile(owner, array, itemModel.FileName());
                    return;
                }
                Notifier.Show(owner, Strings.Get(5639));
            }
        }
    }

    /// <summary>
    /// Saves the active project under a name the user picks. The window takes the new name only
    /// after the file is written, so a cancelled dialog or a failed write leaves the name as it was.
    /// </summary>
    public static void SaveActiveProjectAs(Form owner)
    {
        if (owner != null && owner.IsMdiContainer && owner.ActiveMdiChild != null && owner.ActiveMdiChild as ItemModel != null)
        {
            ItemModel itemModel = owner.ActiveMdiChild as ItemModel;
            if (itemModel != null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = AppPaths.ProjectFolder();
                // The dialog starts on the current name without its extension, and AddExtension
                // lets the filter's extension be added when the user types none.
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(itemModel.FileName());
                saveFileDialog.Filter = AppPaths.ProjectFilter();
                saveFileDialog.ValidateNames = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.CreatePrompt = false;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    byte[] array;
                    if (ProjectFile.TryBuildEnvelope(itemModel.Page(), out array))
                    {
                        if (ProjectFile.WriteFile(owner, array, saveFileDialog.FileName))
                        {
                            itemModel.SetFileName(saveFileDialog.FileName);
                        }
                        return;
                    }
                    Notifier.Show(owner, Strings.Get(5639));
                }
            }
        }
    }

    /// <summary>
    /// Writes the bytes, replacing any existing file. The parent folder is created first so a new
    /// project folder needs no separate step. Errors are shown to the user rather than thrown, and
    /// give false.
    /// </summary>
    private static bool WriteFile(Form owner, byte[] systemFileData, string fileName)
    {
        try
        {
            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(Directory.GetParent(fileName).ToString());
            }
            // FileMode.Create truncates an existing file. With null data the file is left empty.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                if (systemFileData != null)
                {
                    fileStream.Write(systemFileData, 0, systemFileData.Length);
                }
            }
        }
        catch (Exception ex)
        {
            Notifier.Show(owner, ex.Message);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Exports the active project as XML to a file the user picks. WriteProject builds the XML in
    /// memory under one root element, and the result is then written out with FileMode.Create.
    /// Returns false on cancel, on a WriteProject failure (which also shows a notice), or on any
    /// exception.
    /// </summary>
    public static bool SaveProjectXml(Form owner)
    {
        try
        {
            if (owner != null && owner.IsMdiContainer && owner.ActiveMdiChild != null && owner.ActiveMdiChild as ItemModel != null)
            {
                ItemModel itemModel = owner.ActiveMdiChild as ItemModel;
                if (itemModel != null)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.InitialDirectory = AppPaths.ProjectFolder();
                    saveFileDialog.FileName = Path.GetFileNameWithoutExtension(itemModel.FileName());
                    saveFileDialog.Filter = AppPaths.XmlFilter();
                    saveFileDialog.ValidateNames = true;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.CreatePrompt = false;
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    string fileName = saveFileDialog.FileName;
                    MemoryStream memoryStream = new MemoryStream();
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                    xmlWriterSettings.Indent = true;
                    xmlWriterSettings.NewLineChars = Environment.NewLine;
                    // Writing into a MemoryStream means a failed export never touches the target
                    // file.
                    XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement(StringDecoder.Decode(760895346));
                    Log.Write(StringDecoder.Decode(760894005), ConsoleColor.White);
                    if (!ProjectFile.WriteProject(xmlWriter, itemModel.Page()))
                    {
                        Notifier.Show(owner, Strings.Get(5639));
                        // WriteEndDocument closes the root element and any other element still
                        // open, so the writer can be closed after a partial write.
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Flush();
                        xmlWriter.Close();
                        memoryStream.Dispose();
                    }
                    else
                    {
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Flush();
                        xmlWriter.Close();
                        Crypt.SetKey(itemModel.Page().Data().General().Password());
                        byte[] array = new byte[(int)memoryStream.Length];
                        // Writing leaves the stream at its end. The seek back to 0 is needed, or
                        // Read would return no bytes.
                        memoryStream.Seek(0L, SeekOrigin.Begin);
                        memoryStream.Read(array, 0, (int)memoryStream.Length);
                        memoryStream.Dispose();
                        Crypt.Encrypt(array);
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        {
                            fileStream.Write(array, 0, array.Length);
                        }
                        return true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes every section inside the root element the caller opened. Product, device and general
    /// are always written; address book, receive groups, zones, channel details, scan settings and
    /// scan list follow as the features allow. Most sections write their address first, which
    /// ReadSignals and ReadScanSettings compare on import. Returns false at the first writer that
    /// fails.
    /// </summary>
    private static bool WriteProject(XmlWriter systemConfigXmlWriter, WizardPage systemConfig)
    {
        try
        {
            if (!ProjectFile.WriteProduct(systemConfigXmlWriter))
            {
                return false;
            }
            if (!ProjectFile.WriteDevice(systemConfigXmlWriter, systemConfig.Data().Descriptor(), systemConfig.Data().DeviceAddress()))
            {
                Log.Error(StringDecoder.Decode(760893952));
                return false;
            }
            if (!ProjectFile.WriteGeneral(systemConfigXmlWriter, systemConfig.Data().General(), systemConfig.Data().IdentityRules(), systemConfig.Data().GeneralAddress()))
            {
                Log.Error(StringDecoder.Decode(760884715));
                return false;
            }
            // The address book wraps the analog and digital signal lists as child elements, and
            // ImportProject looks them up under the same names.
            if (systemConfig.Data().Features().HasAddressBook())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895303));
                if (systemConfig.Data().Features().HasAnalogAddresses())
                {
                    systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895279));
                    ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().AnalogAddress().ToString());
                    foreach (CommandOption commandOption in systemConfig.Data().Signals().AnalogOptions())
                    {
                        if (!ProjectFile.WriteSignal(systemConfigXmlWriter, commandOption))
                        {
                            Log.Error(StringDecoder.Decode(760884721));
                            return false;
                        }
                    }
                    systemConfigXmlWriter.WriteEndElement();
                }
                if (systemConfig.Data().Features().HasDigitalAddresses())
                {
                    systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895263));
                    ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().DigitalAddress().ToString());
                    foreach (CommandOption commandOption2 in systemConfig.Data().Signals().DigitalOptions())
                    {
                        if (!ProjectFile.WriteSignal(systemConfigXmlWriter, commandOption2))
                        {
                            Log.Error(StringDecoder.Decode(760884697));
                            return false;
                        }
                    }
                    systemConfigXmlWriter.WriteEndElement();
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            if (systemConfig.Data().Features().HasRxGroups())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893735));
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().RxGroupAddress().ToString());
                foreach (AddressItem addressItem in systemConfig.Data().RxGroups().Items())
                {
                    if (!ProjectFile.WriteRxGroup(systemConfigXmlWriter, addressItem))
                    {
                        Log.Error(StringDecoder.Decode(760895181));
                        return false;
                    }
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            if (systemConfig.Data().Features().HasZones())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895195));
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().ZoneAddress().ToString());
                foreach (SignalGroup zone in systemConfig.Data().Zones())
                {
                    systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893667));
                    // The zone element is opened and closed here, and WriteZone fills in its
                    // contents.
                    ProjectFile.WriteZone(systemConfigXmlWriter, zone, systemConfig.Data().ChannelAddress());
                    systemConfigXmlWriter.WriteEndElement();
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            // Channel details form a separate section after the zones. This matches
            // ImportProject's second pass, which needs every channel created before details are
            // read.
            if (systemConfig.Data().Features().HasZones())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895117));
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().ChannelAddress().ToString());
                foreach (SignalGroup zone2 in systemConfig.Data().Zones())
                {
                    foreach (ChannelSettings channel in zone2.Channels())
                    {
                        // Each channel is written with the rules for its signal type. Without the
                        // channel-details feature no channel element is written, and only the
                        // section's address remains.
                        if (channel.SignalType == SignalTypes.Digital)
                        {
                            if (systemConfig.Data().Features().HasChannelDetails())
                            {
                                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895125));
                                ProjectFile.WriteChannel(systemConfigXmlWriter, channel, systemConfig.Data().DigitalChannelRules());
                                systemConfigXmlWriter.WriteEndElement();
                            }
                        }
                        else if (channel.SignalType == SignalTypes.Analog)
                        {
                            if (systemConfig.Data().Features().HasChannelDetails())
                            {
                                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895125));
                                ProjectFile.WriteChannel(systemConfigXmlWriter, channel, systemConfig.Data().AnalogChannelRules());
                                systemConfigXmlWriter.WriteEndElement();
                            }
                        }
                        else if (systemConfig.Data().Features().HasChannelDetails())
                        {
                            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895125));
                            ProjectFile.WriteChannel(systemConfigXmlWriter, channel, systemConfig.Data().CompositeChannelRules());
                            systemConfigXmlWriter.WriteEndElement();
                        }
                    }
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            // WriteScanSettings writes into the element opened here, starting with the address
            // that ReadScanSettings checks.
            if (systemConfig.Data().Features().HasScanSettings())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760894148));
                if (!ProjectFile.WriteScanSettings(systemConfigXmlWriter, systemConfig.Data().ScanSettings(), systemConfig.Data().ScanSettingsRules(), systemConfig.Data().ScanSettingsAddress()))
                {
                    Log.Error(StringDecoder.Decode(760884640));
                    return false;
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            if (systemConfig.Data().Features().HasScanList())
            {
                systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895060));
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), systemConfig.Data().ScanAddress().ToString());
                foreach (ChannelEntry channelEntry in systemConfig.Data().ScanList())
                {
                    if (!ProjectFile.WriteScanEntry(systemConfigXmlWriter, channelEntry, systemConfig.Data().ScanEntryRules()))
                    {
                        Log.Error(StringDecoder.Decode(760894976));
                        return false;
                    }
                }
                systemConfigXmlWriter.WriteEndElement();
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the executing assembly's product name as the first element of the export. A missing
    /// product attribute throws and gives false.
    /// </summary>
    private static bool WriteProduct(XmlWriter systemConfigXmlWriter)
    {
        try
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(executingAssembly, typeof(AssemblyProductAttribute));
            string text = assemblyProductAttribute.Product.ToString();
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760884617), text);
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the device section that ReadDevice reads back: the address, a nested element holding
    /// the product model code, and a nested element holding the context's major and minor numbers.
    /// </summary>
    private static bool WriteDevice(XmlWriter systemConfigXmlWriter, DeviceDescriptor descriptor, byte address)
    {
        try
        {
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893927));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), address.ToString());
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893942));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893898), descriptor.Product().ModelCode.ToString());
            systemConfigXmlWriter.WriteEndElement();
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893914));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893861), descriptor.Context().Major().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893879), descriptor.Context().Minor().ToString());
            systemConfigXmlWriter.WriteEndElement();
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the general section with address, radio ID and timeout. Both values are written every
    /// time, and on import ReadGeneral's rules decide which of them are taken. Exceptions are
    /// logged before false is returned.
    /// </summary>
    private static bool WriteGeneral(XmlWriter systemConfigXmlWriter, GeneralSettings general, GeneralRules rules, byte address)
    {
        try
        {
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893833));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), address.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893843), general.RadioId().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893794), general.Timeout().ToString());
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            Log.Write(ex.ToString(), ConsoleColor.White);
        }
        return false;
    }

    /// <summary>
    /// Writes one signal option with ID, name, area, message type, call type, signal type and
    /// priority. The enums are stored as their byte values, which Enum.Parse accepts when
    /// ReadSignals reads them back.
    /// </summary>
    private static bool WriteSignal(XmlWriter systemConfigXmlWriter, CommandOption option)
    {
        try
        {
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760900200));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), option.ID.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), option.Name.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760889466), option.Area().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893763), option.MessageType().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893782), ((byte)option.CallType()).ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895099), ((byte)option.SignalType()).ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883932), option.Priority().ToString());
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes one receive group: ID, name, and a members element with one child per member.
    /// ReadRxGroups reads them back in the same order.
    /// </summary>
    private static bool WriteRxGroup(XmlWriter systemConfigXmlWriter, AddressItem rxGroup)
    {
        try
        {
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893711));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), rxGroup.ID.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), rxGroup.Name.ToString());
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893697));
            for (int i = 0; i < rxGroup.Count(); i++)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893712), rxGroup[i].ToString());
            }
            systemConfigXmlWriter.WriteEndElement();
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes a zone's ID, name, enabled flag and the IDs of its channels into the element the
    /// caller opened. The flag is written as bool text, which Convert.ToBoolean in ReadZones parses
    /// back in any letter case.
    /// </summary>
    private static bool WriteZone(XmlWriter systemConfigXmlWriter, SignalGroup zone, byte address)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), zone.Id().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), zone.Name().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893688), zone.Enabled().ToString());
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893697));
            foreach (ChannelSettings zoneChannel in zone.Channels())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893712), zoneChannel.Id().ToString());
            }
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the fields shared by every channel type into the element the typed overload is
    /// filling. Power, bandwidth, squelch, timeout and VOX are always written, and the rest follow
    /// the rules. On import, ReadChannel takes back power, receive-only, receive frequency, squelch
    /// mode and transmit frequency from this group.
    /// </summary>
    private static bool WriteChannel(XmlWriter systemConfigXmlWriter, ChannelSettings zoneChannel, ISignalRules rules)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893663), zoneChannel.Power().ToString());
            if (rules.HasScanOptions())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883885), zoneChannel.ScanSkip().ToString());
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883895), zoneChannel.Vox().ToString());
            }
            if (rules.SupportsRxOnly)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893611), zoneChannel.RxOnly.ToString());
            }
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883866), zoneChannel.Bandwidth.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883817), zoneChannel.Squelch().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883825), zoneChannel.Timeout.ToString());
            rules.HasReserved();
            if (rules.HasTxOffset())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883802), zoneChannel.TxFrequency.ToString());
            }
            if (rules.HasTimeoutAlert())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883754), zoneChannel.Timeout.ToString());
            }
            if (rules.HasBusyLock())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883771), zoneChannel.BusyLock().ToString());
            }
            if (rules.SupportsRxFrequency)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893628), zoneChannel.RxFrequency.ToString());
            }
            if (rules.SupportsSquelch)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883721), zoneChannel.Squelch().ToString());
            }
            if (rules.HasSquelchMode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893578), zoneChannel.SquelchMode().ToString());
            }
            if (rules.HasBusyChannel())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760883732), zoneChannel.BusyLock().ToString());
            }
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882658), zoneChannel.Vox().ToString());
            if (rules.HasEmergency())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882637), zoneChannel.Emergency().ToString());
            }
            if (rules.HasScramble())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882627), zoneChannel.Scramble().ToString());
            }
            if (rules.SupportsTxFrequency)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893595), zoneChannel.TxFrequency.ToString());
            }
            if (rules.SupportsBandwidth)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882607), zoneChannel.Bandwidth.ToString());
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes a channel's ID, name and numeric signal type, which ImportProject uses to find the
    /// channel and pick its reader. Then come the shared fields and the analog fields the rules
    /// allow. The cast to ISignalRules selects the shared overload instead of this one.
    /// </summary>
    private static bool WriteChannel(XmlWriter systemConfigXmlWriter, ChannelSettings zoneChannel, AnalogRules rules)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), zoneChannel.Id().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), zoneChannel.Name.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895099), ((byte)zoneChannel.SignalType).ToString());
            ProjectFile.WriteChannel(systemConfigXmlWriter, zoneChannel, (ISignalRules)rules);
            if (rules.HasRxCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893545), zoneChannel.RxCode().ToString());
            }
            if (rules.HasTxCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893558), zoneChannel.TxCode().ToString());
            }
            if (rules.HasSignalCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893510), zoneChannel.SignalCode().ToString());
            }
            if (rules.HasCompander())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893532), zoneChannel.Compander().ToString());
            }
            if (rules.HasReverseBurst())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893484), zoneChannel.ReverseBurst().ToString());
            }
            if (rules.SupportsTones)
            {
                // Tone values are already strings and are written as they are.
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893503), zoneChannel.TxTone);
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893490), zoneChannel.RxTone);
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893445), zoneChannel.RxToneType().ToString());
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893459), zoneChannel.TxToneType().ToString());
            }
            if (rules.HasPttId())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894437), zoneChannel.PttId().ToString());
            }
            if (rules.HasDtmf())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894453), zoneChannel.DtmfIndex().ToString());
            }
            if (rules.HasTwoTone())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894429), zoneChannel.TwoTone().ToString());
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894375), zoneChannel.TwoToneIndex().ToString());
            }
            if (rules.HasMute())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882618), zoneChannel.Mute().ToString());
            }
            if (rules.HasSelectiveCall())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894386), zoneChannel.SelectiveCall().ToString());
            }
            if (rules.HasAlarmSystem())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894340), zoneChannel.AlarmSystem().ToString());
            }
            if (rules.HasAutoReset())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894316), zoneChannel.AutoReset().ToString());
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes ID, name and numeric signal type, then the shared fields, then the digital fields the
    /// rules allow, in the order ReadChannel's digital overload reads them. The cast keeps the call
    /// on the shared overload.
    /// </summary>
    private static bool WriteChannel(XmlWriter systemConfigXmlWriter, ChannelSettings zoneChannel, DigitalRules rules)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), zoneChannel.Id().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), zoneChannel.Name.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895099), ((byte)zoneChannel.SignalType).ToString());
            ProjectFile.WriteChannel(systemConfigXmlWriter, zoneChannel, (ISignalRules)rules);
            if (rules.SupportsTalkaround)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760903543), zoneChannel.Talkaround.ToString());
            }
            if (rules.SupportsTimeSlot)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894331), zoneChannel.TimeSlot.ToString());
            }
            if (rules.SupportsColorCode)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894283), zoneChannel.ColorCode.ToString());
            }
            if (rules.HasDigitalEmergency())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894294), zoneChannel.Emergency().ToString());
            }
            if (rules.HasRxGroup())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894243), zoneChannel.RxGroup().ToString());
            }
            if (rules.HasPrivacy())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894259), zoneChannel.Privacy().ToString());
            }
            if (rules.HasEmergencySystem())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894238), zoneChannel.EmergencySystem().ToString());
            }
            if (rules.HasPrivacyKey())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894185), zoneChannel.PrivacyKey().ToString());
            }
            if (rules.HasContact())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894198), zoneChannel.Contact().ToString());
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes ID, name and numeric signal type, then the shared fields, then the digital fields,
    /// then the analog ones, matching the composite reader's order and element names. The cast
    /// keeps the call on the shared overload.
    /// </summary>
    private static bool WriteChannel(XmlWriter systemConfigXmlWriter, ChannelSettings zoneChannel, CompositeRules rules)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), zoneChannel.Id().ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), zoneChannel.Name.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895099), ((byte)zoneChannel.SignalType).ToString());
            ProjectFile.WriteChannel(systemConfigXmlWriter, zoneChannel, (ISignalRules)rules);
            if (rules.SupportsTalkaround)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760903543), zoneChannel.Talkaround.ToString());
            }
            if (rules.SupportsTimeSlot)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894331), zoneChannel.TimeSlot.ToString());
            }
            if (rules.SupportsColorCode)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894283), zoneChannel.ColorCode.ToString());
            }
            if (rules.HasDigitalEmergency())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894294), zoneChannel.Emergency().ToString());
            }
            if (rules.HasRxGroup())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894243), zoneChannel.RxGroup().ToString());
            }
            if (rules.HasPrivacy())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894259), zoneChannel.Privacy().ToString());
            }
            if (rules.HasEmergencySystem())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894238), zoneChannel.EmergencySystem().ToString());
            }
            if (rules.HasPrivacyKey())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894185), zoneChannel.PrivacyKey().ToString());
            }
            if (rules.HasContact())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894198), zoneChannel.Contact().ToString());
            }
            if (rules.HasRxCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893545), zoneChannel.RxCode().ToString());
            }
            if (rules.HasTxCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893558), zoneChannel.TxCode().ToString());
            }
            if (rules.HasSignalCode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893510), zoneChannel.SignalCode().ToString());
            }
            if (rules.HasCompander())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893532), zoneChannel.Compander().ToString());
            }
            if (rules.HasReverseBurst())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893484), zoneChannel.ReverseBurst().ToString());
            }
            if (rules.SupportsTones)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893503), zoneChannel.TxTone);
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893490), zoneChannel.RxTone);
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893445), zoneChannel.RxToneType().ToString());
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893459), zoneChannel.TxToneType().ToString());
            }
            if (rules.HasPttId())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894437), zoneChannel.PttId().ToString());
            }
            if (rules.HasDtmf())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894453), zoneChannel.DtmfIndex().ToString());
            }
            if (rules.HasTwoTone())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894429), zoneChannel.TwoTone().ToString());
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894375), zoneChannel.TwoToneIndex().ToString());
            }
            if (rules.HasMute())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882618), zoneChannel.Mute().ToString());
            }
            if (rules.HasSelectiveCall())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894386), zoneChannel.SelectiveCall().ToString());
            }
            if (rules.HasAlarmSystem())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894340), zoneChannel.AlarmSystem().ToString());
            }
            if (rules.HasAutoReset())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894316), zoneChannel.AutoReset().ToString());
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes the scan-settings address and, as the rules allow, level and active flag into the
    /// element WriteProject opened. ReadScanSettings compares that address text before reading the
    /// rest.
    /// </summary>
    private static bool WriteScanSettings(XmlWriter systemConfigXmlWriter, ScanOptions settings, ScanOptionRules rules, byte address)
    {
        try
        {
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760895039), address.ToString());
            if (rules.HasLevel())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894161), settings.Level().ToString());
            }
            if (rules.HasActive())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894114), settings.Active().ToString());
            }
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes one scan entry with its ID, name, the optional fields the rules allow, and a channels
    /// element listing each channel in order. ReadScanEntry reads it back in that order.
    /// </summary>
    private static bool WriteScanEntry(XmlWriter systemConfigXmlWriter, ChannelEntry entry, ScanListRules rules)
    {
        try
        {
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760895029));
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898220), entry.ID.ToString());
            ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760898263), entry.Name.ToString());
            if (rules.HasPriorityEnabled())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894094), entry.PriorityEnabled().ToString());
            }
            if (rules.HasPriorityChannel())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894106), entry.PriorityChannel().ToString());
            }
            if (rules.HasTxChannel())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760882574), entry.TxChannel().ToString());
            }
            if (rules.HasScanMode())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894052), entry.ScanMode().ToString());
            }
            if (rules.HasHold())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894064), entry.Hold().ToString());
            }
            if (rules.HasTalkback())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760894041), entry.Talkback().ToString());
            }
            if (rules.HasRevert())
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893994), entry.Revert().ToString());
            }
            systemConfigXmlWriter.WriteStartElement(StringDecoder.Decode(760893697));
            for (int i = 0; i < entry.ChannelCount(); i++)
            {
                ProjectFile.WriteElement(systemConfigXmlWriter, StringDecoder.Decode(760893712), entry[i].ToString());
            }
            systemConfigXmlWriter.WriteEndElement();
            systemConfigXmlWriter.WriteEndElement();
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Writes one element holding elementValue as its text. Every value in the XML format passes
    /// through here as a string, so the readers parse all values back from text.
    /// </summary>
    private static void WriteElement(XmlWriter writer, string elementName, string elementValue)
    {
        writer.WriteStartElement(elementName);
        writer.WriteValue(elementValue);
        writer.WriteEndElement();
    }
}

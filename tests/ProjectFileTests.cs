/*
 * Round-trips projects through ProjectFile's encrypted envelope and checks its layout: a 16-byte
 * header, a 32-byte encrypted device block at offset 16, and encrypted records from offset 48.
 * Save requires TryBuildEnvelope to succeed, while Open turns a refusal into null, so each check
 * on a damaged file asserts null. Some tests set Crypt's key directly with SetKey, which is shared
 * static state.
 */
using System;
using System.Linq;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

public class ProjectFileTests
{
    private static byte[] Save(WizardPage page)
    {
        Assert.True(ProjectFile.TryBuildEnvelope(page, out var file));
        return file;
    }

    private static WizardPage Open(string password, byte[] file)
    {
        return ProjectFile.TryOpenEnvelope(null, password, file, out var page) ? page : null;
    }

    [Fact]
    public void SavedProjectOpensEqualSingleOrBatched()
    {
        // All four combinations run: single or batched packets, and a filled or an empty project.
        foreach (var batched in new[] { false, true })
        foreach (var empty in new[] { false, true })
        {
            PacketOptions.Batched = batched;
            try
            {
                // A new project has no outputs, receive groups or scan entries: empty sections.
                var page = empty ? WizardPage.CreatePage(ProductCatalog.Pro, ProductCatalog.Pro.Band, true) : Sample.Page();
                page.Data().General().Password("secret");
                var opened = Open("secret", Save(page));
                Assert.NotNull(opened);
                Same.Check(page.Data(), opened.Data());
                Assert.Equal("secret", opened.Data().General().Password());
            }
            finally
            {
                // Resetting in finally keeps later tests at the default even when an assertion
                // fails.
                PacketOptions.Batched = false;
            }
        }
    }

    [Fact]
    public void DeviceBlockIs32BytesWithTheIdentityAtOffset8()
    {
        var page = Sample.Page();
        var file = Save(page);
        Crypt.SetKey("secret");
        // Bytes 16 to 47 decrypt under the password's key into a block that holds the 16-byte
        // identity starting at offset 8.
        var block = Crypt.Decrypt(file.Skip(16).Take(32).ToArray());
        Assert.Equal(page.Data().Descriptor().Identity(), block.Skip(8).Take(16).ToArray());
        Crypt.SetKey("wrong");
        // Under a wrong key Decrypt gives null rather than garbage bytes.
        Assert.Null(Crypt.Decrypt(file.Skip(16).Take(32).ToArray()));
    }

    [Fact]
    public void DamagedFilesAreRefused()
    {
        var file = Save(Sample.Page());
        var header = (byte[])file.Clone();
        // Flipping one bit in header byte 3 is enough for the file to be refused.
        header[3] ^= 1;
        Assert.Null(Open("secret", header));
        // Header and device block alone, with no records, are refused.
        Assert.Null(Open("secret", file.Take(48).ToArray()));
        // A record whose head marker is wrong, re-encrypted so that only the marker differs.
        Crypt.SetKey("secret");
        // Byte 16 of the decrypted payload is the record's head marker; re-encrypting keeps every
        // other byte valid.
        var payload = Crypt.Decrypt(file.Skip(48).ToArray());
        payload[16] ^= 0xFF;
        var marker = file.Take(48).Concat(Crypt.Encrypt(payload)).ToArray();
        Assert.Null(Open("secret", marker));
        // The untouched file still opens, so each refusal above comes from the damage alone.
        Assert.NotNull(Open("secret", file));
    }

    [Fact]
    public void FileSavedWithoutPasswordOpensAfterAWrongOneWithoutAsking()
    {
        var page = Sample.Page();
        page.Data().General().Password(string.Empty);
        // The file was saved with an empty password, so the wrong guess is ignored and the project
        // opens with its password still empty.
        var opened = Open("guess", Save(page));
        Assert.NotNull(opened);
        Assert.Equal(string.Empty, opened.Data().General().Password());
    }

    [Fact]
    public void RecordOfUnknownSectionOrShortLengthIsNotApplied()
    {
        var data = WizardPage.CreatePage(ProductCatalog.Pro, ProductCatalog.Pro.Band, false).Data();
        // Frames an encoded empty zone as one command record, built with a count of 1, to apply to
        // a project that has no zones.
        var zone = PacketBuilder.Frame(Markers.Command(), PacketBuilder.Build(ConfigSection.Zone, 0, Encoder.Encode(0, new SignalGroup(), null), 1));
        Assert.True(Crypt.ApplyRecord(zone, data));
        var unknown = (byte[])zone.Clone();
        // Byte 5 holds the section; 0xEE names no section, so the record is refused.
        unknown[5] = 0xEE;
        Assert.False(Crypt.ApplyRecord(unknown, data));
        var twoCounted = (byte[])zone.Clone();
        // Raising byte 7, which the test treats as the count, to 2 claims more data than the
        // record holds, so it is refused.
        twoCounted[7] = 2;
        Assert.False(Crypt.ApplyRecord(twoCounted, data));
    }
}

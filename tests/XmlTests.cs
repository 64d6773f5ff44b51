/*
 * Checks that a WizardPage survives an XML export followed by an import through ProjectFile. The
 * file reaches ProjectFile's private static readers and writers by reflection. Export wraps the
 * WriteProject output in a root element and parses it back. Import saves the document to a temp
 * file and runs the real import on a MainForm, with a timer that answers the file dialog. Other
 * tests feed small hand-built documents to the zone and scan-entry readers, and one feeds the
 * import a file that is not XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

public class XmlTests
{
    /// <summary>
    /// Element names come from StringDecoder by numeric id, so no name is written as a literal in
    /// these tests.
    /// </summary>
    private static string D(int id) => StringDecoder.Decode(id);

    private static object Call(string name, params object[] args)
    {
        // Call looks up a non-public static method by name and passes the arguments by position.
        // The result comes back boxed, so callers cast it to bool.
        return typeof(ProjectFile).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
    }

    private static XmlDocument Export(WizardPage page)
    {
        var stream = new MemoryStream();
        using (var writer = XmlWriter.Create(stream))
        {
            writer.WriteStartElement(D(760895346));
            // WriteProject writes into an element that is already open, so the root is started
            // first.
            Assert.True((bool)Call("WriteProject", writer, page));
            writer.WriteEndElement();
        }
        // The writer's using block ends before this line so its output is flushed into the stream
        // before ToArray reads it.
        var document = new XmlDocument();
        // The byte order mark that XmlWriter puts on UTF-8 output is trimmed so LoadXml starts at
        // the declaration.
        document.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF'));
        return document;
    }

    /// <summary>Runs File > Import XML on the file, confirming its dialogs, and gives what it returns.</summary>
    private static bool ImportFile(Form owner, string path)
    {
        using (var timer = new Timer { Interval = 100 })
        {
            // Each tick runs on the UI thread while the modal dialog pumps messages. It fills the
            // first modal form's editable combo box with the path and clicks its accept or "Open"
            // button. Ticks keep coming for any later dialogs until ImportProject returns.
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                var fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName != null) fileName.Text = path;
                (dialog.AcceptButton as Button ?? dialog.Controls.OfType<Button>().First(b => b.Text == "Open")).PerformClick();
            };
            timer.Start();
            return ProjectFile.ImportProject(owner, out _);
        }
    }

    private static WizardPage Import(XmlDocument document)
    {
        var path = Path.Combine(Path.GetTempPath(), "export.xml");
        document.Save(path);
        using (var owner = new MainForm())
        {
            Assert.True(ImportFile(owner, path));
            // Single requires exactly one MDI child, so a failed or duplicate import throws here.
            return ((ItemModel)owner.MdiChildren.Single()).Page();
        }
    }

    /// <summary>The export less the elements that the import does not read back.</summary>
    private static string Carried(XmlDocument document)
    {
        int[] writtenOnly = { 760882574, 760882607, 760882618, 760882627, 760882637, 760882658, 760883721, 760883732, 760883754, 760883771, 760883802, 760883817, 760883825, 760883866, 760883885, 760883895, 760883932, 760889466 };
        // ToList copies the matches first, so removing nodes does not disturb the loop.
        foreach (var id in writtenOnly)
            foreach (XmlNode node in document.SelectNodes("//" + D(id)).Cast<XmlNode>().ToList())
                node.ParentNode.RemoveChild(node);
        return document.OuterXml;
    }

    [Fact]
    public void ExportReadsBackEqualInEveryCarriedField()
    {
        var page = Sample.Page();
        var imported = Import(Export(page));
        // Both sides are exported and stripped the same way, so any mismatch must come from a
        // field the import carries.
        Assert.Equal(Carried(Export(page)), Carried(Export(imported)));
        Assert.Equal(page.Data().Zones().SelectChannels().Skip(1).Select(c => c.RxTone), imported.Data().Zones().SelectChannels().Skip(1).Select(c => c.RxTone));
        Assert.Equal(2, imported.Data().RxGroups().Items().Last().Count());
        Assert.Equal(2, imported.Data().Signals().AnalogOptions().Count());
    }

    private static ZoneList Zones(string xml, int limit)
    {
        var document = new XmlDocument();
        // The capital letters stand in for decoded element names. Every capital in the test XML is
        // a tag letter, while text such as "true" stays lowercase and is not replaced.
        document.LoadXml(xml.Replace("Z", D(760893667)).Replace("I", D(760898220)).Replace("E", D(760893688)).Replace("L", D(760893697)).Replace("C", D(760893712)));
        var zones = new ZoneList();
        Assert.True((bool)Call("ReadZones", document.DocumentElement, limit, zones, new ZoneRules()));
        return zones;
    }

    [Fact]
    public void ZonesBeyondTheLimitAreReadDisabledAnd65535EndsAZonesChannels()
    {
        // With a limit of 2, the third zone is read but disabled. Zone 1 lists 1, 65535, 2, so its
        // channels stop after 1. Channel 3 in zone 2 is still found.
        var zones = Zones("<r><Z><I>1</I><E>true</E><L><C>1</C><C>65535</C><C>2</C></L></Z>"
            + "<Z><I>2</I><E>true</E><L><C>3</C></L></Z><Z><I>3</I><E>true</E><L/></Z></r>", 2);
        Assert.Equal(new[] { true, true, false }, zones.Select(z => z.Enabled()));
        Assert.Equal(new[] { 1 }, zones.Find(1).Channels().Select(c => c.Id()));
        Assert.Equal(3, zones.FindChannel(3).Id());
    }

    [Fact]
    public void TalkbackReadsBoolOrTheAlternateToken()
    {
        var rules = WizardPage.CreatePage(ProductCatalog.Pro, ProductCatalog.Pro.Band, false).Data().ScanEntryRules();
        // Both "True" and the decoded token give true, and any other text gives false.
        foreach (var (text, expected) in new[] { ("True", true), (D(760904103), true), ("other", false) })
        {
            var document = new XmlDocument();
            document.LoadXml("<e><" + D(760898220) + ">5</" + D(760898220) + "><" + D(760894041) + ">" + text + "</" + D(760894041) + "><"
                + D(760893697) + "/></e>");
            var entry = new ChannelEntry();
            Assert.True((bool)Call("ReadScanEntry", document.DocumentElement, entry, rules));
            Assert.Equal(expected, entry.Talkback());
        }
    }

    [Fact]
    public void ImportOfAFileThatIsNotXmlFailsWithoutThrowing()
    {
        var path = Path.Combine(Path.GetTempPath(), "not-xml.xml");
        File.WriteAllText(path, "not xml");
        using (var owner = new MainForm())
        {
            // A file that is not XML makes the import return false and opens no MDI child.
            Assert.False(ImportFile(owner, path));
            Assert.Empty(owner.MdiChildren);
        }
    }
}

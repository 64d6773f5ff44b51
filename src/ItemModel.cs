using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// The window of one open project: its zones with their channels in a tree, and the chosen channel
/// in a channel panel made for its signal type.
/// </summary>
internal sealed class ItemModel : Form, WizardHost
{
    private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
    private readonly Panel panelHost = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
    private WizardPage page;
    private ZoneList shownZones;
    private SignalConfigPanel panel;
    private string fileName;

    public ItemModel(WizardPage page)
    {
        this.page = page;
        SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
        split.Panel1.Controls.Add(tree);
        split.Panel2.Controls.Add(panelHost);
        Controls.Add(split);
        ClientSize = new System.Drawing.Size(960, 600);
        Load += (sender, e) => split.SplitterDistance = 240;
        tree.AfterSelect += (sender, e) => ShowChannel(e.Node.Tag as ChannelSettings);
        page.Apply(this);
    }

    /// <summary>The page, with the panel's edits saved into its channel first.</summary>
    public WizardPage Page()
    {
        CommitPanel();
        return page;
    }

    public string FileName() => fileName;

    public void SetFileName(string value)
    {
        fileName = value;
        Text = Path.GetFileName(value);
    }

    /// <summary>Shows the file name in the caption, and the page's zones again if they were replaced.</summary>
    public void UpdateTitle()
    {
        SetFileName(fileName);
        if (shownZones != page.Data().Zones())
        {
            page.Apply(this);
        }
    }

    public void ShowZones(ZoneList zones)
    {
        ShowChannel(null);
        shownZones = zones;
        tree.BeginUpdate();
        tree.Nodes.Clear();
        foreach (SignalGroup zone in zones)
        {
            TreeNode zoneNode = tree.Nodes.Add(zone.Name());
            foreach (ChannelSettings channel in zone.Channels())
            {
                zoneNode.Nodes.Add(new TreeNode(Caption(channel)) { Tag = channel });
            }
        }
        tree.ExpandAll();
        tree.EndUpdate();
    }

    private static string Caption(ChannelSettings channel)
    {
        return channel.Name + " (" + channel.SignalType + ")";
    }

    private void ShowChannel(ChannelSettings channel)
    {
        if (panel != null)
        {
            CommitPanel();
            panel.Dispose();
            panel = null;
        }
        if (channel == null)
        {
            return;
        }
        panel = new SignalConfigPanel(channel.SignalType, ref page) { Dock = DockStyle.Top };
        // The panel localises and lays itself out on Load, which needs its handle, so it is placed
        // and created before the channel is handed to it.
        panelHost.Controls.Add(panel);
        panel.CreateControl();
        panel.SetSettings(channel);
        panel.AddSettingsChanged(OnSettingsChanged);
    }

    private void OnSettingsChanged(object sender, SettingsChangedEventArgs e)
    {
        TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(z => z.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Tag == e.Settings);
        if (node != null)
        {
            node.Text = Caption(e.Settings);
        }
    }

    /// <summary>
    /// Validates the panel, as leaving it does, so its edits are saved into the channel: the field
    /// being edited first, then the panel itself.
    /// </summary>
    private void CommitPanel()
    {
        if (panel != null && !panel.IsDisposed)
        {
            if (panel.ContainsFocus && panel.ActiveControl != null)
            {
                Raise(panel.ActiveControl, "OnValidating", new System.ComponentModel.CancelEventArgs());
                Raise(panel.ActiveControl, "OnValidated", System.EventArgs.Empty);
            }
            Raise(panel, "OnValidated", System.EventArgs.Empty);
        }
    }

    private static void Raise(Control control, string handler, System.EventArgs e)
    {
        typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }
}

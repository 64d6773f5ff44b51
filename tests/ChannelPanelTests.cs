/*
 * Drives the channel editor of a project window through the private controls of SignalConfigPanel,
 * reached by field name through reflection. The constructor opens a new Pro project in an
 * ItemModel window, shows it and selects the digital channel, so each test starts from that state
 * and Dispose closes the window. Choose keeps three things in step: the selected tree node, the
 * channel it carries and the panel now on screen. Type and Key copy what a user does: an edit that
 * ends when focus leaves the box, and a single keystroke sent through ProcessCmdKey.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

public class ChannelPanelTests : IDisposable
{
    private readonly ItemModel window;
    private readonly TreeView tree;
    private SignalConfigPanel panel;
    private ChannelSettings channel;

    public ChannelPanelTests()
    {
        // A new project (true) gives one zone whose channels all start at the band minimum, as the
        // WizardPage constructor sets them; the window is shown so that the Focus calls in Type
        // can actually move focus.
        window = new ItemModel(WizardPage.CreatePage(ProductCatalog.Pro, ProductCatalog.Pro.Band, true));
        window.Show();
        tree = Find<TreeView>(window);
        Choose(SignalTypes.Digital);
    }

    public void Dispose() => window.Dispose();

    /// <summary>
    /// Looks at all direct children first and then searches each child's subtree in order; it gives
    /// null when no control of that type exists anywhere below.
    /// </summary>
    private static T Find<T>(Control parent) where T : Control =>
        parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

    private void Choose(SignalTypes type)
    {
        // The channel nodes sit under the first root node, each holding its ChannelSettings in
        // Tag; First throws when the project has no channel of the requested type.
        var node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((ChannelSettings)n.Tag).SignalType == type);
        tree.SelectedNode = node;
        channel = (ChannelSettings)node.Tag;
        // The panel is looked up again after the selection, so the field refers to the panel the
        // window shows for this node.
        panel = Find<SignalConfigPanel>(window);
    }

    /// <summary>
    /// GetField gives null for an unknown name, so a renamed panel field shows up here as a
    /// NullReferenceException.
    /// </summary>
    private T Field<T>(string name) => (T)typeof(SignalConfigPanel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

    /// <summary>Types into a box and leaves it, as a user does.</summary>
    private void Type(string box, string text)
    {
        var textBox = Field<TextBox>(box);
        textBox.Focus();
        textBox.Text = text;
        // Moving focus to the tree makes the box lose focus, which runs its leave and validation
        // handling; DoEvents then processes the pending messages before the caller asserts.
        tree.Focus();
        Application.DoEvents();
    }

    private bool Key(string box, Keys key)
    {
        panel.ActiveControl = Field<TextBox>(box);
        var args = new object[] { new Message(), key };
        // ProcessCmdKey takes the Message by reference, so it is invoked with an argument array; a
        // true result means the panel handled the key and it goes no further.
        return (bool)typeof(SignalConfigPanel).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
    }

    [Fact]
    public void FrequencyOutsideTheBandIsClampedAndEmptyBecomesTheMinimum()
    {
        // The first channel in the project is the digital one, because the WizardPage constructor
        // adds it first and Choose found one; 999 is clamped to 440.
        Type("rxFrequencyTextBox", "999");
        Assert.Equal(440m, window.Page().Data().Zones().SelectChannels().First().RxFrequency);
        Type("txFrequencyTextBox", "");
        Assert.Equal(430m, channel.TxFrequency);
        // Saving while the box is still being edited validates it first.
        var tx = Field<TextBox>("txFrequencyTextBox");
        tx.Focus();
        tx.Text = "435.5";
        // Focus stays in the box here, so the assertion expects 435.5 to reach the channel without
        // a leave event.
        Assert.Equal(435.5m, window.Page().Data().Zones().SelectChannels().First().TxFrequency);
    }

    [Fact]
    public void EditSurvivesChoosingAnotherChannelAndComingBack()
    {
        Field<CheckBox>("auxiliaryCheckBox").Checked = true;
        Choose(SignalTypes.Analog);
        // The first node holds the digital channel, so the checkbox value was written to that
        // channel when another channel was chosen.
        Assert.True(tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => (ChannelSettings)n.Tag).First().Auxiliary);
        Choose(SignalTypes.Digital);
        // Returning to the digital channel reloads the checkbox from the stored channel.
        Assert.True(Field<CheckBox>("auxiliaryCheckBox").Checked);
    }

    [Fact]
    public void ReceiveOnlyDisablesTransmitFieldsAndClearsRestrict()
    {
        // Restrict can't be checked here: its handler selects in the choice list, which is bound
        // through hidden member names (see the README's stand-ins); receive-only leaves it clear and off.
        var restrict = Field<CheckBox>("restrictCheckBox");
        Field<CheckBox>("rxOnlyCheckBox").Checked = true;
        Assert.False(restrict.Checked);
        Assert.False(restrict.Enabled);
        Assert.False(Field<TextBox>("txFrequencyTextBox").Enabled);
        Assert.False(Field<ComboBox>("txLevelComboBox").Enabled);
        Assert.False(Field<Button>("applyOffsetButton").Enabled);
        Field<CheckBox>("rxOnlyCheckBox").Checked = false;
        Assert.True(Field<TextBox>("txFrequencyTextBox").Enabled);
    }

    [Fact]
    public void ChangingTheSignalTypeRelaysThePanelAndTellsTheTree()
    {
        ChannelSettings changed = null;
        // The handler records which ChannelSettings the event reports, so the next assertions can
        // check that it is the edited channel itself.
        panel.AddSettingsChanged((sender, e) => changed = e.Settings);
        Assert.True(Field<Control>("colorCodeUpDown").Visible);
        // Setting SelectedIndex from the enum value assumes the combo's items follow the
        // SignalTypes order.
        Field<ComboBox>("signalTypeComboBox").SelectedIndex = (int)SignalTypes.Analog;
        Assert.Same(channel, changed);
        Assert.Equal(SignalTypes.Analog, channel.SignalType);
        Assert.False(Field<Control>("colorCodeUpDown").Visible);
        Assert.True(Field<Control>("bandwidthComboBox").Visible);
        // The tree relabels the selected node with the new type, so its text now contains Analog.
        Assert.Contains("Analog", tree.SelectedNode.Text);
    }

    [Fact]
    public void FrequencyBoxesTakeDigitsOneSeparatorAndMinusInTheOffsetOnly()
    {
        // True means the key was swallowed: a letter is blocked, a digit passes, and minus is
        // blocked here but let through in the offset box.
        Assert.True(Key("rxFrequencyTextBox", Keys.A));
        Assert.False(Key("rxFrequencyTextBox", Keys.D4));
        Assert.True(Key("rxFrequencyTextBox", Keys.OemMinus));
        Assert.False(Key("offsetTextBox", Keys.OemMinus));
        var box = Field<TextBox>("rxFrequencyTextBox");
        box.Text = "43";
        box.SelectionStart = 2;
        var separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        // The period key returns true yet the text gains the culture's decimal separator, so the
        // panel inserts the separator at the caret itself; the second try at the end leaves the
        // text unchanged.
        Assert.True(Key("rxFrequencyTextBox", Keys.OemPeriod));
        Assert.Equal("43" + separator, box.Text);
        box.SelectionStart = box.Text.Length;
        Key("rxFrequencyTextBox", Keys.OemPeriod);
        Assert.Equal("43" + separator, box.Text);
    }

    [Fact]
    public void ExtendedCapsTheColourCodeAt14()
    {
        var extended = Field<CheckBox>("extendedCheckBox");
        var colorCode = Field<NumericUpDown>("colorCodeUpDown");
        Assert.True(extended.Enabled);
        // A value of 9 is valid under both maxima, so the switch to and from extended mode changes
        // only Maximum.
        colorCode.Value = 9;
        extended.Checked = true;
        Assert.Equal(14m, colorCode.Maximum);
        extended.Checked = false;
        Assert.Equal(15m, colorCode.Maximum);
    }
}

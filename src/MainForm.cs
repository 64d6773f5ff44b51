/*
 * Implements a Windows Forms main window with menu, tool strip, status strip and a central panel,
 * but none of its methods holds its own logic. Every method except the constructor hands its work
 * to RuntimeBridge. It gets an object from aoh() and calls cot, or dpc for the font method,
 * passing the result of aoi(), a fixed per-method key string and an object array. That array
 * always starts with the form itself and then carries the method's own parameters in declaration
 * order. The key is the only thing that tells two handlers with the same signature apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    private int stateValue;
    private IContainer components;
    private MenuStrip menuStrip;
    private ToolStrip toolStrip;
    private StatusStrip statusStrip;
    private Panel mainPanel;
    private ToolStripMenuItem menuItem01;
    private ToolStripMenuItem menuItem02;
    private ToolStripMenuItem menuItem03;
    private ToolStripMenuItem menuItem04;
    private ToolStripMenuItem menuItem05;
    private ToolStripSeparator separator01;
    private ToolStripMenuItem menuItem06;
    private ToolStripMenuItem menuItem07;
    private ToolStripMenuItem menuItem08;
    private ToolStripMenuItem menuItem09;
    private ToolStripButton toolButton01;
    private ToolStripButton toolButton02;
    private ToolStripButton toolButton03;
    private ToolStripButton toolButton04;
    private ToolStripButton toolButton05;
    private ToolStripSeparator separator02;
    private ToolStripMenuItem menuItem10;
    private ToolStripMenuItem menuItem11;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripSeparator separator03;
    private ToolStripMenuItem menuItem15;
    private ToolStripSeparator separator04;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripStatusLabel statusLabel01;
    private ToolStripStatusLabel statusLabel02;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripStatusLabel statusLabel03;
    private ToolStripButton toolButton06;
    private ToolStripMenuItem menuItem22;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;
    private bool stateFlag;
    /// <summary>
    /// Form setup runs only through InitializeComponent, so the bridge receives the form before any
    /// caller can show it or touch its controls.
    /// </summary>
    public MainForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// Its (object, EventArgs) signature matches EventHandler, so it can be attached to the form's
    /// Load event.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // C# evaluates aoh() first as the call target, then aoi(), the key and the array, so both
        // bridge calls happen again on every invocation. Nothing is cached between calls. The
        // array carries the form, then sender and e unchanged, so the target can tell which object
        // raised the event.
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "%\\O1;%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    /// <summary>
    /// The FormClosedEventArgs parameter matches FormClosedEventHandler, so this fits the
    /// FormClosed event and passes the close reason through inside e.
    /// </summary>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "-;\"XR%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    /// <summary>
    /// This is the only member that uses dpc rather than cot, and the only one that returns a value
    /// to its caller.
    /// </summary>
    private Font CreateViewFont()
    {
        // The cast passes a null result through as null, but any returned object that is not a
        // Font throws InvalidCastException here, not inside the bridge.
        return (Font)RuntimeBridge.aoh().dpc(RuntimeBridge.aoi(), "", new object[]
		{
			this
		});
    }
    /// <summary>
    /// Parameterless routines like this one send an array holding only the form. Any state they
    /// read or change has to be reached through that single reference.
    /// </summary>
    private void Routine01()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "SP0D!%1NgY", new object[]
		{
			this
		});
    }
    private void Routine02()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "Q9bld%1NgY", new object[]
		{
			this
		});
    }
    private void Routine03()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "@RLS3%1NgY", new object[]
		{
			this
		});
    }
    /// <summary>
    /// The numbered Action handlers from here on have the EventHandler shape used by Click events.
    /// Each differs from the others only in its key string, so giving two handlers the same key
    /// would make them behave identically.
    /// </summary>
    private void Action01_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "Vk=D*%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action02_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "TVDl&%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action03_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "XeH12%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action04_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "#6G8@%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action05_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "9a1t5%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action06_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "72QC?%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action07_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "RN;hE%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action08_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "r>,hL%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action09_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "`[V?(%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action10_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "Ah4;t%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Routine04()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "%pTJM%1NgY", new object[]
		{
			this
		});
    }
    /// <summary>
    /// The bool is boxed into the object array. The receiver gets a boxed true or false, not a
    /// reference it could change back in the caller.
    /// </summary>
    private void ApplyState(bool value)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "q$.98%1NgY", new object[]
		{
			this,
			value
		});
    }
    /// <summary>
    /// Apart from their keys, these handlers match the earlier Action handlers exactly and build
    /// the same three-element array.
    /// </summary>
    private void Action11_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "*\\Ig.%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action12_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "P:d4N%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    /// <summary>
    /// Like the other parameterless routines, this call has no result and no out-parameters, so its
    /// only effects are whatever the bridge does to the form.
    /// </summary>
    private void Routine05()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "_GL[K%1NgY", new object[]
		{
			this
		});
    }
    private void Routine06()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "cr1;[%1NgY", new object[]
		{
			this
		});
    }
    private void Action13_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "=!\\4^%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action14_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "!Bpl!%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Routine07()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "Zr@D@%1NgY", new object[]
		{
			this
		});
    }
    private void Action15_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "W\\k.l%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Routine08()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "[qQ3X%1NgY", new object[]
		{
			this
		});
    }
    private void Action16_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "k=>sg%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action17_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), ";+_3(%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action18_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "#6tVE%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action19_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "A-NDL%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action20_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "L_pL-%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action21_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "'GCi^%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action22_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "![nEa%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action23_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "U+H`\\%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action24_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "qCE!^%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action25_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "8hLJZ%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action26_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "cRoS5%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action27_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "Os^VF%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    /// <summary>
    /// The value goes through as object exactly as received, so a null argument arrives as a null
    /// second element rather than shortening the array.
    /// </summary>
    private void HandleValue(object value)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "5T1\"<%1NgY", new object[]
		{
			this,
			value
		});
    }
    private void Action28_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "r@nZf%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    private void Action29_Click(object sender, EventArgs e)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "1c,RJ%1NgY", new object[]
		{
			this,
			sender,
			e
		});
    }
    /// <summary>
    /// The typed ItemModel parameter is widened to object in the array, so the receiver must cast
    /// it back to use its members.
    /// </summary>
    private void ShowItem(ItemModel item)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "FVbDn%1NgY", new object[]
		{
			this,
			item
		});
    }
    /// <summary>
    /// WinForms calls this override with true from Dispose() and with false when finalizing. The
    /// flag is boxed and forwarded, and nothing else happens in this override itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "_&3Ug%1NgY", new object[]
		{
			this,
			disposing
		});
    }
    /// <summary>
    /// This is the last parameterless routine before InitializeComponent and follows the same
    /// single-element array pattern as the others.
    /// </summary>
    private void Routine09()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "(2sWh%1NgY", new object[]
		{
			this
		});
    }
    /// <summary>
    /// The constructor's only step. The form is passed alone, so anything it sets up must be
    /// reached through the form's own fields and properties.
    /// </summary>
    private void InitializeComponent()
    {
        RuntimeBridge.aoh().cot(RuntimeBridge.aoi(), "!DNq0%1NgY", new object[]
		{
			this
		});
    }
}

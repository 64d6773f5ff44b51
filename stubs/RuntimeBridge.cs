// Stand-in for the virtualising runtime that MainForm.cs hands its method bodies to by key. The
// real bodies are hidden from a reader; this replacement holds bodies written anew from the name of
// the MainForm method that passes each key, only for the methods the main window's jobs run
// (InitializeComponent, Dispose, the File and tool-strip actions, ShowItem). It reaches the form's
// private fields and methods by reflection, as such a runtime does. A key with no body throws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;

internal static class RuntimeBridge
{
    private static readonly RuntimeDispatcher Dispatcher = new RuntimeDispatcher();

    public static RuntimeDispatcher aoh()
    {
        return Dispatcher;
    }

    public static object aoi()
    {
        return typeof(MainForm);
    }
}

internal sealed class RuntimeDispatcher
{
    private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
    private readonly Dictionary<string, Func<object[], object>> bodies;

    public RuntimeDispatcher()
    {
        bodies = new Dictionary<string, Func<object[], object>>
        {
            // InitializeComponent
            { "!DNq0%1NgY", a => { InitializeComponent((Form)a[0]); return null; } },
            // Dispose(bool)
            { "_&3Ug%1NgY", a => { Dispose((Form)a[0], (bool)a[1]); return null; } },
            // ShowItem(ItemModel)
            { "FVbDn%1NgY", a => { ProjectFile.AttachProjectForm((Form)a[0], (ItemModel)a[1]); return null; } },
            // Action01_Click: File > New
            { "Vk=D*%1NgY", a => { ProjectFile.NewProject((Form)a[0]); return null; } },
            // Action02_Click: File > Open
            { "TVDl&%1NgY", a => { ProjectFile.LoadProjectFile((Form)a[0]); return null; } },
            // Action03_Click: File > Save
            { "XeH12%1NgY", a => { ProjectFile.SaveActiveProject((Form)a[0]); return null; } },
            // Action04_Click: File > Save As
            { "#6G8@%1NgY", a => { ProjectFile.SaveActiveProjectAs((Form)a[0]); return null; } },
            // Action05_Click: File > Import
            { "9a1t5%1NgY", a => { string fileName; return ProjectFile.ImportProject((Form)a[0], out fileName); } },
            // Action06_Click: File > Export
            { "72QC?%1NgY", a => ProjectFile.SaveProjectXml((Form)a[0]) },
            // Action07_Click: File > Exit
            { "RN;hE%1NgY", a => { ((Form)a[0]).Close(); return null; } },
        };
    }

    public void cot(object context, string key, object[] args)
    {
        dpc(context, key, args);
    }

    public object dpc(object context, string key, object[] args)
    {
        Func<object[], object> body;
        if (!bodies.TryGetValue(key, out body))
        {
            throw new NotSupportedException("The runtime stand-in has no body for key " + key);
        }
        return body(args);
    }

    private static T Set<T>(Form form, string field, T value)
    {
        form.GetType().GetField(field, Private).SetValue(form, value);
        return value;
    }

    private static EventHandler Handler(Form form, string method)
    {
        MethodInfo info = form.GetType().GetMethod(method, Private);
        return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, info);
    }

    private static ToolStripMenuItem Item(Form form, string field, string text, string action)
    {
        ToolStripMenuItem item = Set(form, field, new ToolStripMenuItem(text));
        if (action != null)
        {
            item.Click += Handler(form, action);
        }
        return item;
    }

    private static void InitializeComponent(Form form)
    {
        Set<IContainer>(form, "components", new Container());
        MenuStrip menuStrip = Set(form, "menuStrip", new MenuStrip());
        ToolStrip toolStrip = Set(form, "toolStrip", new ToolStrip());
        StatusStrip statusStrip = Set(form, "statusStrip", new StatusStrip());
        ToolStripMenuItem fileMenu = Item(form, "menuItem01", "&File", null);
        fileMenu.DropDownItems.AddRange(new ToolStripItem[]
        {
            Item(form, "menuItem02", "&New...", "Action01_Click"),
            Item(form, "menuItem03", "&Open...", "Action02_Click"),
            Item(form, "menuItem04", "&Save", "Action03_Click"),
            Item(form, "menuItem05", "Save &As...", "Action04_Click"),
            Set(form, "separator01", new ToolStripSeparator()),
            Item(form, "menuItem06", "&Import XML...", "Action05_Click"),
            Item(form, "menuItem07", "&Export XML...", "Action06_Click"),
            Set(form, "separator02", new ToolStripSeparator()),
            Item(form, "menuItem08", "E&xit", "Action07_Click"),
        });
        ToolStripMenuItem windowMenu = Item(form, "menuItem09", "&Window", null);
        windowMenu.Visible = false;
        menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, windowMenu });
        menuStrip.MdiWindowListItem = windowMenu;
        string[] buttons = { "New", "Open", "Save" };
        for (int i = 0; i < buttons.Length; i++)
        {
            ToolStripButton button = Set(form, "toolButton0" + (i + 1), new ToolStripButton(buttons[i]));
            button.Click += Handler(form, "Action0" + (i + 1) + "_Click");
            toolStrip.Items.Add(button);
        }
        statusStrip.Items.Add(Set(form, "statusLabel01", new ToolStripStatusLabel("Ready")));
        form.SuspendLayout();
        form.Text = "Radio Project Tool";
        form.ClientSize = new System.Drawing.Size(1000, 700);
        form.IsMdiContainer = true;
        form.Controls.Add(statusStrip);
        form.Controls.Add(toolStrip);
        form.Controls.Add(menuStrip);
        form.MainMenuStrip = menuStrip;
        form.ResumeLayout(false);
        form.PerformLayout();
    }

    private static void Dispose(Form form, bool disposing)
    {
        IContainer components = (IContainer)form.GetType().GetField("components", Private).GetValue(form);
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // The base Dispose(bool) is called without virtual dispatch, as base.Dispose(disposing) is.
        MethodInfo baseDispose = typeof(Form).GetMethod("Dispose", Private, null, new[] { typeof(bool) }, null);
        DynamicMethod call = new DynamicMethod("BaseDispose", null, new[] { typeof(Form), typeof(bool) }, typeof(RuntimeDispatcher), true);
        ILGenerator il = call.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Call, baseDispose);
        il.Emit(OpCodes.Ret);
        ((Action<Form, bool>)call.CreateDelegate(typeof(Action<Form, bool>)))(form, disposing);
    }
}

/*
 * Two small modal forms share one layout helper. ProjectDialog lets the user pick a product from
 * ProductCatalog and shows its band, and PayloadBuilder asks for a project password. Layout sizes
 * the form for its controls and AddButtons then places OK and Cancel at the bottom, so Layout must
 * run first.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>Picks the product of a project, showing the band it works in.</summary>
internal sealed class ProjectDialog : Form
{
    private readonly ComboBox productComboBox = new ComboBox();
    private readonly Label bandLabel = new Label();

    public ProjectDialog()
        : this(null, null)
    {
    }

    /// <summary>Opens with the product chosen; the band shown is the one that product offers.</summary>
    public ProjectDialog(ProductNode product, InstallContext context)
    {
        Text = "New project";
        productComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        productComboBox.Items.AddRange(ProductCatalog.All().ToArray());
        // The handler is hooked up before SelectedItem is set, so the band label is filled for the
        // initial product too.
        productComboBox.SelectedIndexChanged += (sender, e) => bandLabel.Text = "Band: " + Product().Band;
        productComboBox.SelectedItem = product ?? ProductCatalog.Root;
        Layout(this, new Label { Text = "Product:", AutoSize = true }, productComboBox, bandLabel);
        AddButtons(this);
    }

    public ProductNode Product()
    {
        return (ProductNode)productComboBox.SelectedItem;
    }

    public InstallContext Context()
    {
        return Product().Band;
    }

    /// <summary>Stacks the controls of a small dialog.</summary>
    internal static void Layout(Form form, params Control[] controls)
    {
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.StartPosition = FormStartPosition.CenterParent;
        form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
        // Each control gets a 30-pixel row, plus 40 pixels for the buttons. Three controls give a
        // 320 by 130 client area with rows at y 12, 42 and 72.
        form.ClientSize = new Size(320, 40 + 30 * controls.Length);
        for (int i = 0; i < controls.Length; i++)
        {
            controls[i].SetBounds(12, 12 + 30 * i, 296, 23);
            form.Controls.Add(controls[i]);
        }
    }

    internal static void AddButtons(Form form)
    {
        Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        // The buttons sit 32 pixels above the bottom of the client size that Layout has already
        // set.
        ok.SetBounds(152, form.ClientSize.Height - 32, 75, 25);
        cancel.SetBounds(233, form.ClientSize.Height - 32, 75, 25);
        form.Controls.AddRange(new Control[] { ok, cancel });
        form.AcceptButton = ok;
        form.CancelButton = cancel;
    }
}

/// <summary>The password prompt of a protected project file.</summary>
internal sealed class PayloadBuilder : Form
{
    private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true };

    public PayloadBuilder()
    {
        Text = "Password";
        ProjectDialog.Layout(this, new Label { Text = "This project is protected. Password:", AutoSize = true }, passwordTextBox);
        ProjectDialog.AddButtons(this);
        // Once the form is shown, any text is selected and the box is focused, so typing goes
        // straight into the password.
        Shown += (sender, e) => { passwordTextBox.SelectAll(); passwordTextBox.Focus(); };
    }

    public string Password()
    {
        return passwordTextBox.Text;
    }
}

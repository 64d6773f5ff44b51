/*
 * Checks that ItemKey equality depends only on the id, and that MainForm builds an MDI container
 * with a File menu and a window-list menu. The assembly attribute makes all test classes run one
 * after another, since they share static state such as PacketOptions.Batched and the key set
 * through Crypt.SetKey.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainWindowTests
{
    [Fact]
    public void ItemKeyEqualityIsByIdAlone()
    {
        var a = new ItemKey(7, new System.ComponentModel.Container());
        var b = new ItemKey(7, new System.ComponentModel.Container());
        // The two keys hold different containers yet compare equal and hash alike, so the second
        // argument plays no part in equality.
        Assert.True(a == b);
        Assert.True(a.Equals(b));
        Assert.Equal(a.GetHashCode(), b.GetHashCode());
        Assert.True(a != new ItemKey(8, null));
        Assert.False(a == null);
        Assert.True((ItemKey)null == null);
    }

    [Fact]
    public void MainFormHasFileMenuAndWindowListMenu()
    {
        using (var form = new MainForm())
        {
            Assert.True(form.IsMdiContainer);
            var items = form.MainMenuStrip.Items.Cast<ToolStripItem>().ToList();
            var file = (ToolStripMenuItem)items[0];
            // The File menu also holds two separators; OfType leaves them out, leaving seven
            // commands.
            Assert.Equal(7, file.DropDownItems.OfType<ToolStripMenuItem>().Count());
            Assert.Same(items[1], form.MainMenuStrip.MdiWindowListItem);
        }
    }
}

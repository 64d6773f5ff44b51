internal abstract partial class WizardPage
{
    public abstract void Apply(WizardHost host);

    /// <summary>
    /// Returns null when node or context is null, or when node is not one of the catalog entries
    /// tested below.
    /// </summary>
    internal static WizardPage CreatePage(ProductNode node, InstallContext context, bool newProject)
    {
        if (node == null || context == null)
        {
            return null;
        }

        WizardPage page;

        // Order matters: exact matches on Family and Series are tested before their children, so
        // Family itself gets a plain FeaturePage with no descriptor set up.
        if (node == ProductCatalog.Root)
        {
            page = new RootPage(context, newProject);
        }
        else if (node == ProductCatalog.Family)
        {
            page = new FeaturePage(context, newProject, null, null);
        }
        else if (node.Parent == ProductCatalog.Family)
        {
            // Series is itself a child of Family, so it lands here and gets FeatureOptions, while
            // its own children are handled by the next branch.
            if (node == ProductCatalog.Series)
            {
                page = new FeaturePage(context, newProject, new FeaturePage.FeatureOptions(), null);
            }
            else
            {
                page = new FeaturePage(context, newProject, null, null);
            }
            // Children of Family take the product name, a DeviceDescriptor built from the node, and
            // a check against the context.
            page.Data().Descriptor().SetProductName(node.ProductName);
            page.Data().SetDescriptor(new DeviceDescriptor(node));
            page.Data().Descriptor().CheckContext(context);
        }
        else if (node.Parent == ProductCatalog.Series)
        {
            // Every child of Series gets FeatureOptions; only Pro also gets FeatureExtras.
            if (node == ProductCatalog.Pro)
            {
                page = new FeaturePage(context, newProject, new FeaturePage.FeatureOptions(), new FeaturePage.FeatureExtras());
            }
            else
            {
                page = new FeaturePage(context, newProject, new FeaturePage.FeatureOptions(), null);
            }

            // Same setup steps as for children of Family.
            page.Data().Descriptor().SetProductName(node.ProductName);
            page.Data().SetDescriptor(new DeviceDescriptor(node));
            page.Data().Descriptor().CheckContext(context);
        }
        else if (node == ProductCatalog.Mobile)
        {
            page = new ComponentsPage(context, newProject);
        }
        else if (node == ProductCatalog.Base)
        {
            page = new LicensePage(context, newProject);
        }
        else if (node == ProductCatalog.Repeater)
        {
            page = new FinishPage(context, newProject);
        }
        else
        {
            page = null;
        }

        return page;
    }

    public virtual bool RequiresRestart()
    {
        return false;
    }

    public virtual System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
    {
        return System.Windows.Forms.DialogResult.Cancel;
    }
}

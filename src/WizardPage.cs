internal abstract partial class WizardPage
{
    public abstract void Apply(WizardHost host);

    /// <summary>
    /// Returns null when node or context is null, or when node is not one of the catalog entries
    /// tested below.
    /// </summary>
    internal static WizardPage CreatePage(ProductNode node, InstallContext context, bool flag)
    {
        if (node == null || context == null)
        {
            return null;
        }

        WizardPage page;

        // Order matters: exact matches on adk and adr are tested before their children, so adk
        // itself gets a plain FeaturePage with no descriptor set up.
        if (node == ProductCatalog.dgx())
        {
            page = new RootPage(context, flag);
        }
        else if (node == ProductCatalog.adk())
        {
            page = new FeaturePage(context, flag, null, null);
        }
        else if (node.Parent == ProductCatalog.adk())
        {
            // adr is itself a child of adk, so it lands here and gets FeatureOptions, while its
            // own children are handled by the next branch.
            if (node == ProductCatalog.adr())
            {
                page = new FeaturePage(context, flag, new FeaturePage.FeatureOptions(), null);
            }
            else
            {
                page = new FeaturePage(context, flag, null, null);
            }
            // Children of adk take the product name, a DeviceDescriptor built from the node, and a
            // check against the context.
            page.Data().Descriptor().__nb60eb35e6048b1f87b8981f9(node.ProductName);
            page.Data().SetDescriptor(new DeviceDescriptor(node));
            page.Data().Descriptor().chk(context);
        }
        else if (node.Parent == ProductCatalog.adr())
        {
            // Every child of adr gets FeatureOptions; only adt also gets FeatureExtras.
            if (node == ProductCatalog.adt())
            {
                page = new FeaturePage(context, flag, new FeaturePage.FeatureOptions(), new FeaturePage.FeatureExtras());
            }
            else
            {
                page = new FeaturePage(context, flag, new FeaturePage.FeatureOptions(), null);
            }

            // Same setup steps as for children of adk.
            page.Data().Descriptor().__nb60eb35e6048b1f87b8981f9(node.ProductName);
            page.Data().SetDescriptor(new DeviceDescriptor(node));
            page.Data().Descriptor().chk(context);
        }
        else if (node == ProductCatalog.adm())
        {
            page = new ComponentsPage(context, flag);
        }
        else if (node == ProductCatalog.adp())
        {
            page = new LicensePage(context, flag);
        }
        else if (node == ProductCatalog.adq())
        {
            page = new FinishPage(context, flag);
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

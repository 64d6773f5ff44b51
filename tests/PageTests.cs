using System.Linq;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

public class PageTests
{
    private static WizardPage New(ProductNode node) => WizardPage.CreatePage(node, node.Band, true);

    [Fact]
    public void CreatePageGivesEachBranchItsPageClassAndDescriptor()
    {
        var adkChild = ProductCatalog.All().Single(n => n.Parent == ProductCatalog.adk() && n != ProductCatalog.adr());
        var adrChild = ProductCatalog.All().Single(n => n.Parent == ProductCatalog.adr() && n != ProductCatalog.adt());
        Assert.IsType<RootPage>(New(ProductCatalog.dgx()));
        Assert.IsType<ComponentsPage>(New(ProductCatalog.adm()));
        Assert.IsType<LicensePage>(New(ProductCatalog.adp()));
        Assert.IsType<FinishPage>(New(ProductCatalog.adq()));
        foreach (var node in new[] { ProductCatalog.adk(), adkChild, ProductCatalog.adr(), ProductCatalog.adt(), adrChild })
        {
            var page = Assert.IsType<FeaturePage>(New(node));
            Assert.Same(node, page.Data().Descriptor().Product());
            Assert.Equal(node.Band, page.Data().Descriptor().Context());
        }
        // FeatureOptions (composite channels) for adr and its children, FeatureExtras (red alert) for adt alone.
        Assert.False(New(adkChild).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.True(New(ProductCatalog.adr()).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.True(New(adrChild).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.False(New(adrChild).Data().Features().HasRedAlert());
        Assert.True(New(ProductCatalog.adt()).Data().Features().HasRedAlert());
        Assert.Null(New(new ProductNode("X", "X", 1, 2, null)));
        Assert.Null(WizardPage.CreatePage(null, ProductCatalog.adq().Band, true));
    }

    [Fact]
    public void NewPageHoldsOneChannelPerOfferedTypeInsideItsBand()
    {
        foreach (var node in ProductCatalog.All())
        {
            var data = New(node).Data();
            var channels = data.Zones().Single().Channels();
            Assert.NotEmpty(channels);
            Assert.Equal(channels.Count, channels.Select(c => c.SignalType).Distinct().Count());
            Assert.All(channels, c => Assert.InRange(c.RxFrequency, node.Band.Major(), node.Band.Minor()));
            Assert.True(data.Validate(null));
            Assert.Empty(WizardPage.CreatePage(node, node.Band, false).Data().Zones());
        }
    }

    [Fact]
    public void ValidateRefusesAChannelOutsideTheBand()
    {
        var data = New(ProductCatalog.adq()).Data();
        var channel = data.Zones().Single().Channels()[0];
        channel.TxFrequency = (decimal)data.Descriptor().Context().GetMaxFrequency() + 0.5m;
        Assert.False(data.Validate(null));
        channel.TxFrequency = channel.RxFrequency;
        channel.RxFrequency = 1m;
        Assert.False(data.Validate(null));
    }
}

/*
 * Checks WizardPage.CreatePage across the product catalog: which page class each node gets, the
 * product and band its descriptor records, which optional rules are switched on, and what a new
 * project contains. The New helper always asks for a new project in the node's own band. A last
 * test shows that Validate refuses a channel whose transmit or receive frequency lies outside the
 * band.
 */
using System.Linq;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

public class PageTests
{
    private static WizardPage New(ProductNode node) => WizardPage.CreatePage(node, node.Band, true);

    [Fact]
    public void CreatePageGivesEachBranchItsPageClassAndDescriptor()
    {
        // Single throws unless exactly one node under Family is not Series, so the test also pins
        // the catalog's shape.
        var familyChild = ProductCatalog.All().Single(n => n.Parent == ProductCatalog.Family && n != ProductCatalog.Series);
        var seriesChild = ProductCatalog.All().Single(n => n.Parent == ProductCatalog.Series && n != ProductCatalog.Pro);
        Assert.IsType<RootPage>(New(ProductCatalog.Root));
        Assert.IsType<ComponentsPage>(New(ProductCatalog.Mobile));
        Assert.IsType<LicensePage>(New(ProductCatalog.Base));
        Assert.IsType<FinishPage>(New(ProductCatalog.Repeater));
        foreach (var node in new[] { ProductCatalog.Family, familyChild, ProductCatalog.Series, ProductCatalog.Pro, seriesChild })
        {
            var page = Assert.IsType<FeaturePage>(New(node));
            // The descriptor holds the very node passed in, not a copy, along with the band given
            // to CreatePage.
            Assert.Same(node, page.Data().Descriptor().Product());
            Assert.Equal(node.Band, page.Data().Descriptor().Context());
        }
        // FeatureOptions (composite channels) for Series and its children, FeatureExtras (red alert) for Pro alone.
        Assert.False(New(familyChild).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.True(New(ProductCatalog.Series).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.True(New(seriesChild).Data().CompositeChannelRules().SupportsRxFrequency);
        Assert.False(New(seriesChild).Data().Features().HasRedAlert());
        Assert.True(New(ProductCatalog.Pro).Data().Features().HasRedAlert());
        // A node that is not in the catalog, and a null node, both give null rather than a page.
        Assert.Null(New(new ProductNode("X", "X", 1, 2, null)));
        Assert.Null(WizardPage.CreatePage(null, ProductCatalog.Repeater.Band, true));
    }

    [Fact]
    public void NewPageHoldsOneChannelPerOfferedTypeInsideItsBand()
    {
        foreach (var node in ProductCatalog.All())
        {
            var data = New(node).Data();
            var channels = data.Zones().Single().Channels();
            Assert.NotEmpty(channels);
            // The WizardPage constructor adds each signal type at most once, so the count of
            // distinct types equals the number of channels.
            Assert.Equal(channels.Count, channels.Select(c => c.SignalType).Distinct().Count());
            // A new channel starts at GetMinFrequency, so it must lie between the band's Major()
            // and Minor() values.
            Assert.All(channels, c => Assert.InRange(c.RxFrequency, node.Band.Major(), node.Band.Minor()));
            Assert.True(data.Validate(null));
            // Opening a file starts with newProject false, which leaves the project without zones.
            Assert.Empty(WizardPage.CreatePage(node, node.Band, false).Data().Zones());
        }
    }

    [Fact]
    public void ValidateRefusesAChannelOutsideTheBand()
    {
        var data = New(ProductCatalog.Repeater).Data();
        var channel = data.Zones().Single().Channels()[0];
        // A transmit frequency 0.5 MHz above the band maximum is enough for Validate to refuse the
        // project.
        channel.TxFrequency = (decimal)data.Descriptor().Context().GetMaxFrequency() + 0.5m;
        Assert.False(data.Validate(null));
        channel.TxFrequency = channel.RxFrequency;
        // With transmit back in the band, a receive frequency of 1 MHz alone makes Validate refuse
        // it, so both frequencies are checked.
        channel.RxFrequency = 1m;
        Assert.False(data.Validate(null));
    }
}

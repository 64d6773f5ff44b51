using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>A frequency band: its lowest (major) and highest (minor) frequency in MHz.</summary>
internal sealed class InstallContext
{
    private readonly int major;
    private readonly int minor;

    public InstallContext(int major, int minor)
    {
        this.major = major;
        this.minor = minor;
    }

    public int Major() => major;
    public int Minor() => minor;
    public double GetMinFrequency() => major;
    public double GetMaxFrequency() => minor;

    /// <summary>The band used when no device is known.</summary>
    public static InstallContext CreateDefault()
    {
        return new InstallContext(100, 600);
    }

    public override bool Equals(object obj)
    {
        InstallContext other = obj as InstallContext;
        return other != null && other.major == major && other.minor == minor;
    }

    public override int GetHashCode()
    {
        return major * 31 + minor;
    }

    public override string ToString()
    {
        return major + " - " + minor + " MHz";
    }
}

/// <summary>One product of the catalog tree, with the band it works in.</summary>
internal sealed class ProductNode
{
    private readonly List<ProductNode> children = new List<ProductNode>();

    public ProductNode(string productName, string modelCode, int low, int high, ProductNode parent)
    {
        ProductName = productName;
        ModelCode = modelCode;
        Band = new InstallContext(low, high);
        Parent = parent;
        if (parent != null)
        {
            parent.children.Add(this);
        }
    }

    public string ProductName { get; }

    public string ModelCode { get; }

    public ProductNode Parent { get; }

    public InstallContext Band { get; }

    internal IEnumerable<ProductNode> Children() => children;

    public override string ToString()
    {
        return ProductName + " (" + ModelCode + ")";
    }
}

/// <summary>The product tree. Names and model codes are made up.</summary>
internal static class ProductCatalog
{
    public static ProductNode Root { get; } = new ProductNode("RX-100", "R100", 136, 174, null);
    public static ProductNode Family { get; } = new ProductNode("RX-200", "R200", 400, 480, Root);
    public static ProductNode Series { get; } = new ProductNode("RX-210", "R210", 400, 470, Family);
    private static readonly ProductNode Compact = new ProductNode("RX-220", "R220", 350, 400, Family);
    public static ProductNode Pro { get; } = new ProductNode("RX-211", "R211", 430, 440, Series);
    private static readonly ProductNode Lite = new ProductNode("RX-212", "R212", 450, 470, Series);
    public static ProductNode Mobile { get; } = new ProductNode("RX-300", "R300", 136, 174, Root);
    public static ProductNode Base { get; } = new ProductNode("RX-400", "R400", 400, 470, Root);
    public static ProductNode Repeater { get; } = new ProductNode("RX-500", "R500", 800, 870, Root);

    /// <summary>Every product, parents before their children.</summary>
    internal static IEnumerable<ProductNode> All()
    {
        return Walk(Root);
    }

    /// <summary>Finds a product by model code, in the whole tree when deep is set, else among the
    /// root and its direct children.</summary>
    public static ProductNode Find(string modelCode, bool deep)
    {
        IEnumerable<ProductNode> nodes = deep ? All() : new[] { Root }.Concat(Root.Children());
        return nodes.FirstOrDefault(n => n.ModelCode == modelCode);
    }

    private static IEnumerable<ProductNode> Walk(ProductNode node)
    {
        yield return node;
        foreach (ProductNode child in node.Children())
        {
            foreach (ProductNode descendant in Walk(child))
            {
                yield return descendant;
            }
        }
    }
}

/// <summary>
/// The device a project is for: its product, the band it was made for, and the 16-byte identity
/// that a project file carries.
/// </summary>
internal sealed class DeviceDescriptor
{
    private readonly ProductNode product;
    private InstallContext context;
    private string productName;

    public DeviceDescriptor(ProductNode node)
    {
        product = node;
        context = node.Band;
        productName = node.ProductName;
    }

    public ProductNode Product() => product;
    public InstallContext Context() => context;

    public byte[] Identity()
    {
        byte[] identity = new byte[16];
        Encoding.ASCII.GetBytes(product.ModelCode).CopyTo(identity, 0);
        return identity;
    }

    public void SetProductName(string name)
    {
        productName = name;
    }

    /// <summary>Checks that the product offers the band and binds it to this device.</summary>
    public void CheckContext(InstallContext value)
    {
        if (!product.Band.Equals(value))
        {
            throw new ArgumentException(product.ProductName + " does not offer the band " + value);
        }
        context = value;
    }
}

internal static class DeviceCatalog
{
    public static bool TryFind(byte[] identity, out DeviceDescriptor descriptor)
    {
        foreach (ProductNode node in ProductCatalog.All())
        {
            DeviceDescriptor candidate = new DeviceDescriptor(node);
            if (identity != null && candidate.Identity().SequenceEqual(identity))
            {
                descriptor = candidate;
                return true;
            }
        }
        descriptor = null;
        return false;
    }
}

// Stand-in for Lassalle's AddFlow diagram control and its four layout libraries (commercial, not served):
// only the static LicenseKey that SmartClient's Program sets at start. No key is made or checked here.
namespace Lassalle.Flow
{
    public class AddFlow
    {
        public static string LicenseKey { private get; set; }
    }
}

namespace Lassalle.Flow.Layout.Hierarchic
{
    public class HFlow
    {
        public static string LicenseKey { private get; set; }
    }
}

namespace Lassalle.Flow.Layout.Orthogonal
{
    public class OFlow
    {
        public static string LicenseKey { private get; set; }
    }
}

namespace Lassalle.Flow.Layout.Symmetric
{
    public class SFlow
    {
        public static string LicenseKey { private get; set; }
    }
}

namespace Lassalle.Flow.Layout.Tree
{
    public class TFlow
    {
        public static string LicenseKey { private get; set; }
    }
}

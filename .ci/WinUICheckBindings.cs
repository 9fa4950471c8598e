// CI only (see winui-check.targets): stands in for the Bindings member that the XAML compiler
// writes for each page using x:Bind, for the pages whose code calls it.
namespace DormeNex.Views.Statistics
{
    partial class CervicalSessionDetailPage
    {
        private interface ICervicalSessionDetailPage_Bindings { void Initialize(); void Update(); void StopTracking(); }
        private ICervicalSessionDetailPage_Bindings Bindings = null!;
    }
}

using Microsoft.AspNetCore.Components;

namespace NoTrackedObject_Test.Shared
{
    /// <summary>
    /// Declares no members; the Body parameter comes from LayoutComponentBase.
    /// </summary>
    public partial class MainLayout : LayoutComponentBase
    {
    }
}

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace NoTrackedObject_Test
{
    /// <summary>
    /// Declares no members; everything it has comes from ComponentBase.
    /// </summary>
    public partial class App : ComponentBase
    {
    }
}

// Stand-in for the UI component library (Syncfusion.Blazor.*), which no registry here serves:
// the namespaces that the apps import without calling any of their members.
namespace Syncfusion.Blazor.DropDowns { }
namespace Syncfusion.Blazor.HeatMap { }
namespace Syncfusion.Blazor.Inputs { }
namespace Syncfusion.Blazor.Kanban { }
namespace Syncfusion.Blazor.Navigations { }
namespace Syncfusion.Blazor.Popups { }
namespace Syncfusion.Blazor.Splitter { }
namespace Syncfusion.Blazor.TreeGrid { }

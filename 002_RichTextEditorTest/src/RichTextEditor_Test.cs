using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
namespace RichTextEditor_Test
{
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
    }
}
namespace RichTextEditor_Test.Shared
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;
    using Syncfusion.Blazor;
    public class MainLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
    }
}
namespace RichTextEditor_Test.Shared
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    public class NavMenu : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        [Inject]
        public NavigationManager Navigation { get; set; }
        /// <summary>
        /// Starts collapsed because collapseNavMenu is true. When expanded, the null value leaves
        /// the class attribute out of the markup.
        /// </summary>
        private string NavMenuCssClass => collapseNavMenu ? "collapse" : null;
        private void Open(string url)
        {
            // Passing true makes the browser load the page in full instead of routing within the
            // app.
            Navigation.NavigateTo(url, true);
        }
        private void ToggleNavMenu()
        {
            collapseNavMenu = !collapseNavMenu;
        }
        private bool collapseNavMenu = true;
    }
}
namespace RichTextEditor_Test.Shared
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    public class SurveyPrompt : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        [Parameter]
        public string Title { get; set; }
    }
}
namespace RichTextEditor_Test.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.SplitButtons;
    using System.Linq;
    using Newtonsoft.Json;
    public class ButtonContextMenu : ComponentBase, IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        [Parameter]
        public EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs> OnClick { get; set; }
        [Parameter]
        public bool Primary { get; set; }
        [Parameter]
        public IEnumerable<Data.MenuItem> Items
        {
            get => items;
            // Every parameter set runs the comparison in ReloadItems, which serializes the whole
            // list each time.
            set
            {
                items = value;
                ReloadItems();
            }
        }
        [Parameter]
        public RenderFragment ChildContent { get; set; }
        [Parameter]
        public string DataUpId { get; set; } = "EmptyDataUp";
        [Parameter]
        public string CustomContent { get; set; } = "...";
        [Parameter]
        public EventCallback<bool> OnOpenContextMenu { get; set; }
        [Parameter]
        public object Context { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private NavigationManager Navigation { get; set; }
        protected override void OnInitialized()
        {
            ReloadItems();
        }
        private IEnumerable<Data.MenuItem> items;
        private SfDropDownButton dropDownButton;
        private string itemsSerialized = "";
        private List<DropDownMenuItem> DropDownMenuItems;
        /// <summary>
        /// Rebuilds the drop-down list only when the JSON form of Items differs from the last one
        /// built, so repeated parameter sets with equal content keep the same list instance.
        /// </summary>
        private void ReloadItems()
        {
            if (Items != null)
            {
                string itemsString = JsonConvert.SerializeObject(Items);
                if (itemsSerialized == itemsString)
                {
                    return;
                }
                itemsSerialized = itemsString;
                // Disabled and hidden entries are dropped here, so every Disabled value copied
                // below is always false.
                DropDownMenuItems = Items.Where(x => !x.Disabled && !x.Hidden).Select(x => new DropDownMenuItem()
                {
                    Disabled = x.Disabled,
                    Text = x.Text,
                    Separator = x.Separator,
                    Id = x.Id
                }).ToList();
                return;
            }
            else
            {
                // Clearing the cached JSON when Items is null means the next non-null list is
                // always rebuilt, even if it equals the one shown before. DropDownMenuItems keeps
                // its previous value meanwhile.
                if (itemsSerialized != null)
                {
                    itemsSerialized = null;
                }
            }
        }
        private async Task OnMenuOpen()
        {
            if (OnOpenContextMenu.HasDelegate)
            {
                await OnOpenContextMenu.InvokeAsync(true);
            }
            // Reload runs after the callback so the list is compared again once the parent has
            // reacted to the opening.
            ReloadItems();
        }
        private async Task DropSelect(Syncfusion.Blazor.SplitButtons.MenuEventArgs args)
        {
            // Matching is by Id, ignoring case with invariant rules. Entries with a null or empty
            // Id, such as separators, never match.
            var seltabexMenuItem = Items.FirstOrDefault(x => x != null && !string.IsNullOrEmpty(x.Id) && x.Id.Equals(args.Item.Id, StringComparison.InvariantCultureIgnoreCase));
            if (seltabexMenuItem != null)
            {
                // An entry without a Url is selected without any navigation.
                if (seltabexMenuItem != null && !string.IsNullOrEmpty(seltabexMenuItem.Url))
                {
                    // No forced load here, so the router handles the change inside the app, unlike
                    // NavMenu.Open which reloads the whole page.
                    Navigation.NavigateTo(seltabexMenuItem.Url);
                }
            }
        }
        public void Dispose()
        {
            try
            {
                // dropDownButton stays null until the component has rendered with its reference
                // captured.
                if (dropDownButton != null)
                {
                    dropDownButton.Dispose();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
namespace RichTextEditor_Test.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using RichTextEditor_Test.Data;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.DropDowns;
    using Syncfusion.Blazor.Grids;
    using Syncfusion.Blazor.Inputs;
    using Syncfusion.Blazor.Navigations;
    using Syncfusion.Blazor.Splitter;
    using Syncfusion.Blazor.TreeGrid;
    using Syncfusion.Blazor.Kanban;
    [Route("/counter")]
    public class Counter : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        public List<Order> Orders { get; set; }
        protected override void OnInitialized()
        {
            // 75 orders with IDs 1001 to 1075. Freight grows by 2.1 per order, from 2.1 for the
            // first to about 157.5 for the last.
            Orders = Enumerable.Range(1, 75).Select(x => new Order
            {
                OrderID = 1000 + x,
                CustomerID = new[] { "ALFKI", "ANANTR", "ANTON", "BLONP", "BOLID" }[new Random().Next(5)],
                Freight = 2.1 * x,
                OrderDate = new[] { new DateTime(2010, 5, 1), new DateTime(2010, 5, 2), new DateTime(2010, 5, 3) }[new Random().Next(3)]
            }).ToList();
        }
        public class Order
        {
            public int? OrderID { get; set; }
            public string CustomerID { get; set; }
            public DateTime? OrderDate { get; set; }
            public double? Freight { get; set; }
        }
    }
}
namespace RichTextEditor_Test.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using RichTextEditor_Test.Data;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.DropDowns;
    using Syncfusion.Blazor.Grids;
    using Syncfusion.Blazor.Navigations;
    using Syncfusion.Blazor.Popups;
    using Syncfusion.Blazor.Splitter;
    using Syncfusion.Blazor.TreeGrid;
    using Syncfusion.Blazor.Charts;
    using Syncfusion.Blazor.Kanban;
    public class CustomSparkline : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        public List<WeatherReport> ClimateData;
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            ClimateData = new List<WeatherReport>();
            // 1000 points at 500 ms each take about 500 seconds, and initialization does not
            // complete until the last point is added.
            for (int i = 0; i < 1000; i++)
            {
                // Month is the index as text and Celsius the same index, e.g. i = 3 gives "3" and
                // 3.
                this.ClimateData.Add(new WeatherReport { Month = $"{i.ToString()}", Celsius = i });
                await Task.Delay(500);
            }
        }
        public class WeatherReport
        {
            public string Month { get; set; }
            public double Celsius { get; set; }
        }
    }
}
namespace RichTextEditor_Test.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.JSInterop;
    using RichTextEditor_Test.Data;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.DropDowns;
    using Syncfusion.Blazor.Navigations;
    using Syncfusion.Blazor.Splitter;
    using Syncfusion.Blazor.TreeGrid;
    public class DateFormatterComponent : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        [Parameter]
        public bool ShowOnlyDate { get; set; } = false;
        [Parameter]
        public Nullable<DateTime> Date { get; set; }
        [Parameter]
        public string DateNumberFormat { get; set; }
        protected override async Task OnParametersSetAsync()
        {
            await UpdateUI();
        }
        public async Task UpdateUI()
        {
            // Every parameter set waits one second before formatting, so the old text stays on
            // screen for that long.
            await Task.Delay(1000);
            // A null Date leaves actualDate as it was, either empty or the last formatted value.
            if (Date.HasValue)
            {
                // E.g. "2010-05-01 14:30:00", or "2010-05-01" with ShowOnlyDate. HH is the 24-hour
                // clock and ':' is the current culture's time separator.
                var format = "yyyy-MM-dd";
                if (!ShowOnlyDate)
                {
                    format += " HH:mm:ss";
                }
                this.actualDate = this.Date.Value.ToString(format);
            }
        }
        public bool IsDefaultDate(DateTime date)
        {
            return false;
        }
        string dateDifferenceFromNow = "";
        string actualDate = "";
        /// <summary>
        /// A new Guid per instance keeps this component's element id distinct from the other
        /// instances on a page.
        /// </summary>
        string id = Guid.NewGuid().ToString();
    }
}
namespace RichTextEditor_Test.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using RichTextEditor_Test.Data;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.DropDowns;
    using Syncfusion.Blazor.Grids;
    using Syncfusion.Blazor.Inputs;
    using Syncfusion.Blazor.Navigations;
    using Syncfusion.Blazor.Splitter;
    using Syncfusion.Blazor.TreeGrid;
    using Syncfusion.Blazor.Kanban;
    [Route("/fetchdata")]
    public class FetchData : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        private WeatherForecast[] forecasts;
        protected override async Task OnInitializedAsync()
        {
            // forecasts stays null until the service returns, and the current local time is passed
            // as the starting date.
            forecasts = await ForecastService.GetForecastAsync(DateTime.Now);
        }
        [Inject]
        private WeatherForecastService ForecastService { get; set; }
    }
}
namespace RichTextEditor_Test.Pages
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using RichTextEditor_Test.Data;
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using System.Threading.Tasks;
    using Syncfusion.Blazor.HeatMap;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.Grids;
    using Syncfusion.Blazor.Navigations;
    using Syncfusion.Blazor.DropDowns;
    using Syncfusion.Blazor.TreeGrid;
    using Syncfusion.Blazor.Splitter;
    [Route("/")]
    public class Index : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }
        public List<SalesInfo> Sales = new List<SalesInfo>
    {
        new SalesInfo {Month = "Jan", SalesValue = 35 },
        new SalesInfo {Month = "Feb", SalesValue = 28 },
        new SalesInfo {Month = "Mar", SalesValue = 34 },
        new SalesInfo {Month = "Apr", SalesValue = 32 },
        new SalesInfo {Month = "May", SalesValue = 40 },
        new SalesInfo {Month = "Jun", SalesValue = 32 },
        new SalesInfo {Month = "Jul", SalesValue = 35 }
    };
        public List<TestObject> testObjects;

        private List<RichTextEditor_Test.Data.MenuItem> menuItems = new List<RichTextEditor_Test.Data.MenuItem>
    {
        new RichTextEditor_Test.Data.MenuItem { Id = "item1", Text = "Test item 1" },
        new RichTextEditor_Test.Data.MenuItem { Separator = true },
        new RichTextEditor_Test.Data.MenuItem { Id = "item2", Text = "Test item 2" },
    };
    [Inject]
    private IJSRuntime JsRuntime { get; set; }
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            // Builds into a local list and assigns the field once at the end, so a render never
            // sees a half-filled list.
            var testObjects = new List<TestObject>();
            // 30 objects with Num 0 to 29, all pointing at the same image. Each takes its own
            // UtcNow reading.
            for (int i = 0; i < 30; i++)
            {
                testObjects.Add(new TestObject
                {
                    Num = i,
                    ImgSrc = "test.jpg",
                    Date = DateTime.UtcNow
                });
            }
            this.testObjects = testObjects;
        }
        public class TestObject
        {
            public int Num { get; set; }
            public string ImgSrc { get; set; }
            public DateTime? Date { get; set; }
        }
        private SfGrid<TestObject> grid;
        private int? totalItemsCount;
        public class SalesInfo
        {
            public string Month { get; set; }
            public double SalesValue { get; set; }
        }
        private async Task DataBound(object data)
        {
            // The grid reference is null until the first render has captured it, and
            // totalItemsCount stays null until then.
            if (grid != null)
            {
                totalItemsCount = this.grid.TotalItemCount;
            }
        }
    }
}

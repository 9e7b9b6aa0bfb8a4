/*
 * Sets up a small Blazor app of test pages built on Syncfusion components, each component writing
 * its markup through RenderTreeBuilder calls. App hands routing to the Router, which places each
 * routed page (Index at the root, Counter and FetchData) inside MainLayout. MainLayout's NavMenu
 * moves between those pages with full page loads. Index is the hub: it shows a static sparkline, a
 * live CustomSparkline, and a grid whose rows each embed a DateFormatterComponent and a
 * ButtonContextMenu. Data moves between components only through parameters that parents pass down
 * and callbacks that children or the grid invoke back.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
namespace RichTextEditor_Test
{
    /// <summary>
    /// Root component: the Router looks in App's assembly for a component whose [Route] template
    /// matches the current address.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Each sequence number stands for one fixed position in this code, so the renderer's
            // diff can line up frames across renders; keep numbers stable for positions that do
            // not change.
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Routing.Router>(0);
            __builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
            // Found receives the matched RouteData and renders that page through RouteView,
            // wrapped in MainLayout unless the page names a layout of its own.
            __builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => __builder2 =>
            {
                __builder2.OpenComponent<RouteView>(3);
                __builder2.AddAttribute(4, "RouteData", routeData);
                __builder2.AddAttribute(5, "DefaultLayout", typeof(Shared.MainLayout));
                __builder2.CloseComponent();
            }));
            // NotFound renders when no [Route] template matches; it still uses MainLayout, so the
            // navigation menu stays available on the message page.
            __builder.AddAttribute(6, "NotFound", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<LayoutView>(7);
                __builder2.AddAttribute(8, "Layout", typeof(Shared.MainLayout));
                __builder2.AddAttribute(9, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.OpenElement(10, "p");
                    __builder3.AddContent(11, "Sorry, there's nothing at this address.");
                    __builder3.CloseElement();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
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
    /// <summary>
    /// Every routed page is rendered into Body, which sits in the main element after the menu.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "page");
            __builder.OpenComponent<NavMenu>(2);
            __builder.CloseComponent();
            __builder.OpenElement(3, "main");
            __builder.AddContent(4, Body);
            __builder.CloseElement();
            __builder.CloseElement();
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
            __builder.OpenElement(0, "nav");
            __builder.OpenElement(1, "button");
            __builder.AddAttribute(2, "class", "navbar-toggler");
            // The toggle only flips collapseNavMenu; the re-render that follows the event handler
            // reapplies NavMenuCssClass to the list.
            __builder.AddAttribute(3, "onclick", EventCallback.Factory.Create(this, ToggleNavMenu));
            __builder.AddContent(4, "Menu");
            __builder.CloseElement();
            __builder.OpenElement(5, "ul");
            __builder.AddAttribute(6, "class", NavMenuCssClass);
            // Each tuple holds a relative href and its label; the empty href resolves to the app's
            // base address, which matches Index's route.
            foreach (var (url, text) in new[] { ("", "Home"), ("counter", "Counter"), ("fetchdata", "Fetch data") })
            {
                __builder.OpenElement(7, "li");
                __builder.OpenElement(8, "a");
                // Sequence numbers 7 to 12 repeat on every pass of the loop, which the diff
                // accepts; the rows carry no key, so they are matched by position.
                __builder.AddAttribute(9, "href", url);
                // The lambda captures url; a foreach gives each pass its own variable, so each
                // link opens its own address rather than the last one.
                __builder.AddAttribute(10, "onclick", EventCallback.Factory.Create(this, () => Open(url)));
                // Preventing the browser's default click keeps the anchor from navigating on its
                // own, so Open is the only thing that changes the page.
                __builder.AddEventPreventDefaultAttribute(11, "onclick", true);
                __builder.AddContent(12, text);
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
        }
        [Inject]
        public NavigationManager Navigation { get; set; }
        /// <summary>
        /// A null value removes the class attribute, so the list has no class when expanded and
        /// carries collapse otherwise; it starts collapsed because the field starts true.
        /// </summary>
        private string NavMenuCssClass => collapseNavMenu ? "collapse" : null;
        private void Open(string url)
        {
            // forceLoad true makes the browser fully load the address instead of routing on the
            // client, so the target page and all its components start fresh.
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
    /// <summary>
    /// Shows the caller's Title in bold, followed by a fixed request for feedback; a null Title
    /// leaves the bold element empty.
    /// </summary>
    public class SurveyPrompt : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "alert");
            __builder.OpenElement(2, "strong");
            __builder.AddContent(3, Title);
            __builder.CloseElement();
            __builder.AddContent(4, " ");
            __builder.OpenElement(5, "span");
            __builder.AddContent(6, "Please tell us what you think of it.");
            __builder.CloseElement();
            __builder.CloseElement();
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
    using Newtonsoft.Json;
    /// <summary>
    /// Wraps a Syncfusion dropdown button in a div that also renders ChildContent after it. The
    /// menu entries are derived from the Items parameter, and picking an entry may lead to
    /// navigation. Dispose releases the captured dropdown instance.
    /// </summary>
    public class ButtonContextMenu : ComponentBase, IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "button-context-menu");
            __builder.AddAttribute(2, "data-up-id", DataUpId);
            // OnClick is attached to the wrapping div, so clicks on the button and clicks on
            // ChildContent both reach it.
            __builder.AddAttribute(3, "onclick", OnClick);
            __builder.OpenComponent<SfDropDownButton>(4);
            __builder.AddAttribute(5, "Content", CustomContent);
            __builder.AddAttribute(6, "IsPrimary", Primary);
            __builder.AddAttribute(7, "Items", DropDownMenuItems);
            __builder.AddAttribute(8, "OnOpen", EventCallback.Factory.Create(this, OnMenuOpen));
            __builder.AddAttribute(9, "ItemSelected", EventCallback.Factory.Create<Syncfusion.Blazor.SplitButtons.MenuEventArgs>(this, DropSelect));
            // The reference is filled in after the dropdown renders, so it is null before the
            // first render; only Dispose reads it.
            __builder.AddComponentReferenceCapture(10, component => dropDownButton = (SfDropDownButton)component);
            __builder.CloseComponent();
            __builder.AddContent(11, ChildContent);
            __builder.CloseElement();
        }
        [Parameter]
        public EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs> OnClick { get; set; }
        [Parameter]
        public bool Primary { get; set; }
        [Parameter]
        public IEnumerable<Data.MenuItem> Items
        {
            get => items;
            // Runs each time the parent passes Items while parameters are set, so the entries
            // follow the parent's list without waiting for a lifecycle method.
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
        /// <summary>
        /// Covers the case where Items was never set; when the setter has already run, the
        /// serialized text is unchanged and ReloadItems returns early.
        /// </summary>
        protected override void OnInitialized()
        {
            ReloadItems();
        }
        private IEnumerable<Data.MenuItem> items;
        private SfDropDownButton dropDownButton;
        /// <summary>
        /// Holds the JSON of the Items that were last turned into entries; comparing text rather
        /// than references also catches items edited in place inside the same list object.
        /// </summary>
        private string itemsSerialized = "";
        private List<DropDownMenuItem> DropDownMenuItems;
        private void ReloadItems()
        {
            if (Items != null)
            {
                // Serializing the whole list on every call costs time in proportion to its size,
                // in return for skipping the rebuild when nothing changed.
                string itemsString = JsonConvert.SerializeObject(Items);
                if (itemsSerialized == itemsString)
                {
                    return;
                }
                itemsSerialized = itemsString;
                // Disabled and hidden items are dropped here rather than greyed out, so they can
                // never be selected. Only Text, Separator and Id are copied; Url stays on the
                // original item and DropSelect looks it up again by Id.
                DropDownMenuItems = Items.Where(x => !x.Disabled && !x.Hidden).Select(x => new DropDownMenuItem()
                {
                    Disabled = x.Disabled,
                    Text = x.Text,
                    Separator = x.Separator,
                    Id = x.Id
                }).ToList();
            }
            else
            {
                // With no Items, the previous entries stay in DropDownMenuItems; clearing
                // itemsSerialized makes the next non-null list rebuild, because its JSON text
                // never equals null.
                if (itemsSerialized != null)
                {
                    itemsSerialized = null;
                }
            }
        }
        /// <summary>
        /// Tells the parent first and reloads afterwards, so a parent that edits Items in its
        /// OnOpenContextMenu handler has those edits picked up by the JSON comparison before the
        /// menu shows.
        /// </summary>
        private async Task OnMenuOpen()
        {
            if (OnOpenContextMenu.HasDelegate)
            {
                await OnOpenContextMenu.InvokeAsync(true);
            }
            ReloadItems();
        }
        private async Task DropSelect(Syncfusion.Blazor.SplitButtons.MenuEventArgs args)
        {
            // Searches the parent's Items rather than the dropdown entries, because only the
            // originals carry Url. Ids are compared without regard to case, items with a null or
            // empty Id never match, and the first match wins when Ids repeat.
            var selectedMenuItem = Items.FirstOrDefault(x => x != null && !string.IsNullOrEmpty(x.Id) && x.Id.Equals(args.Item.Id, StringComparison.InvariantCultureIgnoreCase));
            if (selectedMenuItem != null)
            {
                if (!string.IsNullOrEmpty(selectedMenuItem.Url))
                {
                    // Navigates on the client without forceLoad, unlike NavMenu; an item with no
                    // Url can still be selected but nothing happens.
                    Navigation.NavigateTo(selectedMenuItem.Url);
                }
            }
        }
        public void Dispose()
        {
            // ObjectDisposedException is swallowed, so a dropdown that has already been disposed
            // does not make this component's disposal fail.
            try
            {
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
    /// <summary>
    /// Despite its route name, shows a grid of 75 made-up orders, built once for each component
    /// instance.
    /// </summary>
    [Route("/counter")]
    public class Counter : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "h1");
            __builder.AddContent(1, "Orders");
            __builder.CloseElement();
            __builder.OpenComponent<SfGrid<Order>>(2);
            __builder.AddAttribute(3, "DataSource", Orders);
            // The row template writes the td cells itself, one for each Order property, in the
            // order OrderID, CustomerID, OrderDate, Freight.
            __builder.AddAttribute(4, "RowTemplate", (RenderFragment<Order>)(order => __builder2 =>
            {
                __builder2.OpenElement(5, "td");
                __builder2.AddContent(6, order.OrderID);
                __builder2.CloseElement();
                __builder2.OpenElement(7, "td");
                __builder2.AddContent(8, order.CustomerID);
                __builder2.CloseElement();
                __builder2.OpenElement(9, "td");
                // The null-conditional calls render a null date or a null freight as an empty cell
                // instead of throwing.
                __builder2.AddContent(10, order.OrderDate?.ToShortDateString());
                __builder2.CloseElement();
                __builder2.OpenElement(11, "td");
                // F2 gives two decimals in the current culture; for example, a Freight of 6.3
                // shows as 6.30.
                __builder2.AddContent(12, order.Freight?.ToString("F2"));
                __builder2.CloseElement();
            }));
            __builder.CloseComponent();
        }
        public List<Order> Orders { get; set; }
        protected override void OnInitialized()
        {
            // x runs from 1 to 75, so OrderID runs from 1001 to 1075 and Freight is 2.1 times x;
            // for x = 3 that is about 6.3. Customer and date are picked at random from the fixed
            // arrays for each order.
            Orders = Enumerable.Range(1, 75).Select(x => new Order
            {
                OrderID = 1000 + x,
                CustomerID = new[] { "ALFKI", "ANANTR", "ANTON", "BLONP", "BOLID" }[new Random().Next(5)],
                Freight = 2.1 * x,
                OrderDate = new[] { new DateTime(2010, 5, 1), new DateTime(2010, 5, 2), new DateTime(2010, 5, 3) }[new Random().Next(3)]
            }).ToList();
        }
        /// <summary>
        /// Every property is nullable, which is why the row template guards OrderDate and Freight.
        /// </summary>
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
    using System.Threading;
    /// <summary>
    /// Feeds a sparkline one point at a time, adding a point every half second until it reaches
    /// 1000 points or the component is disposed.
    /// </summary>
    public class CustomSparkline : ComponentBase, IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<SfSparkline<WeatherReport>>(0);
            __builder.AddAttribute(1, "DataSource", ClimateData);
            __builder.AddAttribute(2, "XName", nameof(WeatherReport.Month));
            __builder.AddAttribute(3, "YName", nameof(WeatherReport.Celsius));
            __builder.CloseComponent();
        }
        /// <summary>
        /// The list is handed to the sparkline by reference and grown in place; the StateHasChanged
        /// call after each Add is what makes the new point appear.
        /// </summary>
        public List<WeatherReport> ClimateData;
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            ClimateData = new List<WeatherReport>();
            // i from 0 to 999 gives the points (0, 0), (1, 1), (2, 2) and so on, with Month as the
            // text of i. The full run takes about 1000 × 0.5 s, a little over eight minutes.
            for (int i = 0; i < 1000; i++)
            {
                this.ClimateData.Add(new WeatherReport { Month = i.ToString(), Celsius = i });
                // The framework renders once when OnInitializedAsync first yields and once when it
                // completes, so points added between those two moments would not show without this
                // call.
                StateHasChanged();
                // The token lets Dispose end the wait early; the cancelled delay throws, which
                // leaves the loop, so no further StateHasChanged runs on a disposed component.
                await Task.Delay(500, cancellation.Token);
            }
        }
        public void Dispose() => cancellation.Cancel();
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
    /// <summary>
    /// Renders Date as text in a span whose id is unique to each instance, formatting the text one
    /// second after each parameter update.
    /// </summary>
    public class DateFormatterComponent : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "span");
            __builder.AddAttribute(1, "id", id);
            __builder.AddContent(2, actualDate);
            __builder.CloseElement();
        }
        [Parameter]
        public bool ShowOnlyDate { get; set; } = false;
        [Parameter]
        public DateTime? Date { get; set; }
        [Parameter]
        public string DateNumberFormat { get; set; }
        protected override async Task OnParametersSetAsync()
        {
            // Because this awaits, the framework renders once before UpdateUI finishes and again
            // afterwards, so the span shows its previous text for about a second.
            await UpdateUI();
        }
        /// <summary>
        /// When called from outside the lifecycle, the new text only appears at the next render,
        /// because this method does not request one.
        /// </summary>
        public async Task UpdateUI()
        {
            await Task.Delay(1000);
            if (Date.HasValue)
            {
                // With ShowOnlyDate false the pattern becomes yyyy-MM-dd HH:mm:ss, and HH shows
                // the hour in 24-hour form; when ShowOnlyDate is true only yyyy-MM-dd is kept. A
                // null Date leaves the previous text in place.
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
        /// Generated once for each instance, so the id stays the same across re-renders of that
        /// instance.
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
    /// <summary>
    /// Shows weather forecasts from the injected service as a table, with a loading message until
    /// they arrive.
    /// </summary>
    [Route("/fetchdata")]
    public class FetchData : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "h1");
            __builder.AddContent(1, "Weather forecast");
            __builder.CloseElement();
            // forecasts stays null until the await in OnInitializedAsync returns, and the
            // framework renders while it waits, so Loading shows during the fetch.
            if (forecasts == null)
            {
                __builder.OpenElement(2, "p");
                __builder.OpenElement(3, "em");
                __builder.AddContent(4, "Loading...");
                __builder.CloseElement();
                __builder.CloseElement();
            }
            else
            {
                __builder.OpenElement(5, "table");
                __builder.AddAttribute(6, "class", "table");
                __builder.OpenElement(7, "thead");
                __builder.OpenElement(8, "tr");
                foreach (var heading in new[] { "Date", "Temp. (C)", "Temp. (F)", "Summary" })
                {
                    __builder.OpenElement(9, "th");
                    __builder.AddContent(10, heading);
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.OpenElement(11, "tbody");
                foreach (var forecast in forecasts)
                {
                    __builder.OpenElement(12, "tr");
                    // Boxing each value into object lets one loop write all four cells; their
                    // order must match the headings above.
                    foreach (var cell in new object[] { forecast.Date.ToShortDateString(), forecast.TemperatureC, forecast.TemperatureF, forecast.Summary })
                    {
                        __builder.OpenElement(13, "td");
                        __builder.AddContent(14, cell);
                        __builder.CloseElement();
                    }
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }
        }
        private WeatherForecast[] forecasts;
        protected override async Task OnInitializedAsync()
        {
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
    /// <summary>
    /// Home page that combines two sparklines with a grid of 30 test rows, and shows the row count
    /// the grid reports.
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "h1");
            __builder.AddContent(1, "Test objects");
            __builder.CloseElement();
            __builder.OpenComponent<Shared.SurveyPrompt>(2);
            __builder.AddAttribute(3, "Title", "How is this page working for you?");
            __builder.CloseComponent();
            __builder.OpenComponent<Syncfusion.Blazor.Charts.SfSparkline<SalesInfo>>(4);
            __builder.AddAttribute(5, "DataSource", Sales);
            __builder.AddAttribute(6, "XName", nameof(SalesInfo.Month));
            __builder.AddAttribute(7, "YName", nameof(SalesInfo.SalesValue));
            __builder.CloseComponent();
            __builder.OpenComponent<CustomSparkline>(8);
            __builder.CloseComponent();
            __builder.OpenElement(9, "p");
            __builder.AddContent(10, "Total: ");
            // totalItemsCount stays null until DataBound fills it, and a null adds no text, so the
            // paragraph reads just Total: at first.
            __builder.AddContent(11, totalItemsCount);
            __builder.CloseElement();
            __builder.OpenComponent<SfGrid<TestObject>>(12);
            __builder.AddAttribute(13, "DataSource", testObjects);
            // An EventCallback created with this as its receiver re-renders Index after DataBound
            // completes, which is how the new total reaches the paragraph.
            __builder.AddAttribute(14, "DataBound", EventCallback.Factory.Create<object>(this, DataBound));
            __builder.AddAttribute(15, "RowTemplate", (RenderFragment<TestObject>)(row => __builder2 =>
            {
                __builder2.OpenElement(16, "td");
                __builder2.AddContent(17, row.Num);
                __builder2.CloseElement();
                __builder2.OpenElement(18, "td");
                __builder2.OpenElement(19, "img");
                __builder2.AddAttribute(20, "src", row.ImgSrc);
                __builder2.AddAttribute(21, "alt", "");
                __builder2.AddAttribute(22, "width", "24");
                __builder2.AddAttribute(23, "height", "24");
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.OpenElement(24, "td");
                // Each row gets its own DateFormatterComponent, so every row's date appears about
                // a second after the grid renders.
                __builder2.OpenComponent<DateFormatterComponent>(25);
                __builder2.AddAttribute(26, "Date", row.Date);
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.OpenElement(27, "td");
                __builder2.OpenComponent<ButtonContextMenu>(28);
                // All rows share the same menuItems list, and Context passes the row object to
                // ButtonContextMenu.
                __builder2.AddAttribute(29, "Items", menuItems);
                __builder2.AddAttribute(30, "Context", row);
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }));
            // grid stays null until this capture runs after the grid first renders, which is why
            // DataBound checks it.
            __builder.AddComponentReferenceCapture(31, component => grid = (SfGrid<TestObject>)component);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Seven fixed monthly values feed the static sparkline.
        /// </summary>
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

        /// <summary>
        /// The separator entry has no Id, so DropSelect can never match it; none of these
        /// initializers sets a Url.
        /// </summary>
        private List<RichTextEditor_Test.Data.MenuItem> menuItems = new List<RichTextEditor_Test.Data.MenuItem>
    {
        new RichTextEditor_Test.Data.MenuItem { Id = "item1", Text = "Test item 1" },
        new RichTextEditor_Test.Data.MenuItem { Separator = true },
        new RichTextEditor_Test.Data.MenuItem { Id = "item2", Text = "Test item 2" },
    };
    [Inject]
    private IJSRuntime JsRuntime { get; set; }
        /// <summary>
        /// Runs on every parameter update and replaces the list with 30 new rows whose Date is the
        /// current UTC time. The local list is filled completely before the field is swapped, so
        /// the grid never sees a half-filled list.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            var testObjects = new List<TestObject>();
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
            if (grid != null)
            {
                // Copies the count that the grid reports after binding its data into the field
                // that the Total paragraph renders.
                totalItemsCount = this.grid.TotalItemCount;
            }
        }
    }
}

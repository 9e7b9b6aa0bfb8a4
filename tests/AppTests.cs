/*
 * Runs one set of bUnit tests against each of the two apps: a subclass per app supplies that app's
 * App type and says whether its test-objects page shows a total. Each test renders a component
 * through RenderPart, which also records the created instance in a shared field so that a later
 * step can give it new parameters. The tests then act on the markup, clicking elements and reading
 * text, and check navigation through bUnit's fake navigation manager instead of a browser. Output
 * that appears only after asynchronous work is polled with WaitForAssertion for up to five
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace AppTests
{
    public class NoTrackedObjectTests : AppTests
    {
        /// <summary>
        /// Only the assembly of this type is used, so every part is resolved from this app.
        /// </summary>
        public NoTrackedObjectTests() : base(typeof(NoTrackedObject_Test.App)) { }
    }

    public class RichTextEditorTests : AppTests
    {
        public RichTextEditorTests() : base(typeof(RichTextEditor_Test.App)) { }

        /// <summary>
        /// Only this app's Index page is expected to show the "Total: 30" paragraph checked in the
        /// test-objects test.
        /// </summary>
        protected override bool ShowsTotal => true;
    }

    /// <summary>
    /// The jobs of both apps, each run through one app's own classes. Both apps hold a copy of
    /// every class (and of the component library's stand-in), so the parts are looked up by name
    /// in the app's assembly and rendered with their parameters given by name.
    /// </summary>
    public abstract class AppTests : BunitContext
    {
        /// <summary>
        /// Upper limit for each WaitForAssertion on output that the page fills in after
        /// asynchronous work.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);
        private readonly Assembly app;
        /// <summary>
        /// Set by the reference capture in RenderPart on each render, so it holds the component
        /// created most recently; the date test uses it to pass parameters directly.
        /// </summary>
        private IComponent rendered = null!;

        protected AppTests(Type appType)
        {
            // Part reads this field, so it has to be set before the service registration below.
            app = appType.Assembly;
            // As Program.cs registers it.
            Services.AddSingleton(Part("WeatherForecastService"));
        }

        protected virtual bool ShowsTotal => false;

        /// <summary>
        /// bUnit's fake records the address and a history of navigations instead of loading pages.
        /// </summary>
        private BunitNavigationManager Navigation => Services.GetRequiredService<BunitNavigationManager>();

        /// <summary>
        /// Single throws when no top-level type or more than one has the name; nested types are
        /// skipped so they can't clash with a top-level one.
        /// </summary>
        private Type Part(string name) => app.GetTypes().Single(t => t.Name == name && !t.IsNested);

        private IRenderedComponent<IComponent> RenderPart(string name, params (string Name, object Value)[] parameters) =>
            Render(builder =>
            {
                builder.OpenComponent(0, Part(name));
                foreach (var (parameter, value) in parameters)
                {
                    // Each name has to match a parameter of the component, otherwise rendering
                    // fails.
                    builder.AddAttribute(1, parameter, value);
                }
                builder.AddComponentReferenceCapture(2, component => rendered = (IComponent)component);
                builder.CloseComponent();
            });

        /// <summary>
        /// An object[] would not fit a parameter typed as the app's own MenuItem array, so a typed
        /// array is created and each item copied in, with the element type checked as it is copied.
        /// </summary>
        private Array MenuItems(params object[] items)
        {
            var list = Array.CreateInstance(Part("MenuItem"), items.Length);
            Array.Copy(items, list, items.Length);
            return list;
        }

        private object MenuItem(string id, string text, bool separator = false, bool disabled = false, bool hidden = false, string url = null)
        {
            // dynamic sets each property by name, because MenuItem's type is known only at run
            // time; null is allowed for Id, Text and Url in both apps.
            dynamic item = Activator.CreateInstance(Part("MenuItem"));
            item.Id = id;
            item.Text = text;
            item.Separator = separator;
            item.Disabled = disabled;
            item.Hidden = hidden;
            item.Url = url;
            return item;
        }

        [Fact]
        public void FetchDataShowsTheServicesForecasts()
        {
            // FetchData is expected to show one table row for each of the service's five
            // forecasts.
            var rows = RenderPart("FetchData").FindAll("tbody tr");

            Assert.Equal(5, rows.Count);
            foreach (var cells in rows.Select(row => row.QuerySelectorAll("td").Select(td => td.TextContent).ToArray()))
            {
                // Forecasts fall one to five days after the start date, so this holds as long as
                // the page starts no earlier than today.
                Assert.True(DateTime.Parse(cells[0]) > DateTime.Today);
                // Same formula as TemperatureF, with division truncating toward zero: -7 gives 32
                // + (-63 / 5 = -12) = 20.
                Assert.Equal(32 + int.Parse(cells[1]) * 9 / 5, int.Parse(cells[2]));
                Assert.NotEmpty(cells[3]);
            }
        }

        [Fact]
        public void NavMenuTogglerShowsAndHidesTheLinksAndALinkLoadsItsPage()
        {
            var cut = RenderPart("NavMenu");
            Assert.Equal("collapse", cut.Find("ul").ClassName);

            cut.Find("button").Click();
            // An open menu has no class attribute at all, not an empty one.
            Assert.Null(cut.Find("ul").GetAttribute("class"));

            cut.Find("a[href=fetchdata]").Click();
            Assert.Equal("http://localhost/fetchdata", Navigation.Uri);
            // The link is expected to navigate with ForceLoad set, and it is the only navigation
            // so far.
            Assert.True(Navigation.History.Single().Options.ForceLoad);

            cut.Find("button").Click();
            Assert.Equal("collapse", cut.Find("ul").ClassName);
        }

        [Fact]
        public void AppShowsARoutedPageInTheLayoutAndNotFoundForAnUnknownAddress()
        {
            var cut = RenderPart("App");

            // Navigating through the fake makes the router render the new page, which can happen
            // after this call returns, hence the wait.
            Navigation.NavigateTo("fetchdata");
            cut.WaitForAssertion(() => Assert.Contains("Weather forecast", cut.Markup), Wait);
            // A single toggler shows that the layout wraps the page once.
            Assert.Single(cut.FindAll(".navbar-toggler"));

            Navigation.NavigateTo("nowhere");
            cut.WaitForAssertion(() => Assert.Contains("nothing at this address", cut.Markup), Wait);
            Assert.Single(cut.FindAll(".navbar-toggler"));
        }

        [Fact]
        public void OrdersPageListsTheSeventyFiveOrders()
        {
            // Counts every tr, so 75 means no header row; the SfGrid shown here renders only body
            // rows.
            var rows = RenderPart("Counter").FindAll("tr");

            Assert.Equal(75, rows.Count);
            for (int i = 1; i <= 75; i++)
            {
                var cells = rows[i - 1].QuerySelectorAll("td");
                Assert.Equal((1000 + i).ToString(), cells[0].TextContent);
                // Row i holds 1000 + i and 2.1 * i to two places, e.g. row 3 gives 1003 and 6.30;
                // both sides use the current culture.
                Assert.Equal((2.1 * i).ToString("F2"), cells[3].TextContent);
            }
        }

        [Fact]
        public void TestObjectsPageListsThirtyRowsWhoseDatesAppearAfterTheWait()
        {
            var cut = RenderPart("Index");

            Assert.Equal(30, cut.FindAll(".e-grid tr").Count);
            Assert.Equal("test.jpg", cut.Find(".e-grid img").GetAttribute("src"));
            // Assert.All passes on an empty list, so the count check after it is what proves that
            // all 30 date spans exist.
            cut.WaitForAssertion(() => Assert.All(cut.FindAll(".e-grid span[id]"),
                span => Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", span.TextContent)), Wait);
            Assert.Equal(30, cut.FindAll(".e-grid span[id]").Count);
            if (ShowsTotal)
            {
                cut.WaitForAssertion(() => Assert.Equal("Total: 30", cut.Find("p").TextContent), Wait);
            }
        }

        [Fact]
        public async Task DateFormatterShowsTheDateAloneAndKeepsItsTextWhenDateIsNull()
        {
            // The value carries a time, so a text of the date alone shows that ShowOnlyDate is
            // honoured.
            var cut = RenderPart("DateFormatterComponent", ("Date", new DateTime(2010, 5, 1, 14, 30, 0)), ("ShowOnlyDate", true));
            cut.WaitForAssertion(() => Assert.Equal("2010-05-01", cut.Find("span").TextContent), Wait);

            // Parameters are set on the captured instance through the renderer's dispatcher; only
            // Date is passed, and it is null.
            await cut.InvokeAsync(() => rendered.SetParametersAsync(ParameterView.FromDictionary(new Dictionary<string, object> { ["Date"] = null })));
            Assert.Equal("2010-05-01", cut.Find("span").TextContent);
        }

        [Fact]
        public void OpeningTheMenuRunsTheCallbackAndListsOnlyEnabledVisibleEntries()
        {
            bool opened = false;
            // Five entries: one disabled, one hidden, one separator and two ordinary ones; the
            // callback should receive true when the menu opens.
            var cut = RenderPart("ButtonContextMenu",
                ("Items", MenuItems(MenuItem("a", "Shown"), MenuItem("b", "Disabled", disabled: true), MenuItem("c", "Hidden", hidden: true),
                    MenuItem(null, null, separator: true), MenuItem("d", "Also shown"))),
                ("OnOpenContextMenu", EventCallback.Factory.Create<bool>(this, value => opened = value)));

            cut.Find("button").Click();

            Assert.True(opened);
            // Disabled and hidden entries must be left out before they reach the drop-down, which
            // would otherwise list them as items.
            Assert.Equal(new[] { "Shown", "Also shown" }, cut.FindAll("li.e-item").Select(li => li.TextContent));
            Assert.Single(cut.FindAll("li.e-separator"));
        }

        [Fact]
        public void PickingAnEntryNavigatesOnlyWhenItHasAUrl()
        {
            var cut = RenderPart("ButtonContextMenu", ("Items", MenuItems(MenuItem("plain", "No address"), MenuItem("weather", "Weather", url: "fetchdata"))));

            cut.Find("button").Click();
            cut.FindAll("li.e-item")[0].Click();
            // An entry without a Url leaves the starting address unchanged, and picking it closes
            // the list.
            Assert.Equal("http://localhost/", Navigation.Uri);
            Assert.Empty(cut.FindAll("li"));

            cut.Find("button").Click();
            cut.FindAll("li.e-item")[1].Click();
            Assert.Equal("http://localhost/fetchdata", Navigation.Uri);
        }

        [Fact]
        public void TestObjectsRowMenuListsTheTestItems()
        {
            var cut = RenderPart("Index");

            // The first button in the grid opens that row's menu.
            cut.Find(".e-grid button").Click();

            Assert.Equal(new[] { "Test item 1", "Test item 2" }, cut.FindAll("li.e-item").Select(li => li.TextContent));
        }

        [Fact]
        public void TestObjectsPageDrawsTheSalesWithMayHighestAndFebLowest()
        {
            // Each circle's text is its title label, and cy is its vertical position.
            var points = RenderPart("Index").Find("svg").QuerySelectorAll("circle")
                .ToDictionary(circle => circle.TextContent, circle => double.Parse(circle.GetAttribute("cy"), CultureInfo.InvariantCulture));

            Assert.Equal(new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul" }, points.Keys);
            // SVG y grows downward, so the smallest cy is the highest value.
            Assert.Equal("May", points.MinBy(point => point.Value).Key);
            Assert.Equal("Feb", points.MaxBy(point => point.Value).Key);
        }

        [Fact]
        public void CustomSparklineShowsItsFirstPointAsSoonAsItRendersAndEachNextOneAsItIsAdded()
        {
            var cut = RenderPart("CustomSparkline");

            // The first point is expected straight after the first render, before anything
            // asynchronous completes.
            Assert.Equal("0", Assert.Single(cut.FindAll("circle")).TextContent);
            cut.WaitForAssertion(() => Assert.Equal(new[] { "0", "1" }, cut.FindAll("circle").Select(circle => circle.TextContent)), Wait);
        }
    }
}

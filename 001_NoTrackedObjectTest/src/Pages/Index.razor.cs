/*
 * Supplies fixed data for the page's Syncfusion grid, chart and context menu: seven monthly sales
 * values, three menu items and a list of 30 test rows. The rows are rebuilt on every parameter
 * set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Syncfusion.Blazor.Grids;
using NoTrackedObject_Test.Data;

namespace NoTrackedObject_Test.Pages
{
    [Route("/counter")]
    public partial class Index : ComponentBase
    {
        [Inject]
        private IJSRuntime JsRuntime { get; set; } = null!;
        int? totalItemsCount;
        private SfGrid<TestObject> grid = null!;

        public List<TestObject> testObjects = null!;
        public List<SalesInfo> Sales = new List<SalesInfo>() {
            new SalesInfo(){ Month = "Jan", SalesValue = 35 }, new SalesInfo(){ Month = "Feb", SalesValue = 28 },
            new SalesInfo(){ Month = "Mar", SalesValue = 34 }, new SalesInfo(){ Month = "Apr", SalesValue = 32 },
            new SalesInfo(){ Month = "May", SalesValue = 40 }, new SalesInfo(){ Month = "Jun", SalesValue = 32 },
            new SalesInfo(){ Month = "Jul", SalesValue = 35 }
    };
        /// <summary>
        /// The middle entry is a separator with no Id, so selecting it can never match an item in
        /// ButtonContextMenu's DropSelect.
        /// </summary>
        private List<MenuItem> menuItems = new List<MenuItem>() {
            new MenuItem { Id = "item1",  Text = "Test item 1"},
            new MenuItem {  Separator = true},
            new MenuItem {Id = "item2",  Text = "Test item 2" }
        } ;

        public class SalesInfo
        {
            public string Month { get; set; } = null!;
            public double SalesValue { get; set; }
        }

        public class TestObject
        {
            public int Num { get; set; }
            public string ImgSrc { get; set; } = null!;
            public DateTime? Date { get; set; }
        }

        /// <summary>
        /// Runs on every parameter set, not just the first. Each run builds a new list of 30 rows,
        /// Num 0 to 29, stamped with the current UTC time.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            // The local variable shadows the field. The finished list is assigned to the field
            // only after all 30 rows are added.
            var testObjects = new List<TestObject>();
            for (int i = 0; i < 30; i++)
            {
                testObjects.Add(new TestObject { Num = i, ImgSrc = "test.jpg", Date = DateTime.UtcNow });
            }

            this.testObjects = testObjects;
        }
    }
}

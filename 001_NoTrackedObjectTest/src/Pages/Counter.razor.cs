/*
 * Fills the Orders list that the page renders with 75 generated orders once, at initialization.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NoTrackedObject_Test.Pages
{
    [Route("/")]
    public partial class Counter : ComponentBase
    {
        public List<Order> Orders { get; set; } = null!;
        public class Order
        {
            public int? OrderID { get; set; }
            public string CustomerID { get; set; } = null!;
            public DateTime? OrderDate { get; set; }
            public double? Freight { get; set; }
        }

        protected override void OnInitialized()
        {
            // For x = 1 to 75, OrderID runs from 1001 to 1075 and Freight is 2.1 times x, so x =
            // 10 gives about 21. CustomerID and OrderDate are each drawn at random from a fixed
            // set.
            Orders = Enumerable.Range(1, 75).Select(x => new Order
            {
                OrderID = 1000 + x,
                CustomerID = new[] { "ALFKI", "ANANTR", "ANTON", "BLONP", "BOLID" }[new Random().Next(5)],
                Freight = 2.1 * x,
                OrderDate = new[] { new DateTime(2010, 5, 1), new DateTime(2010, 5, 2), new DateTime(2010, 5, 3) }[new Random().Next(3)]
            }).ToList();
        }


    }
}

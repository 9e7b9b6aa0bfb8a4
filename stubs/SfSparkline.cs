// Stand-in for the UI component library's sparkline (Syncfusion.Blazor.Charts), which no registry
// here serves, written from the apps' calls: the YName values of the data source drawn as a line
// in an SVG, highest at the top, each point labelled with its XName value.
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Charts
{
    public class SfSparkline<TValue> : ComponentBase
    {
        /// <summary>
        /// The size is fixed at 200 by 50 in this stub, whereas the library's sparkline takes its
        /// size from its Width and Height parameters.
        /// </summary>
        private const double Width = 200, Height = 50, Margin = 3;

        [Parameter]
        public IEnumerable<TValue>? DataSource { get; set; }

        [Parameter]
        public string XName { get; set; } = "";

        [Parameter]
        public string YName { get; set; } = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var xProperty = typeof(TValue).GetProperty(XName);
            var yProperty = typeof(TValue).GetProperty(YName);
            var data = (DataSource ?? Enumerable.Empty<TValue>()).Select(item => (
                Label: Convert.ToString(xProperty?.GetValue(item), CultureInfo.InvariantCulture),
                Value: Convert.ToDouble(yProperty?.GetValue(item), CultureInfo.InvariantCulture))).ToList();
            double max = data.Count > 0 ? data.Max(p => p.Value) : 0;
            double range = data.Count > 0 ? max - data.Min(p => p.Value) : 0;
            var points = data.Select((p, i) => (p.Label,
                X: data.Count == 1 ? Width / 2 : Margin + i * (Width - 2 * Margin) / (data.Count - 1),
                Y: range == 0 ? Height / 2 : Margin + (max - p.Value) * (Height - 2 * Margin) / range)).ToList();

            builder.OpenElement(0, "svg");
            builder.AddAttribute(1, "class", "e-sparkline");
            builder.AddAttribute(2, "width", Width);
            builder.AddAttribute(3, "height", Height);
            builder.OpenElement(4, "polyline");
            builder.AddAttribute(5, "fill", "none");
            builder.AddAttribute(6, "stroke", "steelblue");
            builder.AddAttribute(7, "points", string.Join(" ", points.Select(p => Format(p.X) + "," + Format(p.Y))));
            builder.CloseElement();
            foreach (var point in points)
            {
                builder.OpenElement(8, "circle");
                builder.AddAttribute(9, "cx", Format(point.X));
                builder.AddAttribute(10, "cy", Format(point.Y));
                builder.AddAttribute(11, "r", 2);
                builder.AddAttribute(12, "fill", "steelblue");
                builder.OpenElement(13, "title");
                builder.AddContent(14, point.Label);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private static string Format(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}

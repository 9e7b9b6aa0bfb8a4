// Stand-in for the UI component library's data grid (Syncfusion.Blazor.Grids), which no registry
// here serves, written from the apps' calls: a table of the data source, one row per item, whose
// cells come from the page's row template.
#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Grids
{
    public class SfGrid<TValue> : ComponentBase
    {
        private IEnumerable<TValue>? boundSource;
        private bool dataBoundPending;

        [Parameter]
        public IEnumerable<TValue>? DataSource { get; set; }

        [Parameter]
        public RenderFragment<TValue>? RowTemplate { get; set; }

        /// <summary>
        /// Raised once after a new data source has been bound and rendered, not on every render.
        /// </summary>
        [Parameter]
        public EventCallback<object> DataBound { get; set; }

        public int TotalItemCount { get; private set; }

        protected override void OnParametersSet()
        {
            if (!ReferenceEquals(DataSource, boundSource))
            {
                boundSource = DataSource;
                TotalItemCount = boundSource?.Count() ?? 0;
                dataBoundPending = true;
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "table");
            builder.AddAttribute(1, "class", "e-grid");
            builder.OpenElement(2, "tbody");
            foreach (var item in boundSource ?? Enumerable.Empty<TValue>())
            {
                builder.OpenElement(3, "tr");
                builder.AddContent(4, RowTemplate?.Invoke(item));
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (dataBoundPending)
            {
                dataBoundPending = false;
                await DataBound.InvokeAsync(null);
            }
        }
    }
}

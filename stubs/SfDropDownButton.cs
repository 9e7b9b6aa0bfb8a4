// Stand-in for the UI component library's drop-down button (Syncfusion.Blazor.SplitButtons), which
// no registry here serves, written from the apps' calls: a button that opens a list of its items
// and reports the item picked.
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.SplitButtons
{
    public class DropDownMenuItem
    {
        public string? Id { get; set; }
        public string? Text { get; set; }
        public bool Disabled { get; set; }
        public bool Separator { get; set; }
    }

    public class MenuEventArgs
    {
        public DropDownMenuItem Item { get; set; } = null!;
    }

    public class SfDropDownButton : ComponentBase, IDisposable
    {
        private bool open;

        [Parameter]
        public string? Content { get; set; }

        [Parameter]
        public bool IsPrimary { get; set; }

        [Parameter]
        public List<DropDownMenuItem>? Items { get; set; }

        [Parameter]
        public EventCallback OnOpen { get; set; }

        [Parameter]
        public EventCallback<MenuEventArgs> ItemSelected { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-dropdown");
            builder.OpenElement(2, "button");
            builder.AddAttribute(3, "type", "button");
            builder.AddAttribute(4, "class", IsPrimary ? "e-dropdown-btn e-primary" : "e-dropdown-btn");
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create(this, Toggle));
            builder.AddContent(6, Content);
            builder.CloseElement();
            if (open && Items != null)
            {
                builder.OpenElement(7, "ul");
                builder.AddAttribute(8, "class", "e-dropdown-popup");
                foreach (var item in Items)
                {
                    builder.OpenElement(9, "li");
                    if (item.Separator)
                    {
                        builder.AddAttribute(10, "class", "e-separator");
                        builder.AddAttribute(11, "role", "separator");
                    }
                    else
                    {
                        // Disabled is never read here, so a disabled item renders and can be
                        // picked like any other, whereas the library shows it greyed out and
                        // ignores clicks on it.
                        builder.AddAttribute(12, "class", "e-item");
                        builder.AddAttribute(13, "onclick", EventCallback.Factory.Create(this, () => Select(item)));
                        builder.AddContent(14, item.Text);
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private async Task Toggle()
        {
            open = !open;
            if (open)
            {
                await OnOpen.InvokeAsync();
            }
        }

        private async Task Select(DropDownMenuItem item)
        {
            open = false;
            await ItemSelected.InvokeAsync(new MenuEventArgs { Item = item });
        }

        /// <summary>
        /// Closes the list; safe to call again on a button that is already disposed.
        /// </summary>
        public void Dispose()
        {
            open = false;
        }
    }
}

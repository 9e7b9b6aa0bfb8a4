/*
 * Wraps a Syncfusion drop-down button whose menu entries come from the Items parameter, and
 * navigates to the Url of the entry picked. ReloadItems turns Items into DropDownMenuItems. It
 * runs from the Items setter, from OnInitialized, and after OnMenuOpen has raised
 * OnOpenContextMenu. It skips the rebuild when the JSON of Items has not changed. DropSelect looks
 * the picked entry up again in Items, because the menu entries carry no Url.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using NoTrackedObject_Test.Data;
using Syncfusion.Blazor.SplitButtons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NoTrackedObject_Test.Pages
{
    public partial class ButtonContextMenu : ComponentBase, IDisposable
    {
        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;
        /// <summary>
        /// JSON of the last Items list built into menu entries. It starts empty and becomes null
        /// once Items is null. SerializeObject never returns either value for a list, so the next
        /// non-null list is always built.
        /// </summary>
        private string itemsSerialized = "";
        [Parameter]
        public string DataUpId { get; set; } = "EmptyDataUp";

        [Parameter]
        public string CustomContent { get; set; } = "...";

        [Parameter]
        public EventCallback<MouseEventArgs> OnClick { get; set; }

        [Parameter]
        public bool Primary { get; set; }

        [Parameter]
        public IEnumerable<MenuItem> Items
        {
            get
            {
                return items;
            }

            set
            {
                items = value;
                this.ReloadItems();
            }
        }

        [Inject]
        private NavigationManager Navigation { get; set; } = default!;
        private IEnumerable<MenuItem> items = null!;

        private SfDropDownButton dropDownButton = null!;

        private List<DropDownMenuItem> DropDownMenuItems = null!;

        [Parameter]
        public RenderFragment ChildContent { get; set; } = null!;

        [Parameter]
        public EventCallback<bool> OnOpenContextMenu { get; set; }

        [Parameter]
        public object Context { get; set; } = null!;


        protected override void OnInitialized()
        {
            this.ReloadItems();
        }

        private void ReloadItems()
        {
            if (Items != null)
            {
                string itemsString = JsonConvert.SerializeObject(Items);
                // Comparing JSON rather than references skips a new list object with equal
                // content, but picks up a property changed in place.
                if (itemsString == itemsSerialized)
                {
                    return;
                }

                itemsSerialized = itemsString;

                // Disabled and Hidden items are dropped, so three items with one Hidden give two
                // menu entries.
                this.DropDownMenuItems = Items.Where(x => !x.Disabled && !x.Hidden).Select(x => new DropDownMenuItem
                {
                    Disabled = x.Disabled,
                    Text = x.Text,
                    Separator = x.Separator,
                    Id = x.Id
                }).ToList();
            }
            else if (itemsSerialized != null)
            {
                itemsSerialized = null;
            }
        }

        private async Task OnMenuOpen()
        {
            if (OnOpenContextMenu.HasDelegate)
            {
                await OnOpenContextMenu.InvokeAsync(true);
            }
            // Reloading after the callback lets changes the parent makes to Items while handling
            // OnOpenContextMenu reach the menu.
            this.ReloadItems();
        }

        private async Task DropSelect(MenuEventArgs args)
        {
            // Matches Id ignoring case, so a picked Id of ITEM1 finds item1. Items with a null or
            // empty Id never match, and when nothing matches nothing happens.
            var selectedMenuItem = Items.FirstOrDefault(x => x != null && !string.IsNullOrEmpty(x.Id) && x.Id.Equals(args.Item.Id, StringComparison.InvariantCultureIgnoreCase));

            if (selectedMenuItem != null)
            {
                if (!string.IsNullOrEmpty(selectedMenuItem.Url))
                {
                    Navigation.NavigateTo(selectedMenuItem.Url);
                }
            }
        }
        public void Dispose()
        {
            try
            {
                // An ObjectDisposedException from the button is swallowed, so disposing this
                // component does not throw it.
                dropDownButton?.Dispose();
            }
            catch (ObjectDisposedException)
            {

            }
        }
    }
}

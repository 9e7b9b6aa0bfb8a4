/*
 * Shows or collapses the navigation menu through a CSS class, and navigates with a forced full
 * page load.
 */
using Microsoft.AspNetCore.Components;

namespace NoTrackedObject_Test.Shared
{
    public partial class NavMenu : ComponentBase
    {
        [Inject]
        public NavigationManager Navigation { get; set; } = default!;

        private bool collapseNavMenu = true;

        /// <summary>
        /// A null class leaves the menu expanded.
        /// </summary>
        private string NavMenuCssClass => collapseNavMenu ? "collapse" : null!;

        private void Open(string url)
        {
            // Passing true reloads the whole page instead of routing on the client.
            Navigation.NavigateTo(url, true);
        }

        private void ToggleNavMenu()
        {
            collapseNavMenu = !collapseNavMenu;
        }
    }
}

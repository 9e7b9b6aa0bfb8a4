/*
 * Loads the forecast array from WeatherForecastService once, when the page is initialized.
 */
using Microsoft.AspNetCore.Components;
using NoTrackedObject_Test.Data;
using System;
using System.Threading.Tasks;

namespace NoTrackedObject_Test.Pages
{
    [Route("/fetchdata")]
    public partial class FetchData : ComponentBase
    {
        [Inject]
        private WeatherForecastService ForecastService { get; set; } = null!;

        private WeatherForecast[] forecasts = null!;

        protected override async Task OnInitializedAsync()
        {
            // The forecasts are fetched for the current local time; until the call finishes,
            // forecasts stays null.
            forecasts = await ForecastService.GetForecastAsync(DateTime.Now);
        }
    }
}

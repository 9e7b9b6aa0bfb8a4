/*
 * Grows ClimateData by one point every half second for up to 1000 steps, re-rendering after each
 * step. Dispose cancels the pending delay, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace NoTrackedObject_Test.Pages
{
    public partial class CustomSparkline : ComponentBase, IDisposable
    {
        public List<WeatherReport> ClimateData = null!;
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            ClimateData = new List<WeatherReport>();
            for (int i = 0; i < 1000; i++)
            {
                ClimateData.Add(new WeatherReport { Month = i.ToString(), Celsius = i });
                // StateHasChanged is needed because the page would otherwise render only when
                // initialization returns, after all 1000 steps.
                StateHasChanged();
                await Task.Delay(500, cancellation.Token);
            }
        }

        /// <summary>
        /// Cancelling makes the awaited Task.Delay throw, so the loop stops once the component is
        /// removed.
        /// </summary>
        public void Dispose() => cancellation.Cancel();

        public class WeatherReport
        {
            public string Month { get; set; } = null!;
            public double Celsius { get; set; }
        }
    }
}

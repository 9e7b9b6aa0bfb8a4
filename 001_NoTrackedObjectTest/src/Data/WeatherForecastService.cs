/*
 * Supplies made-up forecasts: each call builds a fresh array of five, independent of earlier
 * calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace NoTrackedObject_Test.Data
{
    public class WeatherForecastService
    {
        private static readonly string[] Summaries = { "Freezing", "Cold", "Cool", "Mild", "Warm", "Hot", "Scorching" };

        /// <summary>
        /// Forecasts for the five days after startDate, with random temperatures and summaries.
        /// </summary>
        public Task<WeatherForecast[]> GetForecastAsync(DateTime startDate)
        {
            // Days 1 to 5 start the day after startDate; Next(-20, 45) excludes its upper bound,
            // so temperatures run from -20 to 44.
            return Task.FromResult(Enumerable.Range(1, 5).Select(day => new WeatherForecast
            {
                Date = startDate.AddDays(day),
                TemperatureC = Random.Shared.Next(-20, 45),
                Summary = Summaries[Random.Shared.Next(Summaries.Length)]
            }).ToArray());
        }
    }
}

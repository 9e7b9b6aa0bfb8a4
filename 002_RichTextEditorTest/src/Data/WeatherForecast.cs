/*
 * Holds one day's forecast; TemperatureF uses integer division, so 21 °C gives 69, not 69.8.
 */
using System;

namespace RichTextEditor_Test.Data
{
    public class WeatherForecast
    {
        public DateTime Date { get; set; }
        public int TemperatureC { get; set; }
        public int TemperatureF => 32 + TemperatureC * 9 / 5;
        public string Summary { get; set; }
    }
}

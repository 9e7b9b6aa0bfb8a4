/*
 * Formats the Date parameter into actualDate after a one-second delay, each time the parameters
 * are set.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace NoTrackedObject_Test.Pages
{
    public partial class DateFormatterComponent : ComponentBase
    {
        private string dateDifferenceFromNow = "";
        private string actualDate = "";
        private string id = Guid.NewGuid().ToString();
        [Parameter]
        public DateTime? Date { get; set; }
        [Parameter]
        public string DateNumberFormat { get; set; } = null!;
        [Parameter] public bool ShowOnlyDate { get; set; } = false;

        protected override async Task OnParametersSetAsync()
        {
            await UpdateUI();
        }

        public async Task UpdateUI()
        {
            await Task.Delay(1000);
            // When Date is null, actualDate keeps its previous value.
            if (Date.HasValue)
            {
                // With ShowOnlyDate false the format becomes yyyy-MM-dd HH:mm:ss, so a date of
                // noon on 1 May 2010 becomes 2010-05-01 12:00:00. With ShowOnlyDate true it
                // becomes 2010-05-01.
                string format= "yyyy-MM-dd";

                if (!ShowOnlyDate)
                {
                    format += " HH:mm:ss";
                }
                actualDate = Date.Value.ToString(format);
            }
        }

        public bool IsDefaultDate(DateTime date) => false;
    }
}

/*
 * Takes the prompt's title as a parameter.
 */
using Microsoft.AspNetCore.Components;

namespace NoTrackedObject_Test.Shared
{
    public partial class SurveyPrompt : ComponentBase
    {
        [Parameter]
        public string Title { get; set; } = null!;
    }
}

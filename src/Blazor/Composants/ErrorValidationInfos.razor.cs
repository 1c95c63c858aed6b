/*
 * Holds the validation results handed in by a parent component, which default to an empty sequence
 * when none are set.
 */
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Doppelganger.Validator.Blazor.Composants
{
    public partial class ErrorValidationInfos : ComponentBase
    {
        [Parameter]
        public IEnumerable<ValidationResult> ValidationResults { get; set; } =
            System.Array.Empty<ValidationResult>();
    }
}

/*
 * Adds a shortcut on the modal service that wraps the validation results and a title (French by
 * default) in ErrorValidationModalData. It passes that data to ShowModalAndAwaitResult for
 * ErrorValidationModal with a bool result and returns the resulting task.
 */
using Doppelganger.Validator.Blazor.Modals;
using Ishtar.Modals.Abstractions.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Doppelganger.Validator.Blazor.Extents;

public static class ModalServiceExtent
{
    public static Task ShowError(
        this IModalService service,
        IEnumerable<ValidationResult> validationResults,
        string title = "Formulaire invalide"
    )
    {
        var data = new ErrorValidationModalData
        {
            Title = title,
            ValidationResults = validationResults
        };

        return service.ShowModalAndAwaitResult<ErrorValidationModal, bool, ErrorValidationModalData>(
            data
        );
    }
}

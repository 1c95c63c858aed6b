/*
 * Checks the component's data-annotation properties and, if any check fails, passes the collected
 * results to Modals.ShowError so they are shown.
 */
using Doppelganger.Validator.Blazor.Extents;
using Ishtar.Modals.Abstractions.Interfaces;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Example;

public partial class Formulaire : ComponentBase
{
    [Inject] public IModalService Modals { get; set; }

    [Required(ErrorMessage = "Le nom est requis.")]
    public string Nom { get; set; }

    [EmailAddress(ErrorMessage = "L'adresse e-mail est invalide.")]
    public string Email { get; set; }

    private async Task Enregistrer()
    {
        var results = new List<ValidationResult>();
        // The final true makes the check cover every validation attribute; without it only
        // [Required] is checked and the e-mail format is skipped. A null Email still passes,
        // because EmailAddress accepts null.
        if (!Validator.TryValidateObject(this, new ValidationContext(this), results, true))
        {
            await Modals.ShowError(results);
        }
    }
}

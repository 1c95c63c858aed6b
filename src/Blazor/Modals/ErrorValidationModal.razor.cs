/*
 * Defines a modal that lists validation results and reports a boolean outcome. Clicking OK sets
 * Result to true, hides the dialog and cancels an internal token source. AwaitResult waits on that
 * token, linked with any caller token, and returns Result once either token is cancelled.
 * ResetResult clears both flags and creates a fresh token source, so it has to run before the
 * modal is awaited again. SetParametersAsync calls Update only when the incoming IsShown differs
 * from the current one.
 */
using BlazorModals.Constantes;
using BlazorModals.Models;
using Ishtar.Modals.Base;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Threading.Tasks;

namespace Doppelganger.Validator.Blazor.Modals;

public class ErrorValidationModalData : BasicModalData
{
    public IEnumerable<ValidationResult> ValidationResults { get; set; } =
        System.Array.Empty<ValidationResult>();
}

public partial class ErrorValidationModal : AbstractResultBaseModal<bool, ErrorValidationModalData>
{
    [Parameter]
    public bool CloseOnClickOutside
    {
        get => Context.CloseOnClickOutside;
        set => Context.CloseOnClickOutside = value;
    }

    private async void _onclickOk()
    {
        Result = true;
        await Hide();
        await _resultCancelation.CancelAsync();
    }

    public override async Task SetParametersAsync(ParameterView parameters)
    {
        // This check runs before the base call because base.SetParametersAsync assigns the new
        // IsShown value, and after that the two values would always match.
        var isShownUpdated = parameters.TryGetValue<bool>(nameof(IsShown), out var isShown)
                             && isShown != IsShown;

        await base.SetParametersAsync(parameters);

        if (isShownUpdated)
        {
            await Update();
        }
    }

    #region dialog result

    public bool ResultAvailable { get; internal set; }

    public bool Result { get; internal set; }

    private CancellationTokenSource _resultCancelation = new();

    public override async Task<bool> AwaitResult(CancellationToken? cancellationToken = null)
    {
        while (!ResultAvailable)
        {
            try
            {
                using var annulation = CancellationTokenSource.CreateLinkedTokenSource(
                    _resultCancelation.Token, cancellationToken ?? CancellationToken.None);

                // The 15-minute delay only bounds a single wait. If it runs out without a
                // cancellation, the loop just starts another wait.
                await Task.Delay(TimeSpan.FromMinutes(15), annulation.Token);
            }
            catch (TaskCanceledException)
            {
                // Cancellation from either token marks the result available. Result stays false
                // unless OK set it first.
                ResultAvailable = true;
            }
        }

        _resultCancelation.Dispose();

        return Result;
    }

    public override async Task ResetResult()
    {
        ResultAvailable = false;
        Result = false;
        _resultCancelation = new();
    }

    #endregion

    #region parameters

    [Parameter]
    public string HeaderClass { get; set; } = "header-modal";
    [Parameter]
    public string BodyClass { get; set; } = "body-modal";
    [Parameter]
    public string FooterClass { get; set; } = "footer-modal";

    [Parameter]
    public override string Class { get; set; } = ModalClasses.MediumModal;

    #endregion
}

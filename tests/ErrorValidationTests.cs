/*
 * Uses bUnit to test the validator's Blazor parts: the info component merges repeated messages,
 * ShowError shows a modal through ModalHost that goes away after its button is clicked, and the
 * error modal's result can be awaited, reset and cancelled.
 */
using Bunit;
using Doppelganger.Validator.Blazor.Composants;
using Doppelganger.Validator.Blazor.Extents;
using Doppelganger.Validator.Blazor.Modals;
using Ishtar.Modals;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

public class ErrorValidationTests
{
    [Fact]
    public void ErrorValidationInfos_RegroupeLesMessages()
    {
        using var ctx = new BunitContext();
        var cut = ctx.Render<ErrorValidationInfos>(p => p.Add(c => c.ValidationResults, new[]
        {
            new ValidationResult("Nom requis"), new ValidationResult("Email invalide"),
            new ValidationResult("Nom requis"), new ValidationResult(" ")
        }));
        // Expected: the two "Nom requis" results merge into "2x Nom requis", which stays first,
        // "Email invalide" is unchanged, and the whitespace-only message gives no entry.
        Assert.Equal(new[] { "2x Nom requis", "Email invalide" }, cut.FindAll("div > div").Select(d => d.TextContent));
    }

    [Fact]
    public async Task ShowError_AfficheLesErreursPuisFermerLesRetire()
    {
        using var ctx = new BunitContext();
        // ModalHost injects the concrete ModalService, so that type is registered here, and the
        // host and the ShowError call below use the same instance.
        ctx.Services.AddSingleton<ModalService>();
        var host = ctx.Render<ModalHost>();
        // Not awaited yet: this task only finishes once the modal returns a result, and the click
        // below triggers that.
        var shown = ctx.Services.GetRequiredService<ModalService>().ShowError(new[] { new ValidationResult("Nom requis") });
        // Retries because the host re-renders through InvokeAsync only after ModalService raises
        // Changed.
        host.WaitForAssertion(() => Assert.Contains("Formulaire invalide", host.Markup));
        Assert.Contains("Nom requis", host.Markup);
        host.Find("button").Click();
        await shown.WaitAsync(TimeSpan.FromSeconds(5));
        // Once the result arrives, ModalService clears Content and raises Changed again, so the
        // host re-renders with no modal.
        host.WaitForAssertion(() => Assert.Empty(host.FindAll("button")));
    }

    [Fact]
    public async Task ErrorValidationModal_ResetPuisAnnulation()
    {
        using var ctx = new BunitContext();
        var modal = ctx.Render<ErrorValidationModal>(p => p.Add(m => m.Context, new ErrorValidationModalData()));
        var attente = modal.Instance.AwaitResult();
        modal.Find("button").Click();
        Assert.True(await attente.WaitAsync(TimeSpan.FromSeconds(5)));
        // The second wait begins only after the reset, so the earlier true result is not the one
        // being checked.
        await modal.Instance.ResetResult();
        using var annulation = new CancellationTokenSource();
        attente = modal.Instance.AwaitResult(annulation.Token);
        annulation.Cancel();
        // A cancelled token is expected to end the wait with false rather than with an exception.
        Assert.False(await attente.WaitAsync(TimeSpan.FromSeconds(5)));
    }
}

// Stand-in for Ishtar.Modals' host: place it once, it renders the shown modal
using Microsoft.AspNetCore.Components;
using System;

namespace Ishtar.Modals;

public partial class ModalHost : ComponentBase, IDisposable
{
    [Inject] public ModalService Service { get; set; }

    protected override void OnInitialized() => Service.Changed += Refresh;

    private void Refresh() => _ = InvokeAsync(StateHasChanged);

    public void Dispose() => Service.Changed -= Refresh;
}

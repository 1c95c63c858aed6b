// Stand-in for Ishtar.Modals.Base.AbstractResultBaseModal
using Microsoft.AspNetCore.Components;
using System.Threading;
using System.Threading.Tasks;

namespace Ishtar.Modals.Base;

public abstract class AbstractResultBaseModal<TResult, TData> : ComponentBase
{
    [Parameter] public TData Context { get; set; }
    [Parameter] public bool IsShown { get; set; }
    [Parameter] public virtual string Class { get; set; }

    public Task Hide()
    {
        IsShown = false;
        return Update();
    }

    public Task Update() => InvokeAsync(StateHasChanged);

    public abstract Task<TResult> AwaitResult(CancellationToken? cancellationToken = null);

    public abstract Task ResetResult();
}

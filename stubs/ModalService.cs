// Stand-in for Ishtar.Modals' service: shows one modal at a time in a ModalHost
using Ishtar.Modals.Abstractions.Interfaces;
using Ishtar.Modals.Base;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace Ishtar.Modals;

public class ModalService : IModalService
{
    public RenderFragment Content { get; private set; }

    public event Action Changed;

    public async Task<TResult> ShowModalAndAwaitResult<TModal, TResult, TData>(TData data)
        where TModal : AbstractResultBaseModal<TResult, TData>
    {
        var shown = new TaskCompletionSource<TModal>(TaskCreationOptions.RunContinuationsAsynchronously);
        Content = builder =>
        {
            builder.OpenComponent<TModal>(0);
            builder.AddComponentParameter(1, "Context", data);
            builder.AddComponentParameter(2, "IsShown", true);
            builder.AddComponentReferenceCapture(3, modal => shown.TrySetResult((TModal)modal));
            builder.CloseComponent();
        };
        Changed?.Invoke();
        var result = await (await shown.Task).AwaitResult();
        Content = null;
        Changed?.Invoke();
        return result;
    }
}

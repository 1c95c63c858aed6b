// Stand-in for Ishtar.Modals.Abstractions.Interfaces.IModalService
using Ishtar.Modals.Base;
using System.Threading.Tasks;

namespace Ishtar.Modals.Abstractions.Interfaces;

public interface IModalService
{
    Task<TResult> ShowModalAndAwaitResult<TModal, TResult, TData>(TData data)
        where TModal : AbstractResultBaseModal<TResult, TData>;
}

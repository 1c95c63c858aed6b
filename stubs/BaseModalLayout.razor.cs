// Stand-in for BlazorModals.Layouts.BaseModalLayout
using Microsoft.AspNetCore.Components;

namespace BlazorModals.Layouts;

public partial class BaseModalLayout : ComponentBase
{
    [Parameter] public string Title { get; set; }
    [Parameter] public string Class { get; set; }
    [Parameter] public string HeaderClass { get; set; }
    [Parameter] public string BodyClass { get; set; }
    [Parameter] public string FooterClass { get; set; }
    [Parameter] public EventCallback OnClickAnnuler { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public string FermerBtnText { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }
}

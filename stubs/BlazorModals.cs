// Stand-in for BlazorModals.Models and BlazorModals.Constantes
namespace BlazorModals.Models
{
    public class BasicModalData
    {
        public string Title { get; set; }
        public bool CloseOnClickOutside { get; set; }
    }
}

namespace BlazorModals.Constantes
{
    public static class ModalClasses
    {
        public const string MediumModal = "modal-md";
    }
}

// Stand-in for the event arguments of Syncfusion.Blazor (not served here) that the pages handle.
namespace Syncfusion.Blazor.Inputs
{
    /// <summary>Raised when a text box loses focus, with its text.</summary>
    public class FocusOutEventArgs
    {
        public string? Value { get; set; }
    }
}

namespace Syncfusion.Blazor.DropDowns
{
    /// <summary>Raised when the user picks an item of a drop-down list.</summary>
    public class SelectEventArgs<T>
    {
        public T? ItemData { get; set; }
    }
}

// Stand-in for Prism.Core's Prism.Mvvm.BindableBase, which is not served here.
// It hands on to CommunityToolkit.Mvvm's ObservableObject, whose SetProperty(ref field, value, name)
// and OnPropertyChanged(name) are the members the view models call.
using CommunityToolkit.Mvvm.ComponentModel;

namespace Prism.Mvvm
{
    /// <summary>
    /// Base class for objects that notify their bindings when a property changes
    /// </summary>
    public abstract class BindableBase : ObservableObject
    {
    }
}

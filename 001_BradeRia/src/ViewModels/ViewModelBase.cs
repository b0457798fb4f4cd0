/*
 * A base view model that adds nothing beyond ReactiveUI's ReactiveObject.
 */
using ReactiveUI;
namespace BradeRia.ViewModels;

public class ViewModelBase : ReactiveObject
{
   
}

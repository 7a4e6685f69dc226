/*
 * Menu entry view model whose Section setter also sets the inherited Id to the section's integer
 * value.
 */
namespace SolmeMex.Core.ViewModels
{
    using System.Linq.Expressions;

    public class MenuViewModel : BaseViewModel
    {
        AppContainerViewModel.Section _section;
        public AppContainerViewModel.Section Section
        {
            get { return _section; }
            set
            {
                _section = value;
                // Id raises its own change notification before Section raises its one.
                Id = (int)_section;
                RaisePropertyChanged(() => Section);
            }
        }
    }
}

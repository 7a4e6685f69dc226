/*
 * Builds the home screen as a CrossUI dialog: one section of HomeElement rows, each with an icon
 * and a HomeViewModel caption constant. Each row's SelectedCommand is bound to a HomeViewModel
 * command through an inline binding target. The rows appear in the order they are added.
 */
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using CrossUI.Droid.Dialog.Elements;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Elements;
using SolmeMex.Droid.Helper;
using SolmeMex.Droid.Views.Base;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// The home content shown inside the container: one row per HomeViewModel command, captioned
    /// with its TextFor... constant.
    /// </summary>
    public class HomeFragment : MvxDialogListFragment
    {
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Runs here rather than in OnCreate because the list view exists only after the
            // fragment's view is created.
            ListViewHelper.HideDivider(ListView);
        }

        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The inline target binds against HomeViewModel, so each Bind below resolves its
            // command from this fragment's view model.
            var bindingTarget = this.CreateInlineBindingTarget<HomeViewModel>();
            var section = new Section();

            section.Add(new HomeElement(HomeViewModel.TextForCongenitalMuscleDiseaseNavigation) { ImageId = Resource.Drawable.icon_guideline }
                .Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateCongenitalMuscleDiseaseCommand));
            section.Add(new HomeElement(HomeViewModel.TextForLimbGirdleNavigation) { ImageId = Resource.Drawable.icon_guideline }
                .Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateLimbGirldeCommand));
            section.Add(new HomeElement(HomeViewModel.TextForFshNavigation) { ImageId = Resource.Drawable.icon_guideline }
                .Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateFshCommand));
            // This row opens the neurologist search through ShowTabsCommand and uses the location
            // icon instead of the guideline one.
            section.Add(new HomeElement(HomeViewModel.TextForNeurologistSearchNavigation) { ImageId = Resource.Drawable.icon_location }
                .Bind(bindingTarget, element => element.SelectedCommand, vm => vm.ShowTabsCommand));
            section.Add(new HomeElement(HomeViewModel.TextForOnlineGuidesNavigationHome) { ImageId = Resource.Drawable.icon_link }
                .Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateAllGuidesOnline));

            // The root is assigned only after its section is filled.
            Root = new RootElement();
            Root.Add(section);
        }
    }
}

/*
 * Hosts three tabs, Map, List and Search, and gives each one its own child view model from
 * NeurologistTabViewModel. The current tab is bound two-way to SelectedTabIndex, so tab switches
 * and view model changes follow each other. A progress indicator follows IsBusy. The view model
 * picks the starting tab on the first resume only.
 */
using JALTATO.FindNeurologistApi.ViewModels;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using SolmeMex.Core.Model;
using SolmeMex.Droid.Views.Base;
using SolmeMex.Droid.Views.Components;

namespace SolmeMex.Droid.Views
{
    public class NeurologistTabFragment : SolmeMexTabsFragment
    {
        /// <summary>
        /// Ensures SetInitialTab runs once per fragment instance, so later resumes keep the tab the
        /// user left on.
        /// </summary>
        private bool _initialized = false;

        private BindableProgress _bindableProgress;

        public NeurologistTabViewModel NeurologistTabViewModel
        {
            get { return (NeurologistTabViewModel)ViewModel; }
        }

        /// <summary>
        /// Passes the fragment's layout and the realtabcontent container id to the tab base class.
        /// </summary>
        public NeurologistTabFragment() : base(Resource.Layout.NeurologistTabFragment, Resource.Id.realtabcontent)
        {

        }

        protected override void AddTabs(Bundle args)
        {
            // Tabs are added in the order Map, List, Search, and each fragment receives its
            // matching child view model.
            AddTab<NeurologistMapFragment>("TabMap", "Map", args, NeurologistTabViewModel.MapViewModel);
            AddTab<NeurologistListFragment>("TabList", "List", args, NeurologistTabViewModel.SearchResultsViewModel);
            AddTab<NeurologistSearchFragment>("TabSearch", "Search", args, NeurologistTabViewModel.SearchViewModel);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            var bindingTarget = this.CreateInlineBindingTarget<NeurologistTabViewModel>();
            // TwoWay keeps CurrentTab and SelectedTabIndex in step in both directions.
            this.Bind(bindingTarget, s => s.CurrentTab, vm => vm.SelectedTabIndex, string.Empty, null, null, MvxBindingMode.TwoWay);

            _bindableProgress = new BindableProgress(Activity);
            var set = this.CreateBindingSet<NeurologistTabFragment, NeurologistTabViewModel>();
            set.Bind(_bindableProgress).For(p => p.Visible).To(vm => vm.IsBusy);
            set.Apply();
        }

        public override void OnResume()
        {
            base.OnResume();

            if (!_initialized)
            {
                // Runs after the binding made in OnActivityCreated, so the tab the view model
                // selects reaches CurrentTab through that binding.
                NeurologistTabViewModel.SetInitialTab();

                _initialized = true;
            }
        }
    }
}

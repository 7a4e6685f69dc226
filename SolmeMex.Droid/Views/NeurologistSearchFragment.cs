/*
 * Builds the search-criteria screen from the neurologist_search_criteria layout and ties it to the
 * NeurologistSearchViewModel held in the fragment's ViewModel. The two text fields go through an
 * MvvmCross binding set, as does the checkbox in the view-model-to-view direction. The spinners,
 * the checkbox's user changes and the search button are wired by hand with event handlers. Each
 * spinner shows one of the view model's lists and writes back the entry at the chosen position.
 * ViewModel must be set before OnCreateView runs.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.ViewModels;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// The search tab: last name, city or ZIP, state, subspecialty and current location, and the
    /// button that runs SearchCommand.
    /// </summary>
    public class NeurologistSearchFragment : MvxFragment
    {
        public NeurologistSearchViewModel SearchViewModel
        {
            // A null ViewModel casts to null here, and one of another type throws
            // InvalidCastException.
            get { return (NeurologistSearchViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.neurologist_search_criteria, null);
            var searchViewModel = SearchViewModel;

            var lastNameText = view.FindViewById<EditText>(Resource.Id.lastnamesearchtextbox);
            var cityOrZipText = view.FindViewById<EditText>(Resource.Id.citysearchtextbox);
            var useCurrentLocationCheckBox = view.FindViewById<CheckBox>(Resource.Id.current_location_checkbox);

            // The first entry of each picker is the view model's "any" entry, which it starts on.
            var stateSpinner = view.FindViewById<Spinner>(Resource.Id.state_spinner);
            stateSpinner.Adapter = new ArrayAdapter<State>(Activity, Resource.Layout.spinner_item_selected, searchViewModel.StateList);
            // Android raises ItemSelected for the first position once the spinner is laid out, so
            // State is set to StateList[0] without a tap.
            stateSpinner.ItemSelected += (s, e) => searchViewModel.State = searchViewModel.StateList[e.Position];

            var subSpecialtySpinner = view.FindViewById<Spinner>(Resource.Id.subspecialty_spinner);
            subSpecialtySpinner.Adapter = new ArrayAdapter<SubSpecialty>(Activity, Resource.Layout.spinner_item_selected, searchViewModel.SubSpecialtyList);
            subSpecialtySpinner.ItemSelected += (s, e) => searchViewModel.SubSpecialty = searchViewModel.SubSpecialtyList[e.Position];

            // Only this handler carries the user's tick to the view model, because the binding
            // below is declared without TwoWay. When the binding changes Checked, this event is
            // also raised and writes the same value back.
            useCurrentLocationCheckBox.CheckedChange += (s, e) => searchViewModel.UseCurrentLocation = e.IsChecked;
            view.FindViewById<Button>(Resource.Id.search_button).Click += (s, e) => searchViewModel.SearchCommand.Execute(null);

            // The bindings take effect only at Apply, after the views they name have been found.
            var set = this.CreateBindingSet<NeurologistSearchFragment, NeurologistSearchViewModel>();
            set.Bind(lastNameText).For(v => v.Text).To(vm => vm.LastName).TwoWay();
            set.Bind(cityOrZipText).For(v => v.Text).To(vm => vm.CityOrZip).TwoWay();
            set.Bind(useCurrentLocationCheckBox).For(v => v.Checked).To(vm => vm.UseCurrentLocation);
            set.Apply();

            return view;
        }
    }
}

/*
 * Shows search results as a list with a count and a sort order spinner, driven by
 * NeurologistSearchResultsViewModel through bindings set up in OnActivityCreated. OnCreateView
 * must create the count text and spinner before those bindings reach them. The sort order flows
 * both ways: the view model's value moves the spinner through SelectedSortOrder, and a user pick
 * raises SelectedSortOrderChanged, which the two-way binding listens for to push the new value
 * back.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.ViewModels;
using SolmeMex.Droid.Views.Base;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// The list tab: the result count, the sort order picker and one row per neurologist; a tap on
    /// a row opens its detail.
    /// </summary>
    public class NeurologistListFragment : MvxListFragment
    {
        private TextView _countText;
        private Spinner _sortOrderSpinner;
        /// <summary>
        /// Starts empty so that clicks and the adapter never see null before the first binding
        /// arrives.
        /// </summary>
        private List<NeurologistDisplay> _neurologistList = new List<NeurologistDisplay>();
        private NeurologistSortOrder _selectedSortOrder;

        public NeurologistSearchResultsViewModel SearchResultsViewModel
        {
            get { return (NeurologistSearchResultsViewModel)ViewModel; }
        }

        /// <summary>
        /// Each new list gets a new adapter; null shows no rows.
        /// </summary>
        public List<NeurologistDisplay> NeurologistList
        {
            get { return _neurologistList; }
            set
            {
                _neurologistList = value ?? new List<NeurologistDisplay>();
                // The adapter keeps a reference to this same list, so positions passed to
                // OnListItemClick index the rows shown.
                ListAdapter = new NeurologistListAdapter(Activity, _neurologistList);
            }
        }

        public event EventHandler SelectedSortOrderChanged;

        public NeurologistSortOrder SelectedSortOrder
        {
            get { return _selectedSortOrder; }
            set
            {
                // The field is stored before SetSelection. If the spinner then raises
                // ItemSelected, the handler finds no change and raises no
                // SelectedSortOrderChanged, so nothing loops back to the view model.
                _selectedSortOrder = value;
                _sortOrderSpinner.SetSelection(SearchResultsViewModel.SortOrderList.IndexOf(value));
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.neurologist_search_list, container, false);
            _countText = view.FindViewById<TextView>(Resource.Id.resultscount);
            _sortOrderSpinner = view.FindViewById<Spinner>(Resource.Id.sort_spinner);
            // The spinner's entries are SortOrderList in order, so spinner positions and list
            // indexes match.
            _sortOrderSpinner.Adapter = new ArrayAdapter<NeurologistSortOrder>(Activity, Resource.Layout.spinner_item_selected, SearchResultsViewModel.SortOrderList);
            _sortOrderSpinner.ItemSelected += SortOrderSpinnerOnItemSelected;
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            var set = this.CreateBindingSet<NeurologistListFragment, NeurologistSearchResultsViewModel>();
            set.Bind(_countText).For(v => v.Text).To(vm => vm.NeurologistCountText);
            set.Bind(this).For(v => v.NeurologistList).To(vm => vm.NeurologistList);
            // TwoWay: the SelectedSortOrderChanged event tells the binding to copy
            // SelectedSortOrder back to the view model.
            set.Bind(this).For(v => v.SelectedSortOrder).To(vm => vm.SelectedSortOrder).TwoWay();
            set.Apply();
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // The tapped row's item is the command parameter for the detail.
            SearchResultsViewModel.NavigateDetailCommand.Execute(_neurologistList[position]);
        }

        /// <summary>
        /// Only an enabled entry can be picked: a disabled one (distance without a known position)
        /// puts the picker back on the current order.
        /// </summary>
        private void SortOrderSpinnerOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var sortOrder = SearchResultsViewModel.SortOrderList[e.Position];
            // A pick that matches the current order stops here, including the events caused by
            // this class's own SetSelection calls.
            if (sortOrder == _selectedSortOrder)
            {
                return;
            }
            if (!sortOrder.Enabled)
            {
                // Moving the spinner back raises another ItemSelected, which the equality check
                // above then ends.
                _sortOrderSpinner.SetSelection(SearchResultsViewModel.SortOrderList.IndexOf(_selectedSortOrder));
                return;
            }

            _selectedSortOrder = sortOrder;
            if (SelectedSortOrderChanged != null)
            {
                SelectedSortOrderChanged(this, EventArgs.Empty);
            }
        }

        private class NeurologistListAdapter : BaseAdapter<NeurologistDisplay>
        {
            private readonly Context _context;
            private readonly List<NeurologistDisplay> _neurologistList;

            public NeurologistListAdapter(Context context, List<NeurologistDisplay> neurologistList)
            {
                _context = context;
                _neurologistList = neurologistList;
            }

            public override NeurologistDisplay this[int position]
            {
                get { return _neurologistList[position]; }
            }

            public override int Count
            {
                get { return _neurologistList.Count; }
            }

            public override long GetItemId(int position)
            {
                // The position doubles as the id, since rows have no other key here.
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled row view is reused when the list offers one, so every label is set
                // again for the new item.
                var view = convertView ?? LayoutInflater.From(_context).Inflate(Resource.Layout.neurologist_search_list_item, parent, false);
                var neurologist = _neurologistList[position];
                view.FindViewById<TextView>(Resource.Id.name_label).Text = neurologist.Name;
                view.FindViewById<TextView>(Resource.Id.address_label).Text = neurologist.AddressLine1 + ", " + neurologist.AddressLine2;
                view.FindViewById<TextView>(Resource.Id.distance_label).Text = neurologist.DistanceText;
                return view;
            }
        }
    }
}

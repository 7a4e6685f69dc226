/*
 * Coordinates a three-tab neurologist screen (map, list and search) around one search-results view
 * model and one search view model. The constructor starts the location service, builds the child
 * view models, wires the search view model's SearchSelected callback and subscribes to location
 * messages on the main thread. It then seeds both children with any last known position.
 * SetInitialTab runs an automatic nearby search when a position is known and opens the search tab
 * otherwise. Searches run on a background task, with IsBusy set around them.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using JALTATO.FindNeurologistApi.Services.Location;
using JALTATO.FindNeurologistApi.Model;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	public class NeurologistTabViewModel 
		: MvxViewModel
	{
		public NeurologistTabViewModel (ILocationService locationService, IMvxMessenger messenger)
		{
			_locationService = locationService;
			_locationService.Start();
			MapViewModel = Mvx.IocConstruct<NeurologistSearchResultsViewModel>();
			// The map tab and the list tab share this one instance, so both show the same result
			// set.
			SearchResultsViewModel = MapViewModel;
			SearchViewModel = Mvx.IocConstruct<NeurologistSearchViewModel>();
			SearchViewModel.SearchSelected = SearchSelected;
			// The token is kept in a field, because an MvvmCross messenger subscription lasts only
			// while its token is referenced.
			_token = messenger.SubscribeOnMainThread<LocationMessage>(OnLocationUpdate);
			// This runs last because OnLocationUpdate writes to both child view models, which must
			// already exist.
			GetInitialLocation();
		}

		public const int TabIndex0Map = 0;
		public const int TabIndex1List = 1;
		public const int TabIndex2Search = 2;
		readonly ILocationService _locationService;
		int _selectedTabIndex;
		MvxSubscriptionToken _token;

		bool _isBusy;
		public bool IsBusy
		{
			get{ return _isBusy; }
			set{
				_isBusy = value; 
				RaisePropertyChanged (() => IsBusy);
			}
		}

		public CoordinatesModel Coordinates
		{
			// Location state is read from the search view model, which OnLocationUpdate keeps in
			// step with the results view model.
			get{ return SearchViewModel.CurrentLocationCoordinates; }
		}

		public bool IsCurrentLocationKnown
		{
			get{ return Coordinates != null; }
		}

		public NeurologistSearchResultsViewModel MapViewModel { get; set; }

		public NeurologistSearchResultsViewModel SearchResultsViewModel { get; set; }

		public NeurologistSearchViewModel SearchViewModel { get; set; }

		public int SelectedTabIndex
		{
			get{ return _selectedTabIndex; }
			set{
				_selectedTabIndex = value; 
				RaisePropertyChanged(() => SelectedTabIndex);
			}
		}

		void GetInitialLocation()
		{
			CoordinatesModel coordinates;
			if (_locationService.TryGetLatestLocation (out coordinates))
				OnLocationUpdate (coordinates);
		}

		void OnLocationUpdate(CoordinatesModel coordinates)
		{
			// Null fixes are ignored, so a missing reading never clears a known position.
			if (coordinates == null)
				return;
			SearchResultsViewModel.CurrentLocationCoordinates = coordinates;
			SearchViewModel.CurrentLocationCoordinates = coordinates;
		}

		void OnLocationUpdate (LocationMessage location)
		{
			OnLocationUpdate (location.Coordinates);
		}

		async void SearchSelected(SearchCriteria searchCriteria)
		{
			IsBusy = true;
			// The search runs off the UI thread, and IsBusy is cleared before the result count is
			// checked.
			await Task.Run (() => SearchResultsViewModel.SearchNeurologists (searchCriteria));
			IsBusy = false;
			// Empty results show an alert and leave the tab unchanged. Otherwise radius searches
			// switch to the map tab (0) and all other searches switch to the list tab (1).
			if (SearchResultsViewModel.NeurologistList.Count == 0)
				Cirrious.CrossCore.Mvx.Resolve<Chance.MvvmCross.Plugins.UserInteraction.IUserInteraction>().Alert("No results in our database match your search. Try to broaden your search for more results.");
			else
				SelectedTabIndex = searchCriteria.HasFilterByLocationRadiusCoordinates ? TabIndex0Map : TabIndex1List;
		}
		
		public async void SetInitialTab()
		{
			if (IsCurrentLocationKnown) {
				IsBusy = true;
				await Task.Run (() => DoSearch ());
				IsBusy = false;
			} else {
				SelectedTabIndex = NeurologistTabViewModel.TabIndex2Search;
				// Without a position, the search tab opens with the current-location option turned
				// off and the count text set to "0 results".
				SearchViewModel.UseCurrentLocation = false;
				SearchResultsViewModel.SetNeurologistCountText (0);
			}
		}

		void DoSearch()
		{
			// This is the nearby search: the same position serves as the distance origin and as
			// the radius filter's centre.
			var searchCriteria = new SearchCriteria
			{
				CurrentLocationCoordinates = Coordinates,
				FilterByLocationRadiusCoordinates = Coordinates,
				FilterByCurrentLocation = Coordinates != null
			};
			SearchResultsViewModel.SearchNeurologists (searchCriteria);
		}
	}
}

/*
 * Holds the results of one neurologist search and exposes them both as a sortable list and as a
 * map area. SearchNeurologists stores the criteria, queries the data service and builds a fresh
 * MapAreaModel from the results' coordinates. SelectedSortOrder then switches NeurologistList
 * between the result set's by-name and by-distance lists, and name order is the starting choice.
 * Location updates arrive through CurrentLocationCoordinates, which sets IsCurrentLocationKnown.
 * That flag enables the distance sort only while a position is known and pushes the position into
 * the current map area.
 */
using System;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.DataAccess;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using System.Collections.Generic;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	public class NeurologistSearchResultsViewModel 
		: MvxViewModel
	{
		public NeurologistSearchResultsViewModel (IDataService dataService, IAnalyticsService analyticsService)
		{
			_dataService = dataService;
			_analyticsService = analyticsService;
			// The distance sort is created with false; afterwards its Enabled flag follows
			// IsCurrentLocationKnown.
			_distanceSortOrder = new NeurologistSortOrder ("Sort by distance", NeurologistSortOrderTypeDistance, false);
			var nameSortOrder = new NeurologistSortOrder ("Sort by name", NeurologistSortOrderTypeName, true);
			_sortOrderList = new List<NeurologistSortOrder> ();
			_sortOrderList.Add (_distanceSortOrder);
			_sortOrderList.Add (nameSortOrder);
			_selectedSortOrder = nameSortOrder;
		}

		/// <summary>
		/// These ids are compared in UpdateNeurologistList to pick which result list is shown.
		/// </summary>
		public const string NeurologistSortOrderTypeDistance = "D";
		public const string NeurologistSortOrderTypeName = "N";

		CoordinatesModel _currentLocationCoordinates;
		IAnalyticsService _analyticsService;
		bool _currentLocationKnown;
		readonly IDataService _dataService;
		readonly NeurologistSortOrder _distanceSortOrder;
		/// <summary>
		/// This is true only while SearchNeurologists forces the distance sort. It makes the
		/// SelectedSortOrder setter skip re-sorting a result set that is about to be replaced.
		/// </summary>
		bool _loadingList;
		MapAreaModel _mapArea;
		string _neurologistCountText = string.Empty;
		List<NeurologistDisplay> _neurologistList;
		NeurologistResultSet _neurologistResultSet;
		SearchCriteria _searchCriteria;
		NeurologistSortOrder _selectedSortOrder;
		List<NeurologistSortOrder> _sortOrderList;

		bool _isBusy;
		public bool IsBusy
		{
			get{ return _isBusy; }
			set{
				_isBusy = value; 
				RaisePropertyChanged (() => IsBusy);
			}
		}

		public CoordinatesModel CurrentLocationCoordinates {
			get { return _currentLocationCoordinates; }
			set { 
				// A new position while the location is already known moves the map's current
				// location, since the known flag below does not change.
				if (value != null && IsCurrentLocationKnown)
				{
					_mapArea.CurrentLocationCoordinates = value;
					MapArea = _mapArea;
				}
				// Order matters here: the map update above tests the old known flag, and the flag
				// is then set from the new value, so a null value marks the location as unknown.
				_currentLocationCoordinates = value;
				IsCurrentLocationKnown = _currentLocationCoordinates != null;
			}
		}

		public bool IsCurrentLocationKnown {
			get { return _currentLocationKnown; }
			set {
				// The early return means the map area and the sort enablement are touched only on
				// a transition, for example from unknown to known.
				if(_currentLocationKnown == value)
					return;
				_currentLocationKnown = value;
				RaisePropertyChanged (() => IsCurrentLocationKnown);
				_distanceSortOrder.Enabled = _currentLocationKnown;
				// If no search has built a map area yet, a new one shows only the position.
				// Otherwise the existing area keeps its results and just receives the new current
				// location.
				if(_mapArea == null)
				{
					var mapArea = new MapAreaModel();
					mapArea.CurrentLocationCoordinates = CurrentLocationCoordinates;
					mapArea.AddDisplayCoordinates(CurrentLocationCoordinates);
					MapArea = mapArea;
				}
				else
				{
					_mapArea.CurrentLocationCoordinates = CurrentLocationCoordinates;
					// Assigning the same object back raises the change notification, so bound maps
					// redraw.
					MapArea = _mapArea;
				}
			}
		}

		public MapAreaModel MapArea {
			get { return _mapArea; }
			set { 
				_mapArea = value;
				RaisePropertyChanged (() => MapArea);
			}
		}

		public ICommand NavigateDetailCommand
		{
			// A new command object is created on every read.
			get{ return new MvxCommand<NeurologistDisplay>(NavigateDetail); } 
		}

		public string NeurologistCountText
		{
			get{ return _neurologistCountText; }
			set{
				_neurologistCountText = value;
				RaisePropertyChanged (() => NeurologistCountText);
			}
		}

		public List<NeurologistDisplay> NeurologistList
		{
			get{ return _neurologistList; }
			set{
				_neurologistList = value;
				RaisePropertyChanged (() => NeurologistList);
				// Every list assignment refreshes the count text; for example, a list of 12 items
				// gives "12 results".
				SetNeurologistCountText (_neurologistList.Count);
			}
		}

		public NeurologistSortOrder SelectedSortOrder
		{
			get{ return _selectedSortOrder; } 
			set
			{
				_selectedSortOrder = value;
				RaisePropertyChanged (() => SelectedSortOrder);
				// Before any search there is nothing to re-sort, so the setter only records the
				// choice.
				if(_searchCriteria == null)
					return;
				// The latest position is copied into the criteria so that recomputed distances use
				// it.
				if (CurrentLocationCoordinates != null)
					_searchCriteria.CurrentLocationCoordinates = CurrentLocationCoordinates;
				if (_neurologistResultSet != null && !_loadingList) 
				{
					// Distances are recomputed from the criteria's location before the lists are
					// switched, so the distance order reflects the newest position.
					_neurologistResultSet.SetCoordinates(_searchCriteria.CurrentLocationCoordinates);
					UpdateNeurologistList ();
				}
			}
		}

		public List<NeurologistSortOrder> SortOrderList
		{
			get{ return _sortOrderList; }
			set{ 
				_sortOrderList = value;
				RaisePropertyChanged (() => SortOrderList);
			}
		}

		void NavigateDetail(NeurologistDisplay neurologist)
		{
			var request = new NeurologistDetailViewModel.InitPackage { Id = neurologist.Id };
			_analyticsService.NeurologistDetailView(neurologist.Id);
			ShowViewModel<NeurologistDetailViewModel> (request);
		}

		public void SearchNeurologists(SearchCriteria searchCriteria)
		{
			_searchCriteria = searchCriteria;
			_analyticsService.NeurologistResultsView (_searchCriteria);
			// Radius searches always open in distance order. The _loadingList flag stops the
			// setter from re-sorting the previous result set during the switch.
			if (_searchCriteria.HasFilterByLocationRadiusCoordinates) {
				_loadingList = true;
				SelectedSortOrder = _distanceSortOrder;
				_loadingList = false;
			}
			_neurologistResultSet = _dataService.SearchNeurologist (searchCriteria);
			UpdateNeurologistList ();
			var mapArea = new MapAreaModel ();
			mapArea.NeurologistSearchResultSet = _neurologistResultSet;
			mapArea.CurrentLocationCoordinates = CurrentLocationCoordinates;
			// The map shows every result that has coordinates, taken from the by-name list;
			// results without coordinates are skipped.
			foreach (var neurologist in _neurologistResultSet.NeurologistByNameList) {
				if (neurologist.HasCoordinates)
					mapArea.AddDisplayCoordinates (neurologist.GetCoordinates ());
			}
			// The current position is added to the map view only when the search filtered by it
			// and a position is known.
			if (searchCriteria.FilterByCurrentLocation && IsCurrentLocationKnown)
				mapArea.AddDisplayCoordinates (CurrentLocationCoordinates);
			// If there is nothing to show, for example when no result has coordinates and there is
			// no position, the map falls back to its default area.
			if (!mapArea.HasDisplayCoordinates)
				mapArea.AddDefaultDisplayCoordinates ();
			MapArea = mapArea;
		}

		public void SetNeurologistCountText(int count)
		{
			NeurologistCountText = count + " results";
		}
		
		void UpdateNeurologistList()
		{
			// Only the two known ids change the list; any other id leaves NeurologistList as it
			// was.
			if (_selectedSortOrder.Id == NeurologistSortOrderTypeDistance )
				NeurologistList = _neurologistResultSet.NeurologistByDistanceList;
			else if (_selectedSortOrder.Id == NeurologistSortOrderTypeName)
				NeurologistList = _neurologistResultSet.NeurologistByNameList;
		}
	}
}

/*
 * Shows neurologist search results on a Google map held in a child SupportMapFragment, with one
 * marker per neurologist plus a current-location marker. MapArea is bound two-way to the view
 * model, and each assignment redraws the map. Drawing waits until the first camera change sets
 * _mapInitialized. Tapping a marker's info window looks up that marker's neurologist and runs the
 * bound SelectedCommand with it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Droid.Helper;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.ViewModels;

namespace SolmeMex.Droid.Views
{
	public class NeurologistMapFragment : MvxFragment
	{
		private MapAreaModel _mapArea;
		private SupportMapFragment _mapFragment;
		private bool _mapInitialized;
		private ICommand _selectedCommand;
		private readonly List<Marker> _markerList = new List<Marker>();
		/// <summary>
		/// Maps each marker's Id to its neurologist. It is cleared and refilled together with
		/// _markerList, so lookups always match the markers on the map.
		/// </summary>
		private readonly Dictionary<string, NeurologistDisplay> _markerNeurologistDictionary = new Dictionary<string, NeurologistDisplay>();
			
		public MapAreaModel MapArea
		{
			get
			{
				return _mapArea;
			}
			set
			{
				// Null assignments are ignored, so the previous area stays and the map is not
				// redrawn.
				if (value == null)
				{
					return;
				}

				_mapArea = value;
				UpdateMap();
			}
		}

		public ICommand SelectedCommand
		{
			get
			{
				return this._selectedCommand;
			}
			set
			{
				this._selectedCommand = value;
			}
		}

		public Marker CurrentLocationMarker { get; set; }

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			// Reuses a map fragment the child manager already holds, such as one restored after
			// recreation, and creates a new one only when none is found.
			_mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.map);

			if (_mapFragment == null)
			{
				_mapFragment = new SupportMapFragment();
				var mapFragmentTransaction = ChildFragmentManager.BeginTransaction();
				mapFragmentTransaction.Replace(Resource.Id.map, _mapFragment);
				mapFragmentTransaction.Commit();
			}

			var bindingTarget = this.CreateInlineBindingTarget<NeurologistSearchResultsViewModel>();

			this.Bind(bindingTarget, s => s.SelectedCommand, vm => vm.NavigateDetailCommand);
			// Two-way binding, so every incoming value goes through the setter and UpdateMap.
			this.Bind(bindingTarget, v => v.MapArea, vm => vm.MapArea, string.Empty, mode: MvxBindingMode.TwoWay);
		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			return this.BindingInflate(Resource.Layout.map_view_fragment, null);
		}


		public override void OnResume()
		{
			base.OnResume();

			if (!_mapInitialized)
			{
				// Removing before adding keeps a single subscription when OnResume runs more than
				// once before the first camera change.
				_mapFragment.Map.CameraChange -= MapOnCameraChange;
				_mapFragment.Map.CameraChange += MapOnCameraChange;
				_mapFragment.Map.InfoWindowClick -= MapOnInfoWindowClick;
				_mapFragment.Map.InfoWindowClick += MapOnInfoWindowClick;
			}
		}

		private void MapOnCameraChange(object sender, GoogleMap.CameraChangeEventArgs cameraChangeEventArgs)
		{
			if (!this._mapInitialized)
			{
				_mapInitialized = true;

				// With no area yet, the camera moves to the coordinates of a fresh MapAreaModel
				// instead of drawing markers.
				if (_mapArea == null)
				{
					var mapArea = new MapAreaModel();
					SetMapZoom(mapArea.GetCoordinatesOrDefault(), false);
					return;
				}

				UpdateMap(false);
			}

		}

		private void MapOnInfoWindowClick(object sender, GoogleMap.InfoWindowClickEventArgs infoWindowClickEventArgs)
		{
			if (_markerNeurologistDictionary.ContainsKey(infoWindowClickEventArgs.Marker.Id))
			{
				var person = _markerNeurologistDictionary[infoWindowClickEventArgs.Marker.Id];

				if (this._selectedCommand != null)
                {
                    this._selectedCommand.Execute(person);
                }
			}
				
		}

		private void SetMapZoom(List<CoordinatesModel> coordinatesList, bool animate = true)
		{
			var cameraUpdate =
				CameraUpdateFactory.NewLatLngBounds(coordinatesList.GetLatLngBounds(), 70);

			if (animate)
				_mapFragment.Map.AnimateCamera(cameraUpdate);
			else
				_mapFragment.Map.MoveCamera(cameraUpdate);
		}

		private void UpdateMap(bool animate = true)
		{
			if (!_mapInitialized)
			{
				return;
			}

			if (_mapArea == null)
			{
				return;
			}


			if (_mapArea.HasCurrentLocation)
			{
				if (CurrentLocationMarker == null)
				{
					var currentLocationMarkerOptions =
						_mapArea.CurrentLocationCoordinates.GetCurrentLocationMarker();

					CurrentLocationMarker = _mapFragment.Map.AddMarker(currentLocationMarkerOptions);
				}
				else
				{
					// The location marker is created once and is only moved afterwards.
					CurrentLocationMarker.Position = _mapArea.CurrentLocationCoordinates.ToLatLng();
				}
			}

			if (_mapArea.HasNeurologistList)
			{
				// All previous neurologist markers are removed first, so a new result set replaces
				// the old markers rather than adding to them.
				foreach (var marker in _markerList)
				{
					marker.Remove();
				}

				_markerNeurologistDictionary.Clear();
				_markerList.Clear();

				foreach (var neurologist in _mapArea.NeurologistSearchResultSet.NeurologistByNameList)
				{
                    var option = neurologist.GetNeurologistMarkerOptions(true);
                    var marker = _mapFragment.Map.AddMarker(option);
				    _markerNeurologistDictionary.Add(marker.Id, neurologist);

                    _markerList.Add(marker);
				}
			}

			if (_mapArea.HasDisplayCoordinates)
			{
				SetMapZoom(_mapArea.GetCoordinatesOrDefault(), animate);
			}
		}
	}
}

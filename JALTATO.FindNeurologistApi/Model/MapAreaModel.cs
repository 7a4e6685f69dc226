using System.Collections.Generic;
using System.Linq;
using JALTATO.FindNeurologistApi.Helper;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// What a map shows: the points its camera must frame, the current location and the result
	/// set whose neurologists are pinned.
	/// </summary>
	public class MapAreaModel
	{
		// Corners of the contiguous United States, framed when there is nothing else to show.
		static readonly CoordinatesModel[] _defaultCoordinates = {
			new CoordinatesModel { Latitude = 24.5, Longitude = -124.8 },
			new CoordinatesModel { Latitude = 49.4, Longitude = -66.9 }
		};
		readonly List<CoordinatesModel> _displayCoordinatesList = new List<CoordinatesModel> ();
		double _singleLocationPaddingRadiusMiles = 5;

		public CoordinatesModel CurrentLocationCoordinates { get; set; }

		public bool HasCurrentLocation
		{
			get { return CurrentLocationCoordinates != null; }
		}

		public bool HasDisplayCoordinates
		{
			get { return _displayCoordinatesList.Count > 0; }
		}

		public bool HasNeurologistList
		{
			get { return NeurologistSearchResultSet != null; }
		}

		public NeurologistResultSet NeurologistSearchResultSet { get; set; }

		/// <summary>
		/// When all display points are one place, the area reaches this far around it.
		/// </summary>
		public double SingleLocationPaddingRadiusMiles
		{
			get { return _singleLocationPaddingRadiusMiles; }
			set { _singleLocationPaddingRadiusMiles = value; }
		}

		public void AddDisplayCoordinates (CoordinatesModel coordinates)
		{
			_displayCoordinatesList.Add (coordinates);
		}

		public void AddDefaultDisplayCoordinates ()
		{
			_displayCoordinatesList.AddRange (_defaultCoordinates);
		}

		/// <summary>
		/// The points to frame: the display points, two padded corners around a single place, or
		/// the default area when there are none.
		/// </summary>
		public List<CoordinatesModel> GetCoordinatesOrDefault ()
		{
			if (!HasDisplayCoordinates)
				return _defaultCoordinates.ToList ();
			var first = _displayCoordinatesList [0];
			if (_displayCoordinatesList.Any (c => c.Latitude != first.Latitude || c.Longitude != first.Longitude))
				return _displayCoordinatesList.ToList ();
			var latitudeDegrees = DistanceHelper.GetLatitudeDegreesFromMiles (SingleLocationPaddingRadiusMiles);
			var longitudeDegrees = DistanceHelper.GetLongitudeDegreesFromMiles (first.Latitude, SingleLocationPaddingRadiusMiles);
			return new List<CoordinatesModel> {
				new CoordinatesModel { Latitude = first.Latitude - latitudeDegrees, Longitude = first.Longitude - longitudeDegrees },
				new CoordinatesModel { Latitude = first.Latitude + latitudeDegrees, Longitude = first.Longitude + longitudeDegrees }
			};
		}
	}
}

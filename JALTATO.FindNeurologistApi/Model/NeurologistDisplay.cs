using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JALTATO.FindNeurologistApi.Helper;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// A neurologist as the list, the map and the detail show it, with the distance from the last
	/// position given to SetDistance.
	/// </summary>
	public class NeurologistDisplay
	{
		readonly Neurologist _neurologist;

		public NeurologistDisplay (Neurologist neurologist)
		{
			_neurologist = neurologist;
			SubSpecialtyList = neurologist.SubSpecialtyList ?? new List<NeurologistSubspecialtyName> ();
		}

		public int Id
		{
			get { return _neurologist.Id; }
		}

		public string LastName
		{
			get { return _neurologist.LastName; }
		}

		public string Name
		{
			get { return _neurologist.FirstName + " " + _neurologist.LastName; }
		}

		public string AddressLine1
		{
			get {
				if (string.IsNullOrEmpty (_neurologist.Address2))
					return _neurologist.Address1;
				return _neurologist.Address1 + ", " + _neurologist.Address2;
			}
		}

		public string AddressLine2
		{
			get { return _neurologist.City + ", " + _neurologist.State + " " + _neurologist.Zip; }
		}

		/// <summary>
		/// Ten digits as (312) 555-0100; any other number as given; empty without a phone.
		/// </summary>
		public string PhoneFormatted
		{
			get {
				var digits = PhoneDigitsOnly;
				if (digits.Length == 10)
					return string.Format ("({0}) {1}-{2}", digits.Substring (0, 3), digits.Substring (3, 3), digits.Substring (6));
				return _neurologist.Phone ?? string.Empty;
			}
		}

		public string PhoneDigitsOnly
		{
			get { return new string ((_neurologist.Phone ?? string.Empty).Where (char.IsDigit).ToArray ()); }
		}

		/// <summary>
		/// Miles, or null without coordinates on either side.
		/// </summary>
		public double? Distance { get; private set; }

		public string DistanceText
		{
			get { return Distance.HasValue ? string.Format (CultureInfo.InvariantCulture, "{0:0.0} miles", Distance.Value) : string.Empty; }
		}

		public bool HasCoordinates
		{
			get { return _neurologist.Latitude.HasValue && _neurologist.Longitude.HasValue; }
		}

		public List<NeurologistSubspecialtyName> SubSpecialtyList { get; private set; }

		public bool HasSubSpecialtyList
		{
			get { return SubSpecialtyList.Count > 0; }
		}

		/// <summary>
		/// Null when the neurologist has no coordinates.
		/// </summary>
		public CoordinatesModel GetCoordinates ()
		{
			if (!HasCoordinates)
				return null;
			return new CoordinatesModel { Latitude = _neurologist.Latitude.Value, Longitude = _neurologist.Longitude.Value };
		}

		public void SetDistance (CoordinatesModel coordinates)
		{
			if (coordinates == null || !HasCoordinates)
				Distance = null;
			else
				Distance = DistanceHelper.CalculateDistance (coordinates.Latitude, coordinates.Longitude, _neurologist.Latitude.Value, _neurologist.Longitude.Value);
		}
	}
}

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// What the search form asks for; empty fields do not filter.
	/// </summary>
	public class SearchCriteria
	{
		public string LastName { get; set; }
		public string City { get; set; }
		public string Zip { get; set; }
		public string CityOrZip { get; set; }
		public string State { get; set; }
		public string SubSpecialty { get; set; }
		/// <summary>
		/// Where distances are measured from.
		/// </summary>
		public CoordinatesModel CurrentLocationCoordinates { get; set; }
		/// <summary>
		/// The centre of a radius search.
		/// </summary>
		public CoordinatesModel FilterByLocationRadiusCoordinates { get; set; }
		public bool HasFilterByLocationRadiusCoordinates
		{
			get { return FilterByLocationRadiusCoordinates != null; }
		}
		public bool FilterByCurrentLocation { get; set; }
	}
}

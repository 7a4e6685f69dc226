using SQLite;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// The centre of a ZIP code area.
	/// </summary>
	public class ZipCoordinates
	{
		[PrimaryKey]
		public string Zip { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}

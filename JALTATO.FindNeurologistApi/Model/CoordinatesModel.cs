namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// A position in degrees.
	/// </summary>
	public class CoordinatesModel
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}

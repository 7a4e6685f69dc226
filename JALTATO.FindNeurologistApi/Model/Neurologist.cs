using System.Collections.Generic;
using SQLite;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// One row of the neurologist table. Latitude and Longitude are null for an address that has
	/// not been located.
	/// </summary>
	public class Neurologist
	{
		[PrimaryKey]
		public int Id { get; set; }
		public string FirstName { get; set; }
		[Indexed]
		public string LastName { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public string Phone { get; set; }
		public double? Latitude { get; set; }
		public double? Longitude { get; set; }
		/// <summary>
		/// Filled by the repository when one neurologist is read.
		/// </summary>
		[Ignore]
		public List<NeurologistSubspecialtyName> SubSpecialtyList { get; set; }
	}
}

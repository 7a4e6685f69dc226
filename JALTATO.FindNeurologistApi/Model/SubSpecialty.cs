using SQLite;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// A subspecialty that some neurologist has.
	/// </summary>
	public class SubSpecialty
	{
		[PrimaryKey]
		public string Name { get; set; }

		public override string ToString ()
		{
			return Name;
		}
	}
}

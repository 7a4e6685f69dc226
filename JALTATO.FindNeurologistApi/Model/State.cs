using SQLite;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// A state that has neurologists, by its postal abbreviation.
	/// </summary>
	public class State
	{
		[PrimaryKey]
		public string Abbreviation { get; set; }

		public override string ToString ()
		{
			return Abbreviation;
		}
	}
}

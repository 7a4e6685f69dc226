using SQLite;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// One subspecialty of one neurologist.
	/// </summary>
	public class NeurologistSubspecialtyName
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		[Indexed]
		public int NeurologistId { get; set; }
		public string Name { get; set; }
	}
}

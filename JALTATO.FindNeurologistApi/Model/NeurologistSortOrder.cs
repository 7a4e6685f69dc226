namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// One entry of the sort order picker.
	/// </summary>
	public class NeurologistSortOrder
	{
		public NeurologistSortOrder (string name, string id, bool enabled)
		{
			Name = name;
			Id = id;
			Enabled = enabled;
		}

		public string Name { get; private set; }
		public string Id { get; private set; }
		public bool Enabled { get; set; }

		public override string ToString ()
		{
			return Name;
		}
	}
}

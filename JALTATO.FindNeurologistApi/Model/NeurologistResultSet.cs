using System.Collections.Generic;
using System.Linq;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// One search's neurologists in two orders: by name, and by distance with the unmeasured last.
	/// </summary>
	public class NeurologistResultSet
	{
		public NeurologistResultSet (List<NeurologistDisplay> neurologistList, CoordinatesModel coordinates)
		{
			NeurologistByNameList = neurologistList.OrderBy (n => n.LastName).ThenBy (n => n.Name).ToList ();
			SetCoordinates (coordinates);
		}

		public List<NeurologistDisplay> NeurologistByNameList { get; private set; }

		public List<NeurologistDisplay> NeurologistByDistanceList { get; private set; }

		/// <summary>
		/// Measures every distance again from the coordinates (none when null) and re-sorts the
		/// distance list; ties keep name order.
		/// </summary>
		public void SetCoordinates (CoordinatesModel coordinates)
		{
			foreach (var neurologist in NeurologistByNameList)
				neurologist.SetDistance (coordinates);
			NeurologistByDistanceList = NeurologistByNameList.OrderBy (n => n.Distance ?? double.MaxValue).ToList ();
		}
	}
}

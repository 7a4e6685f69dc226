/*
 * Declares the read operations view models use: state and subspecialty lists, one neurologist's
 * display model by id, and criteria searches.
 */
using System.Collections.Generic;
using JALTATO.FindNeurologistApi.Model;

namespace JALTATO.FindNeurologistApi.Services.DataAccess
{
	public interface IDataService
	{
		List<State> AllStates ();
		List<SubSpecialty> AllSubSpecialties ();
		NeurologistDisplay GetNeurologist (int id);
		NeurologistResultSet SearchNeurologist(SearchCriteria searchCriteria);
	}
}

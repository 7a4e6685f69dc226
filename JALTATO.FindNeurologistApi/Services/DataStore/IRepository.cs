/*
 * Declares a store that is filled through its two Load methods and queried for states,
 * subspecialties, neurologists, zip coordinates and searches, and that reports whether the
 * neurologist list has been loaded.
 */
using System.Collections.Generic;
using JALTATO.FindNeurologistApi.Model;

namespace JALTATO.FindNeurologistApi.Services.DataStore
{
	public interface IRepository
	{
		bool IsNeurologistListLoaded { get; }
		List<State> AllStates();
		List<SubSpecialty> AllSubSpecialties();
		Neurologist GetNeurologist(int id);
		ZipCoordinates GetZipCoordinates(string zip);
		void LoadNeurologistList(List<Neurologist> neurologistList, List<NeurologistSubspecialtyName> neurologistSubspecialtyNameList);
		void LoadZipCoordinatesList(List<ZipCoordinates> zipCoordinatesList);
		List<Neurologist> SearchNeurologist(SearchCriteria searchCriteria);
	}
}

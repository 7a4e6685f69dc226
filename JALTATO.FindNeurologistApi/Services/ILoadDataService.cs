/*
 * Declares the step that fills the neurologist list and the zip coordinate list, plus a flag that
 * reports whether the neurologist list is ready.
 */
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.DataStore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using JALTATO.FindNeurologistApi.Services.Location;
using Newtonsoft.Json;

namespace JALTATO.FindNeurologistApi.Services
{
	public interface ILoadDataService
	{
		bool IsNeurologistListLoaded { get; }
		void LoadNeurologistList();
		void LoadZipCoordinatesList();
	}
}

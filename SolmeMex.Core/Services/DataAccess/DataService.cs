using System.Collections.Generic;
using System.Linq;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services;
using JALTATO.FindNeurologistApi.Services.DataAccess;
using JALTATO.FindNeurologistApi.Services.DataStore;

namespace SolmeMex.Core.Services.DataAccess
{
    /// <summary>
    /// The view models' reads. The bundled data is loaded into the repository before the first
    /// read that finds it missing.
    /// </summary>
    public class DataService : IDataService
    {
        private readonly ILoadDataService _loadDataService;
        private readonly IRepository _repository;

        public DataService(IRepository repository, ILoadDataService loadDataService)
        {
            _repository = repository;
            _loadDataService = loadDataService;
        }

        public List<State> AllStates()
        {
            EnsureDataLoaded();
            return _repository.AllStates();
        }

        public List<SubSpecialty> AllSubSpecialties()
        {
            EnsureDataLoaded();
            return _repository.AllSubSpecialties();
        }

        /// <summary>
        /// Null for an id the data does not hold.
        /// </summary>
        public NeurologistDisplay GetNeurologist(int id)
        {
            EnsureDataLoaded();
            var neurologist = _repository.GetNeurologist(id);
            return neurologist == null ? null : new NeurologistDisplay(neurologist);
        }

        /// <summary>
        /// Distances are measured from the criteria's CurrentLocationCoordinates.
        /// </summary>
        public NeurologistResultSet SearchNeurologist(SearchCriteria searchCriteria)
        {
            EnsureDataLoaded();
            var neurologistList = _repository.SearchNeurologist(searchCriteria).Select(n => new NeurologistDisplay(n)).ToList();
            return new NeurologistResultSet(neurologistList, searchCriteria.CurrentLocationCoordinates);
        }

        private void EnsureDataLoaded()
        {
            // ZIPs first: the neurologist list marks the whole load as done.
            if (_loadDataService.IsNeurologistListLoaded)
                return;
            _loadDataService.LoadZipCoordinatesList();
            _loadDataService.LoadNeurologistList();
        }
    }
}

/*
 * Fills the repository from JSON text resources. Each list is read through the resource loader,
 * deserialised by the MvvmCross JSON converter and handed to the matching repository loader. The
 * neurologist load is skipped when the repository already holds neurologists, while ZIP centres
 * are replaced on every call.
 */
using System.Collections.Generic;
using Cirrious.CrossCore.Platform;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services;
using JALTATO.FindNeurologistApi.Services.DataStore;

namespace SolmeMex.Core.Services
{
    /// <summary>
    /// Reads the bundled neurologist and ZIP data (Assets/Json) into the repository.
    /// </summary>
    public class LoadDataService : ILoadDataService
    {
        private const string NeurologistListPath = "Json/neurologists.json";
        private const string NeurologistSubspecialtyNameListPath = "Json/neurologistSubspecialtyNames.json";
        private const string ZipCoordinatesListPath = "Json/zipCoordinates.json";

        private readonly IMvxJsonConverter _jsonConverter;
        private readonly IRepository _repository;
        private readonly IMvxResourceLoader _resourceLoader;

        public LoadDataService(IRepository repository, IMvxResourceLoader resourceLoader, IMvxJsonConverter jsonConverter)
        {
            _repository = repository;
            _resourceLoader = resourceLoader;
            _jsonConverter = jsonConverter;
        }

        public bool IsNeurologistListLoaded
        {
            get { return _repository.IsNeurologistListLoaded; }
        }

        /// <summary>
        /// Does nothing once the list is loaded.
        /// </summary>
        public void LoadNeurologistList()
        {
            if (IsNeurologistListLoaded)
                return;
            // Both files are read and deserialised before the repository call starts, so a read or
            // parse failure throws before any table is cleared.
            _repository.LoadNeurologistList(Read<List<Neurologist>>(NeurologistListPath),
                Read<List<NeurologistSubspecialtyName>>(NeurologistSubspecialtyNameListPath));
        }

        public void LoadZipCoordinatesList()
        {
            _repository.LoadZipCoordinatesList(Read<List<ZipCoordinates>>(ZipCoordinatesListPath));
        }

        private T Read<T>(string path)
        {
            // T must match the shape of the JSON in the file at path, or the converter cannot
            // produce the list.
            return _jsonConverter.DeserializeObject<T>(_resourceLoader.GetTextResource(path));
        }
    }
}

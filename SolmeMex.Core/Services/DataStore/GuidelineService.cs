/*
 * Loads six guideline content trees from JSON text resources and keeps them in static properties
 * that GuidelineViewModel reads directly. LoadGuidelinesList fetches each file under the given
 * root folder through the resource loader, deserializes it into a list of ContentElementModel and
 * stores it. The static lists are shared by every instance, so a later load replaces them for all
 * readers. They are null until a load has run, so callers must load before reading them.
 */
using System;

using Cirrious.CrossCore.Platform;

using SolmeMex.Core.Model;
using System.Collections.Generic;

namespace SolmeMex.Core.Services.DataStore
{
    public class GuidelineService : IGuidelineService
    {
        private readonly IMvxJsonConverter _jsonConverter;
        private readonly IMvxResourceLoader _resourceLoader;

        /// <summary>
        /// These are static, so the content outlives any single service instance and is visible to
        /// any class that reads the properties. They are null until LoadGuidelinesList assigns
        /// them.
        /// </summary>
        private static List<ContentElementModel> _patientGuidelines;
        private static List<ContentElementModel> _cliniciansGuidelines;
        private static List<ContentElementModel> _cmdPatientGuidelines;
        private static List<ContentElementModel> _cmdCliniciansGuidelines;
        private static List<ContentElementModel> _fshPatientGuidelines;
        private static List<ContentElementModel> _fshCliniciansGuidelines;

        public static List<ContentElementModel> PatientGuidelines
        {
            get { return _patientGuidelines; }
            set { _patientGuidelines = value; }
        }

        public static List<ContentElementModel> CliniciansGuidelines
        {
            get { return _cliniciansGuidelines; }
            set { _cliniciansGuidelines = value; }
        }

        public static List<ContentElementModel> CmdPatientGuidelines
        {
            get { return _cmdPatientGuidelines; }
            set { _cmdPatientGuidelines = value; }
        }

        public static List<ContentElementModel> CmdCliniciansGuidelines
        {
            get { return _cmdCliniciansGuidelines; }
            set { _cmdCliniciansGuidelines = value; }
        }

        public static List<ContentElementModel> FshPatientGuidelines
        {
            get { return _fshPatientGuidelines; }
            set { _fshPatientGuidelines = value; }
        }

        public static List<ContentElementModel> FshCliniciansGuidelines
        {
            get { return _fshCliniciansGuidelines; }
            set { _fshCliniciansGuidelines = value; }
        }

        public GuidelineService(IMvxResourceLoader resourceLoader, IMvxJsonConverter jsonConverter)
        {
            _resourceLoader = resourceLoader;
            _jsonConverter = jsonConverter;
        }

        /// <summary>
        /// Reads the files in a fixed order: patient, clinician, Cmd patient, Cmd clinician, Fsh
        /// patient, Fsh clinician. Every call reloads all six, even when they are already loaded.
        /// If a read or a parse throws, the exception reaches the caller. The lists assigned before
        /// the failure keep their new values, and the later ones keep their previous values.
        /// </summary>
        public void LoadGuidelinesList(string rootPath)
        {
            string jsonString = null;
            try
            {
                // With rootPath "Json" this reads "Json/patientGuidelines.json".
                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/patientGuidelines.json", rootPath));
                PatientGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);

                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/clinicianGuidlines.json", rootPath));
                CliniciansGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);

                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/cmdPatientGuidelines.json", rootPath));
                CmdPatientGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);

                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/cmdClinicianGuidelines.json", rootPath));
                CmdCliniciansGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);

                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/fshPatientGuidelines.json", rootPath));
                FshPatientGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);

                jsonString =
                    _resourceLoader.GetTextResource(
                        string.Format("{0}/fshClinicianGuidelines.json", rootPath));
                FshCliniciansGuidelines = _jsonConverter.DeserializeObject<List<ContentElementModel>>(jsonString);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

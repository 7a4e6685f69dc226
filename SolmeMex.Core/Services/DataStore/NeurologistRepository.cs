/*
 * Stores neurologists, their subspecialty names, the derived state and subspecialty lists and ZIP
 * centres in SQLite, and answers the finder's searches from them. Every public member opens its
 * own connection through Open and disposes it before returning, so no connection is shared between
 * calls. The loaders replace whole tables inside a transaction. SearchNeurologist builds a
 * parameterised WHERE clause with a rough coordinate box in SQL, then filters by true distance,
 * orders and truncates in memory.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using JALTATO.FindNeurologistApi.Helper;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.DataStore;
using SQLite;

namespace SolmeMex.Core.Services.DataStore
{
    /// <summary>
    /// The neurologist data in the SQLite file App.DatabaseFileName. States and subspecialties are
    /// those the loaded neurologists have.
    /// </summary>
    public class NeurologistRepository : IRepository
    {
        private readonly ISQLiteConnectionFactory _connectionFactory;

        public NeurologistRepository(ISQLiteConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
            // Creating the tables before any other member runs lets reads work on a new database
            // file; sqlite-net's CreateTable leaves an existing table and its rows in place.
            using (var connection = Open())
            {
                connection.CreateTable<Neurologist>();
                connection.CreateTable<NeurologistSubspecialtyName>();
                connection.CreateTable<State>();
                connection.CreateTable<SubSpecialty>();
                connection.CreateTable<ZipCoordinates>();
            }
        }

        public bool IsNeurologistListLoaded
        {
            get
            {
                using (var connection = Open())
                    return connection.Table<Neurologist>().Count() > 0;
            }
        }

        public List<State> AllStates()
        {
            using (var connection = Open())
                return connection.Table<State>().OrderBy(s => s.Abbreviation).ToList();
        }

        public List<SubSpecialty> AllSubSpecialties()
        {
            using (var connection = Open())
                return connection.Table<SubSpecialty>().OrderBy(s => s.Name).ToList();
        }

        public Neurologist GetNeurologist(int id)
        {
            using (var connection = Open())
            {
                // Find returns null for an unknown id; the subspecialty query is then skipped and
                // null is returned.
                var neurologist = connection.Find<Neurologist>(id);
                if (neurologist != null)
                    neurologist.SubSpecialtyList = connection.Query<NeurologistSubspecialtyName>(
                        "SELECT * FROM NeurologistSubspecialtyName WHERE NeurologistId = ? ORDER BY Name", id);
                return neurologist;
            }
        }

        public ZipCoordinates GetZipCoordinates(string zip)
        {
            using (var connection = Open())
                return connection.Find<ZipCoordinates>(zip);
        }

        /// <summary>
        /// Replaces all neurologists and their subspecialties in one transaction, so the list
        /// counts as loaded only when all of it is there.
        /// </summary>
        public void LoadNeurologistList(List<Neurologist> neurologistList, List<NeurologistSubspecialtyName> neurologistSubspecialtyNameList)
        {
            using (var connection = Open())
            {
                connection.RunInTransaction(() =>
                {
                    connection.DeleteAll<Neurologist>();
                    connection.DeleteAll<NeurologistSubspecialtyName>();
                    connection.DeleteAll<State>();
                    connection.DeleteAll<SubSpecialty>();
                    // Passing false keeps InsertAll from opening its own transaction, since it
                    // already runs inside RunInTransaction.
                    connection.InsertAll(neurologistList, false);
                    connection.InsertAll(neurologistSubspecialtyNameList, false);
                    // The derived lists are filled from the rows just inserted, so these
                    // statements must follow the inserts. DISTINCT gives one row per value, and
                    // neurologists without a state add none.
                    connection.Execute("INSERT INTO State (Abbreviation) SELECT DISTINCT State FROM Neurologist WHERE State IS NOT NULL");
                    connection.Execute("INSERT INTO SubSpecialty (Name) SELECT DISTINCT Name FROM NeurologistSubspecialtyName");
                });
            }
        }

        public void LoadZipCoordinatesList(List<ZipCoordinates> zipCoordinatesList)
        {
            using (var connection = Open())
            {
                connection.RunInTransaction(() =>
                {
                    // ZIP centres are loaded separately from neurologists, so replacing one set
                    // leaves the other untouched.
                    connection.DeleteAll<ZipCoordinates>();
                    connection.InsertAll(zipCoordinatesList, false);
                });
            }
        }

        /// <summary>
        /// Every given field narrows the search. A radius search keeps those within
        /// App.GeographicSearchRadiusMiles of FilterByLocationRadiusCoordinates; a known ZIP keeps
        /// those in it or within that radius of its centre; an unknown ZIP keeps those in it.
        /// Geographic searches keep the nearest App.GeographicSearchMaxResultCount, others the
        /// first by name.
        /// </summary>
        public List<Neurologist> SearchNeurologist(SearchCriteria searchCriteria)
        {
            // conditions and arguments grow together. Each ? is bound by position, so values must
            // be added to arguments in the same order their conditions join the SQL.
            var conditions = new List<string>();
            var arguments = new List<object>();
            if (!string.IsNullOrWhiteSpace(searchCriteria.LastName))
            {
                conditions.Add("LastName LIKE ?");
                // A prefix match: "Smi" becomes "Smi%" and keeps Smith and Smiley.
                arguments.Add(searchCriteria.LastName.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(searchCriteria.City))
            {
                // Equality that ignores ASCII case, so "boston" finds "Boston".
                conditions.Add("City = ? COLLATE NOCASE");
                arguments.Add(searchCriteria.City.Trim());
            }
            if (!string.IsNullOrWhiteSpace(searchCriteria.State))
            {
                conditions.Add("State = ?");
                arguments.Add(searchCriteria.State);
            }
            if (!string.IsNullOrWhiteSpace(searchCriteria.SubSpecialty))
            {
                // The subquery keeps neurologists who have at least one subspecialty row with
                // exactly that name.
                conditions.Add("Id IN (SELECT NeurologistId FROM NeurologistSubspecialtyName WHERE Name = ?)");
                arguments.Add(searchCriteria.SubSpecialty);
            }
            var center = searchCriteria.FilterByLocationRadiusCoordinates;
            if (center != null)
                conditions.Add(AddRadiusBox(center, arguments));
            string zip = null;
            CoordinatesModel zipCenter = null;
            if (!string.IsNullOrWhiteSpace(searchCriteria.Zip))
            {
                zip = searchCriteria.Zip.Trim();
                var zipCoordinates = GetZipCoordinates(zip);
                // The ZIP value goes in before any box bounds because its ? comes first in the OR
                // condition built below.
                arguments.Add(zip);
                if (zipCoordinates == null)
                    conditions.Add("Zip = ?");
                else
                {
                    zipCenter = new CoordinatesModel { Latitude = zipCoordinates.Latitude, Longitude = zipCoordinates.Longitude };
                    // The OR lets a neurologist in that ZIP pass even without coordinates, which
                    // the box test alone would drop because BETWEEN on NULL is not true.
                    conditions.Add("(Zip = ? OR " + AddRadiusBox(zipCenter, arguments) + ")");
                }
            }

            var sql = "SELECT * FROM Neurologist";
            if (conditions.Count > 0)
                sql += " WHERE " + string.Join(" AND ", conditions);
            // Name order is the final order when there is no centre. Otherwise it is the tie order
            // among equal distances, since LINQ's OrderBy is stable.
            sql += " ORDER BY LastName, FirstName";
            List<Neurologist> neurologistList;
            using (var connection = Open())
                neurologistList = connection.Query<Neurologist>(sql, arguments.ToArray());

            // The box above is a quick bound; the radius itself is measured here.
            IEnumerable<Neurologist> result = neurologistList;
            if (center != null)
                result = result.Where(n => GetDistance(n, center) <= App.GeographicSearchRadiusMiles);
            if (zipCenter != null)
                result = result.Where(n => n.Zip == zip || GetDistance(n, zipCenter) <= App.GeographicSearchRadiusMiles);
            if (center != null || zipCenter != null)
                result = result.OrderBy(n => GetDistance(n, center ?? zipCenter));
            // Take applies to every search, so a plain name search also returns at most
            // App.GeographicSearchMaxResultCount rows.
            return result.Take(App.GeographicSearchMaxResultCount).ToList();
        }

        private SQLiteConnection Open()
        {
            // Each call yields a new connection, which the caller must dispose.
            return _connectionFactory.Create(App.DatabaseFileName);
        }

        /// <summary>
        /// A latitude and longitude range around center that holds the search radius.
        /// </summary>
        private static string AddRadiusBox(CoordinatesModel center, List<object> arguments)
        {
            var latitudeDegrees = DistanceHelper.GetLatitudeDegreesFromMiles(App.GeographicSearchRadiusMiles);
            // The longitude span is computed from the centre's latitude as well as the radius; the
            // latitude span comes from the radius alone.
            var longitudeDegrees = DistanceHelper.GetLongitudeDegreesFromMiles(center.Latitude, App.GeographicSearchRadiusMiles);
            // Four values in the order the returned SQL binds them: lowest latitude, highest
            // latitude, lowest longitude, highest longitude.
            arguments.Add(center.Latitude - latitudeDegrees);
            arguments.Add(center.Latitude + latitudeDegrees);
            arguments.Add(center.Longitude - longitudeDegrees);
            arguments.Add(center.Longitude + longitudeDegrees);
            return "(Latitude BETWEEN ? AND ? AND Longitude BETWEEN ? AND ?)";
        }

        /// <summary>
        /// Miles from center, or the largest value without coordinates.
        /// </summary>
        private static double GetDistance(Neurologist neurologist, CoordinatesModel center)
        {
            if (!neurologist.Latitude.HasValue || !neurologist.Longitude.HasValue)
                return double.MaxValue;
            return DistanceHelper.CalculateDistance(center.Latitude, center.Longitude, neurologist.Latitude.Value, neurologist.Longitude.Value);
        }
    }
}

// Stand-in for the MvvmCross community SQLite plugin (Cirrious.MvvmCross.Community.Plugins.Sqlite):
// a connection factory that opens sqlite-net-pcl connections on files in the app's data folder.
// Written from this app's calls; not the library's own code.
using System;
using System.IO;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using SQLite;

namespace Cirrious.MvvmCross.Community.Plugins.Sqlite
{
    public interface ISQLiteConnectionFactory
    {
        SQLiteConnection Create(string address);
    }

    /// <summary>Opens (and creates) the database file named address in DataFolder.</summary>
    public class MvxSQLiteConnectionFactory : ISQLiteConnectionFactory
    {
        /// <summary>The app's data folder: beside the program, unless set (tests set a temporary one).</summary>
        public static string DataFolder = Path.Combine(AppContext.BaseDirectory, "data");

        public SQLiteConnection Create(string address)
        {
            Directory.CreateDirectory(DataFolder);
            return new SQLiteConnection(Path.Combine(DataFolder, address));
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {

        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<ISQLiteConnectionFactory>())
                Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxSQLiteConnectionFactory());
        }
    }
}

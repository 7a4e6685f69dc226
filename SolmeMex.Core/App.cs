/*
 * Sets up dependency injection and the first screen at start-up. Initialize registers every
 * creatable type whose name ends in Repository or Service as a lazy singleton behind its
 * interfaces. It does this for this assembly and for the assembly that holds LocationService. It
 * then resolves IAppSettings and uses its UseTopViewModel flag to pick the start view model.
 */
using System.Reflection;
using JALTATO.FindNeurologistApi.Services.Location;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core.ViewModels;

namespace SolmeMex.Core
{
	public class App : MvxApplication
	{
        public const string DatabaseFileName = "Neurologist3.sql";
        public const int GeographicSearchMaxResultCount = 200;
        public const double GeographicSearchRadiusMiles = 30;
        public const string GuidlinesWebAddress = "https://www.neurologyguides.example/guidelines";

	    public override void Initialize()
	    {
	        CreatableTypes().EndingWith("Repository").AsInterfaces().RegisterAsLazySingleton();
	        CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();

	        var locationAssembly = typeof (LocationService).GetTypeInfo().Assembly;
            CreatableTypes(locationAssembly)
	            .EndingWith("Repository")
	            .AsInterfaces()
	            .RegisterAsLazySingleton();
            CreatableTypes(locationAssembly)
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();
			
	        // This runs after the scans, so any implementation those scans registered can be
	        // resolved here.
	        var appSettings = Mvx.Resolve<IAppSettings>();

	        if (appSettings.UseTopViewModel)
	        {
                RegisterAppStart<AppContainerViewModel>();
	        }
            else
            {
	           RegisterAppStart<HomeViewModel>();
            }
	    }
	}
}

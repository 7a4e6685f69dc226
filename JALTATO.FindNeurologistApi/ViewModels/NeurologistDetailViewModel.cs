/*
 * Backs the neurologist detail screen. Init receives an InitPackage carrying an id and loads that
 * neurologist's display model from the data service into CurrentNeurologist. The call command and
 * GetMapArea both read the loaded model, so they expect Init to have run first. GetMapArea returns
 * an empty map area when nothing is loaded.
 */
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.DataAccess;
using Cirrious.MvvmCross.ViewModels;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.PhoneCall;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	public class NeurologistDetailViewModel : BaseViewModel
	{
		public NeurologistDetailViewModel (IDataService dataService)
		{
			_dataService = dataService;
		}

		ICommand _callNeurologistCommand;
		readonly IDataService _dataService;
		NeurologistDisplay _neurologistDisplay;
		
		bool _isBusy;
		public bool IsBusy 
		{
			get{ return _isBusy; }
			set {
				_isBusy = value;
				RaisePropertyChanged (() => IsBusy);
			}
		}
		
		public ICommand CallNeurologistCommand 
		{ 
			get {
				return _callNeurologistCommand ??
					(_callNeurologistCommand = new MvxCommand ( () => 
					{
						var phoneCall = Cirrious.CrossCore.Mvx.Resolve<IMvxPhoneCallTask>();
						// The platform phone-call task is resolved only when the command runs, and
						// it receives the display name and the digits-only form of the phone
						// number.
						phoneCall.MakePhoneCall(_neurologistDisplay.Name,CurrentNeurologist.PhoneDigitsOnly);
					}));
			} 
		}

		public NeurologistDisplay CurrentNeurologist
		{
			get { return _neurologistDisplay; }
			set{
				_neurologistDisplay = value; 
				RaisePropertyChanged (() => CurrentNeurologist);
			}
		}

		public MapAreaModel GetMapArea()
		{
			var mapArea = new MapAreaModel (); 
			if (CurrentNeurologist != null) {
				// The map shows a single point, so a half-mile padding is set around it before the
				// point is added.
				mapArea.SingleLocationPaddingRadiusMiles = 0.5;
				mapArea.AddDisplayCoordinates (CurrentNeurologist.GetCoordinates ());
			}
			return mapArea;
		}

		/// <summary>
		/// This is the navigation parameter object;
		/// NeurologistSearchResultsViewModel.NavigateDetail fills Id from the chosen result.
		/// </summary>
		public class InitPackage
		{
			public int Id { get; set; }
		}
		
		public void Init (InitPackage initPackage)
		{
			CurrentNeurologist = _dataService.GetNeurologist(initPackage.Id);
		}
	}
}

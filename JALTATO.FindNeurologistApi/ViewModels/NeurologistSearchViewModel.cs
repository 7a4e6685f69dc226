/*
 * Holds the neurologist search form's fields for binding, each setter raising a change notice, and
 * turns them into SearchCriteria when SearchCommand runs. The constructor puts a placeholder entry
 * at index 0 of each picker list, ahead of the data service's states and subspecialties, and
 * selects it. Search compares the selection with that entry by reference and sends null for it.
 * SearchSelected must be set before the command runs, since Search calls it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.DataAccess;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	/// <summary>
	/// The search form. The search command builds SearchCriteria from the fields and hands them
	/// to SearchSelected; the first entry of each picker means any.
	/// </summary>
	public class NeurologistSearchViewModel 
		: MvxViewModel
	{
		public NeurologistSearchViewModel (IDataService dataService)
		{
			// The placeholder entries are new objects, so the reference checks in Search match
			// only them and never a loaded state or subspecialty with the same text.
			_stateList = new List<State> ();
			_stateList.Add (new State { Abbreviation = AnyStateText });
			_stateList.AddRange (dataService.AllStates ());
			_state = _stateList [0];
			_subSpecialtyList = new List<SubSpecialty> ();
			_subSpecialtyList.Add (new SubSpecialty { Name = AnySubSpecialtyText });
			_subSpecialtyList.AddRange (dataService.AllSubSpecialties ());
			_subSpecialty = _subSpecialtyList [0];
		}

		public const string AnyStateText = "Any state";
		public const string AnySubSpecialtyText = "Any subspecialty";

		string _cityOrZip;
		CoordinatesModel _currentLocationCoordinates;
		string _lastName;
		ICommand _searchCommand;
		State _state;
		readonly List<State> _stateList;
		SubSpecialty _subSpecialty;
		readonly List<SubSpecialty> _subSpecialtyList;
		/// <summary>
		/// Starts true, so a search uses the current location unless the form turns it off.
		/// </summary>
		bool _useCurrentLocation = true;

		public string CityOrZip
		{
			get{ return _cityOrZip; }
			set{
				_cityOrZip = value;
				RaisePropertyChanged (() => CityOrZip);
			}
		}

		public CoordinatesModel CurrentLocationCoordinates
		{
			get{ return _currentLocationCoordinates; }
			set{
				_currentLocationCoordinates = value;
				RaisePropertyChanged (() => CurrentLocationCoordinates);
			}
		}

		public string LastName
		{
			get{ return _lastName; }
			set{
				_lastName = value;
				RaisePropertyChanged (() => LastName);
			}
		}

		public ICommand SearchCommand
		{
			// Created on first read and reused afterwards, so every binding gets the same command.
			get{ return _searchCommand ?? (_searchCommand = new MvxCommand (Search)); }
		}

		public Action<SearchCriteria> SearchSelected { get; set; }

		public State State
		{
			get{ return _state; }
			set{
				_state = value;
				RaisePropertyChanged (() => State);
			}
		}

		public List<State> StateList
		{
			get{ return _stateList; }
		}

		public SubSpecialty SubSpecialty
		{
			get{ return _subSpecialty; }
			set{
				_subSpecialty = value;
				RaisePropertyChanged (() => SubSpecialty);
			}
		}

		public List<SubSpecialty> SubSpecialtyList
		{
			get{ return _subSpecialtyList; }
		}

		public bool UseCurrentLocation
		{
			get{ return _useCurrentLocation; }
			set{
				_useCurrentLocation = value;
				RaisePropertyChanged (() => UseCurrentLocation);
			}
		}

		void Search()
		{
			// Digits alone are a ZIP; anything else is a city.
			var cityOrZip = (CityOrZip ?? string.Empty).Trim ();
			// Example: " 02139 " trims to "02139", which is all digits, so Zip is set and City is
			// null. "Boston" gives City only. A blank field gives neither, because the length
			// check stops All, which is true for an empty string.
			var isZip = cityOrZip.Length > 0 && cityOrZip.All (char.IsDigit);
			// For both pickers, a null selection and the placeholder entry alike mean no filter.
			var searchCriteria = new SearchCriteria {
				LastName = LastName,
				CityOrZip = CityOrZip,
				City = isZip ? null : cityOrZip,
				Zip = isZip ? cityOrZip : null,
				State = _state == null || _state == _stateList [0] ? null : _state.Abbreviation,
				SubSpecialty = _subSpecialty == null || _subSpecialty == _subSpecialtyList [0] ? null : _subSpecialty.Name,
				CurrentLocationCoordinates = CurrentLocationCoordinates
			};
			// Without a known location the search runs without the radius.
			if (UseCurrentLocation) {
				searchCriteria.FilterByLocationRadiusCoordinates = CurrentLocationCoordinates;
				// The flag is true only when coordinates exist, while the radius centre simply
				// mirrors the current value.
				searchCriteria.FilterByCurrentLocation = CurrentLocationCoordinates != null;
			}
			SearchSelected (searchCriteria);
		}
	}
}

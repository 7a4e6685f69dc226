using Android.Support.V4.App;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.Droid.Fragging.Fragments.EventSource;
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Droid.Views.Base
{
	/// <summary>
	/// Cirrious.MvvmCross.Droid.Fragging.MvxFragment is replaced by this overload in order to fix an compatibility issue in MvvmCross.
	/// Listed below is the error:
	/// SolmeMex.Droid.Views.SearchListFragment+Fragments_EventSource_MvxEventSourceListFragment[SolmeMex.Core.ViewModels.SearchListViewModel] does
	/// not have a constructor taking 4 arguments. Decompiling android code...
	/// </summary>
	public abstract class MvxListFragment : MvxEventSourceListFragment, IMvxFragmentView
	{
		/// <summary>
		/// List fragment that implements IMvxFragmentView itself on top of
		/// MvxEventSourceListFragment.
		/// </summary>
		private object _dataContext;

		protected MvxListFragment()
		{
			this.AddEventListeners();
		}

		#region IMvxFragmentView implementation

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get { return _dataContext; }
			set
			{
				// The value is stored even with no binding context yet, so a view model set before
				// BindingContext is kept; it is only pushed to the context once that exists.
				_dataContext = value;
				if (BindingContext != null)
					BindingContext.DataContext = value;
			}
		}

		public virtual IMvxViewModel ViewModel
		{
			// Returns null when the data context is not an IMvxViewModel.
			get { return DataContext as IMvxViewModel; }
			set { DataContext = value; }
		}

		#endregion
	}
}

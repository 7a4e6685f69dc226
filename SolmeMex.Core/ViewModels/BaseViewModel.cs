/*
 * Base view model with a bindable Id and Title that raise change notifications, plus access to the
 * guideline service from the container.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core.Services.DataStore;

namespace SolmeMex.Core.ViewModels
{
	using System.Linq.Expressions;
	
	public class BaseViewModel : MvxViewModel
    {
        string _menuTitle = string.Empty;
        private long _menuId;
        public long Id
        {
            get { return _menuId; }
            set
            {
                _menuId = value;
                RaisePropertyChanged(() => Id);
            }
        }
        public string Title
        {
            get { return _menuTitle; }
            set
            {
                _menuTitle = value; 
				RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// The service is resolved from the container on each read rather than cached. App
        /// registers types ending in Service as lazy singletons, so each read gets the same
        /// instance.
        /// </summary>
        protected IGuidelineService GuidelineDataStore
        {
            get { return Mvx.Resolve<IGuidelineService>(); }
        }
    }
}

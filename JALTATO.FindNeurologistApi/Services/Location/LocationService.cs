using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.Plugins.Messenger;
using JALTATO.FindNeurologistApi.Model;

namespace JALTATO.FindNeurologistApi.Services.Location
{
	/// <summary>
	/// Watches the device location once started, keeps the latest fix and publishes each one as a
	/// LocationMessage.
	/// </summary>
	public class LocationService : ILocationService
	{
		public LocationService (IMvxLocationWatcher locationWatcher, IMvxMessenger messenger)
		{
			_locationWatcher = locationWatcher;
			_messenger = messenger;
		}

		CoordinatesModel _latestLocation;
		readonly IMvxLocationWatcher _locationWatcher;
		readonly IMvxMessenger _messenger;

		public void Start ()
		{
			// Home and the finder tabs both start it; the watcher is started only once.
			if (_locationWatcher.Started)
				return;
			_locationWatcher.Start (new MvxLocationOptions (), OnLocation, OnError);
		}

		public void Stop ()
		{
			_locationWatcher.Stop ();
		}

		public bool TryGetLatestLocation (out CoordinatesModel coordinates)
		{
			coordinates = _latestLocation;
			return coordinates != null;
		}

		void OnLocation (MvxGeoLocation location)
		{
			_latestLocation = new CoordinatesModel { Latitude = location.Coordinates.Latitude, Longitude = location.Coordinates.Longitude };
			_messenger.Publish (new LocationMessage (this, _latestLocation));
		}

		void OnError (MvxLocationError error)
		{
			// A failed fix keeps the last known location.
		}
	}
}

using Cirrious.MvvmCross.Plugins.Messenger;

namespace JALTATO.FindNeurologistApi.Model
{
	/// <summary>
	/// Published for each new device location.
	/// </summary>
	public class LocationMessage : MvxMessage
	{
		public LocationMessage (object sender, CoordinatesModel coordinates)
			: base (sender)
		{
			Coordinates = coordinates;
		}

		public CoordinatesModel Coordinates { get; private set; }
	}
}

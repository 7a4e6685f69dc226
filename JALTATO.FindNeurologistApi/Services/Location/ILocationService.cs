/*
 * Declares a location source that callers start, stop and poll for its latest fix.
 */
using JALTATO.FindNeurologistApi.Model;

namespace JALTATO.FindNeurologistApi.Services.Location
{
	public interface ILocationService
	{
		void Start();
		void Stop();
		/// <summary>
		/// Returns false when no fix is available; the out value is then not used.
		/// </summary>
		bool TryGetLatestLocation(out CoordinatesModel coordinates);
	}
}

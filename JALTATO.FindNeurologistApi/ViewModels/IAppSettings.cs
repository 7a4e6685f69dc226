/*
 * Declares one read-only app setting, the flag UseTopViewModel.
 */
namespace JALTATO.FindNeurologistApi.ViewModels
{
	public interface IAppSettings
	{
		bool UseTopViewModel { get; }
	}
}

/*
 * Settings contract exposing one read-only flag, UseTopViewModel.
 */
namespace SolmeMex.Core.ViewModels
{
    public interface IAppSettings
    {
        bool UseTopViewModel { get; }
    }
}

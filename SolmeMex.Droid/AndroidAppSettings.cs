/*
 * Supplies Android settings to core code; UseTopViewModel always returns true.
 */
using SolmeMex.Core.ViewModels;

namespace SolmeMex.Droid
{
    public class AndroidAppSettings : IAppSettings
    {
        public bool UseTopViewModel
        {
            get { return true; }
        }
    }
}

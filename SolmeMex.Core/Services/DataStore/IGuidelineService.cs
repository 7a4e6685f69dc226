/*
 * Contract for loading the guideline content from a resource root folder.
 */
using SolmeMex.Core.Model;

namespace SolmeMex.Core.Services.DataStore
{
    public interface IGuidelineService
    {
		
		void LoadGuidelinesList (string rootPath);
    }
}

namespace SolmeMex.Core.Services.DataStore
{
    /// <summary>
    /// Loads the list of guidelines from storage under the given root path.
    /// </summary>
    public interface IGuidelineService
    {
        void LoadGuidelinesList(string rootPath);
    }
}

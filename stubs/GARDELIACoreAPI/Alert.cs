// Stand-in for the maker's API models assembly (GARDELIACoreAPI), which no registry serves:
// it holds only the members that NMonitor reads.
namespace GARDELIACoreAPI.Models.Api.Responses
{
    /// <summary>
    /// The alert model that NMonitor writes as "Code-Title - Message".
    /// </summary>
    public class Alert
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }
}

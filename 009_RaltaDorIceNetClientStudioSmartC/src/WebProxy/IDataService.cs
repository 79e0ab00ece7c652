namespace RaltaDor.IceNet.Client.Studio.WebProxy
{
    /// <summary>
    /// Access to the projects and solutions of the studio: CDesktopServiceImpl reads them from the local disk,
    /// another implementation can be named on the command line with -s:TypeName,AssemblyName.
    /// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Name of the service, shown in the start form.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Opens a project or solution and returns its content.
        /// </summary>
        string OpenProjectOrSolution(string a_Path);
    }
}

/// <summary>
/// Plain holder for a service, project identity and login credentials.
/// </summary>
public class ManagedBcConnectionData
{
    public string service;
    public string projectGuid;
    public string projectName;
    public string username;
    public string password;
}

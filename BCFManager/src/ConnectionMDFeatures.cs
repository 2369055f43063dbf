/// <summary>
/// Defines result and version codes: BCF versions from none (0) to 2.1 (4), find outcomes that tell
/// found apart from found but invisible, and connection-test outcomes where Ok is 0 and Undefined
/// is -1.
/// </summary>
public enum BC_BcfVersion
{
    bcfVersion_no_bcf = 0,
    bcfVersion_1_0 = 1,
    bcfVersion_1_1 = 2,
    bcfVersion_2_0 = 3,
    bcfVersion_2_1 = 4,
}

public enum BC_FindResult
{
    findResultNotFound = 0,
    findResultFound = 1,
    findResultInvisible = 2,
}

public enum BC_TestConnectionResult
{
    testConnectionResultUndefined = -1,
    testConnectionResultOk = 0,
    testConnectionResultProxyConnectFailed = 1,
    testConnectionResultProxyAuthorizationFailed = 2,
    testConnectionResultServerConnectFailed = 3,
    testConnectionResultUnknownError = 4,
}

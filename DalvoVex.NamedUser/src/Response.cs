/*
 * Plain result holder; errorCode starts at -1 and errorMessage starts empty.
 */
namespace DalvoVex.NamedUser;

public class Response
{
    public bool success;
    public object data = null;
    public int errorCode = -1;
    public string errorMessage = string.Empty;
}

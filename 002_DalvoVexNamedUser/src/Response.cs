namespace DalvoVex.NamedUser
{
    public class Response
    {
        public bool success;
        /// <summary>
        /// Starts at -1 so an unset error code is not mistaken for a real one.
        /// </summary>
        public int errorCode = -1;
        public string errorMessage = string.Empty;
        public object data;
    }
}

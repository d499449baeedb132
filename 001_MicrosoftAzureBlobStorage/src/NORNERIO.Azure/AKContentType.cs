/*
 * Pairs a file extension with a content type string in two settable properties.
 */
namespace NORNERIO.Azure
{
    public class AKContentType
    {
        private string _Extensao;
        public string Extensao
        {
            get { return _Extensao; } set { _Extensao = value; }
        }
        /// <summary>
        /// Starts as an empty string, whereas Extensao starts as null.
        /// </summary>
        private string _ContentType = string.Empty;
        public string ContentType
        {
            get { return _ContentType; } set { _ContentType = value; }
        }
    }
}

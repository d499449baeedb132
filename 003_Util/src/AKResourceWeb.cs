/*
 * Web implementation of IAKResource that keeps the ResourceManager in the user's session under the
 * AKResourceResx key. Each session therefore holds its own loaded resource, and a new session
 * starts with none (the getter returns null).
 */
using System.Resources;
using System.Web;

namespace NORNERIO.Util
{
    internal class AKResourceWeb : IAKResource
    {
        public AKResourceWeb() { }

        public System.Resources.ResourceManager resx
        {
            get 
            {
                if(HttpContext.Current.Session["AKResourceResx"] != null)
                    return (ResourceManager)HttpContext.Current.Session["AKResourceResx"];
                else
                    return null;
            }
            set { HttpContext.Current.Session["AKResourceResx"] = value; }
        }
    }
}

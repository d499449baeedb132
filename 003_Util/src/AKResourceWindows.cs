/*
 * Desktop implementation of IAKResource that holds the ResourceManager in an instance field.
 * ObterInstancia returns one shared static instance, so callers using it see the same loaded
 * resource, although the public constructor still allows separate instances.
 */
using System.Resources;

namespace NORNERIO.Util
{
    internal class AKResourceWindows : IAKResource
    {
        private class AKResourceWindowsInterno
        {
            internal static readonly AKResourceWindows instancia = new AKResourceWindows();
        }

        private ResourceManager _resx;

        public AKResourceWindows() { }

        public System.Resources.ResourceManager resx
        {
            get { return _resx; }
            set { _resx = value; }
        }

        public static AKResourceWindows ObterInstancia()
        {
            return AKResourceWindowsInterno.instancia;
        }
    }
}

namespace NORNERIO.Util
{
    /// <summary>
    /// Textos do NORNERIO.Util (Res.resx), lidos pelo AKException.
    /// </summary>
    internal class Res
    {
    }
}

/*
 * Empty internal class with only a public parameterless constructor.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar8_t
    {
        public IsChar8_t() { }
    }
}

/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace Quadetix.Net
{
    class CodePage
    {
        public CodePage()
        {
        }
    }
}

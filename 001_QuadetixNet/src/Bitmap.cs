/*
 * Holds two integers passed to the constructor in private fields.
 */
namespace Quadetix.Net
{
    internal class Bitmap
    {
        private int v1;
        private int v2;

        public Bitmap(int v1, int v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }
    }
}

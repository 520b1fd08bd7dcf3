/*
 * Keeps the two integers given to its constructor in private fields.
 */
namespace Xamarin.Quadetix.UwpSDK
{
    class Bitmap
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

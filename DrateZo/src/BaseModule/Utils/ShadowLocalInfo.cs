/*
 * Immutable holder for a single opacity value set once at construction.
 */
namespace DrateZo.Pages.BaseModule.Utils
{
    class ShadowLocalInfo
    {
        public ShadowLocalInfo(double standardOpacity)
        {
            this.StandardOpacity = standardOpacity;
        }

        public double StandardOpacity { get; }
    }
}

/*
 * Defines an empty class with only a parameterless constructor.
 */
namespace WelroVel.Common
{
    class WebClienEnhanced
    {
        public WebClienEnhanced()
        {
        }
    }
}

/*
 * Texture filter modes with implicit values from Point 0 to Trilinear 2.
 */
namespace V
{
    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear,
    }
}

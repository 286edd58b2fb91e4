/*
 * Named only by a type-handle helper of the project (typeof); no code uses its members.
 */
namespace BelviVo
{
    internal sealed class SliderPreviewHelper
    {
    }
}

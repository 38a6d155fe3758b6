/*
 * Declares an empty static extension class with no members.
 */
namespace Unity.Entities
{
    public static class DebugEntityInfoExtensions
    {
    }
}

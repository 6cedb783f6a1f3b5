/*
 * Declares an internal Screen class with no members or behavior.
 */
namespace Trustpoint
{
    internal class Screen
    {
    }
}

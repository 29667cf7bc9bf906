/*
 * Tests two strings for equality ignoring case, using current-culture rules; two nulls count as
 * equal.
 */
namespace BatchPublish
{
    class StringUtils
    {

        internal static bool Same( string first, string second )
        {
            return string.Compare( first, second, true ) == 0;
        }
    }

}

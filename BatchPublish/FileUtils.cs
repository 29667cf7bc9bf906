/*
 * Deletes a file only when it exists, so a missing path is silently skipped.
 */
using System.IO;

namespace BatchPublish
{
    class FileUtils
    {
        internal static void Delete( string file )
        {
            if( File.Exists( file ) )
            {
                File.Delete( file );
            }
        }

    }

}

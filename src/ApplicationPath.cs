/*
 * Thin static wrappers that pass a path directly to File.Exists and File.Delete.
 */
using System.IO;

namespace ZalleDor
{
    static class ApplicationPath
    {
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}

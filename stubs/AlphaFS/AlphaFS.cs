// Stand-in for the AlphaFS library (Alphaleonis.Win32.Filesystem), compiled instead of the NuGet
// package on systems other than Windows, where AlphaFS's Win32 calls fail. It holds only the
// members that Press calls, and each hands on to System.IO.
using System;

namespace Alphaleonis.Win32.Filesystem
{
    [Flags]
    public enum MoveOptions
    {
        ReplaceExisting = 1
    }

    public static class File
    {
        public static bool Exists(string path) { return System.IO.File.Exists(path); }
        public static string ReadAllText(string path) { return System.IO.File.ReadAllText(path); }
        public static void WriteAllText(string path, string contents) { System.IO.File.WriteAllText(path, contents); }
    }

    public static class Directory
    {
        public static bool Exists(string path) { return System.IO.Directory.Exists(path); }
        public static void Delete(string path, bool recursive) { System.IO.Directory.Delete(path, recursive); }

        // System.IO cannot replace an existing folder, so with ReplaceExisting the destination is
        // removed first.
        public static void Move(string sourcePath, string destinationPath, MoveOptions moveOptions)
        {
            if ((moveOptions & MoveOptions.ReplaceExisting) != 0 && System.IO.Directory.Exists(destinationPath))
            {
                System.IO.Directory.Delete(destinationPath, true);
            }
            System.IO.Directory.Move(sourcePath, destinationPath);
        }
    }

    public static class Path
    {
        public static string GetFileName(string path) { return System.IO.Path.GetFileName(path); }
        public static string GetFileNameWithoutExtension(string path) { return System.IO.Path.GetFileNameWithoutExtension(path); }
        public static string GetDirectoryName(string path) { return System.IO.Path.GetDirectoryName(path); }
        public static string GetPathRoot(string path) { return System.IO.Path.GetPathRoot(path); }
    }
}

/*
 * File helpers: a copy that creates the target folder and overwrites, and a delete that ignores a
 * missing file.
 */
using System.IO;

namespace com.bribevex.Common
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtils
    {
        public static void FileCopy(string sourceFileName, string destFileName)
        {
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(destFileName));
            File.Copy(sourceFileName, destFileName, true);
        }

        public static void FileDelete(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }
    }
}

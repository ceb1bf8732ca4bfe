/*
 * Static path and folder helpers used across the application. They convert between absolute and
 * relative paths, shorten a path for display, copy, empty and delete folder trees, and list or
 * remove files by extension. They also compute MD5 fingerprints of files and folders and locate
 * the weather file and the compute cache. Each method works on its own arguments alone;
 * FlushDirectory and DeleteDirectory recurse through each other, and RemoveAllFilesLike builds on
 * GetFiles.
 */
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LanteVia.Tools
{
    public class PathTools
    {
        /// <summary>
        /// Both arguments must be absolute or the Uri constructor throws. The result uses forward
        /// slashes and URI escaping: target C:\a\b\c.txt against reference C:\a\ gives "b/c.txt",
        /// and a space becomes "%20". Without a trailing separator, the last segment of reference
        /// counts as a file name, so reference C:\a\x also gives "b/c.txt".
        /// </summary>
        public static string AbsoluteToRelativePath(string target, string reference)
        {
            Uri absUriTarget = new Uri(target);
            Uri absUriReference = new Uri(reference);

            return absUriReference.MakeRelativeUri(absUriTarget).ToString();
        }

        public static string RelativeToAbsolutePath(string target, string reference)
        {
            // If target is already absolute, Path.Combine returns it unchanged and reference is
            // ignored. Uri resolves dot segments, so reference C:\a\b with target ..\c.txt gives
            // C:\a\c.txt.
            Uri absoluteUri = new Uri(Path.Combine(reference, target));

            return absoluteUri.LocalPath;
        }

        public static string FolderPathFromFile(string target)
        {
            FileInfo fileInfo = new FileInfo(target);
            // Only the path text is used; the file does not have to exist.
            return fileInfo.Directory.FullName;
        }

        public static string HumanReadablePath(string path)
        {
            string PathToDisplay = path;

            path = path.Replace('/', '\\');
            string[] pathInfo = path.Split('\\');
            // Paths of more than six segments keep the first two and the last three, with "..."
            // between them. For example, C:\a\b\c\d\e\f.txt has seven segments and becomes
            // C:\a\...\d\e\f.txt. Shorter paths come back exactly as passed, forward slashes
            // included.
            if (pathInfo.Count() > 6)
            {
                PathToDisplay = pathInfo[0] + "\\"
                              + pathInfo[1] + "\\"
                              + "...\\"
                              + pathInfo[pathInfo.Length - 3] + "\\"
                              + pathInfo[pathInfo.Length - 2] + "\\"
                              + pathInfo[pathInfo.Length - 1];
            }

            return PathToDisplay;
        }

        public static void CopyFolder(string src, string dest)
        {
            // Folders are created before files so every File.Copy target directory exists, and
            // existing destination files are overwritten. Each destination path is built by
            // replacing the text of src with dest inside the source path.
            Directory.CreateDirectory(dest);
            // Copy dir branch
            foreach (string dirPath in Directory.GetDirectories(src, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dirPath.Replace(src, dest));
            }
            // Copy files
            foreach (string filePath in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                File.Copy(filePath, filePath.Replace(src, dest), true);
            }
        }

        public static void CopyFiles(string src, string dest)
        {
            // Copy files
            foreach (string filePath in Directory.GetFiles(src))
            {
                // Only the top level of src is copied. dest is not created here, so it has to
                // exist already.
                File.Copy(filePath, filePath.Replace(src, dest), true);
            }
        }

        public static void FlushDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                // Attributes are reset so read-only files do not block File.Delete. Subfolders go
                // through DeleteDirectory, which flushes each one before removing it. The target
                // folder itself survives a flush.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }
        }

        public static void DeleteDirectory(string target_dir)
        {
            FlushDirectory(target_dir);
            // A non-recursive delete is enough because FlushDirectory has just emptied the folder.
            Directory.Delete(target_dir, false);
        }

        public static List<FileInfo> GetFiles(string path, params string[] extensions)
        {
            List<FileInfo> files = new List<FileInfo>();
            foreach (string ext in extensions)
            {
                // Searches only the top folder. On Windows, a pattern such as "*.htm" also matches
                // longer extensions like .html, so the exact case-insensitive comparison keeps
                // only true matches. Each extension must include the dot, as FileInfo.Extension
                // does, and a repeated extension lists its files twice.
                files.AddRange(new DirectoryInfo(path).GetFiles("*" + ext).Where(p => p.Extension.Equals(ext, System.StringComparison.CurrentCultureIgnoreCase)).ToArray());
            }
            return files;
        }

        public static void RemoveAllFilesLike(string path, params string[] extensions)
        {
            foreach (FileInfo fi in GetFiles(path, extensions))
            {
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    // A file that cannot be deleted is skipped silently and the loop moves on.
                    File.Delete(fi.FullName);
                }
                catch { };
            }
        }

        public static string CreateMd5ForFolder(string path)
        {
            // assuming you want to include nested folders
            List<string> files = Directory.GetFiles(path, "*", SearchOption.AllDirectories).OrderBy(p => p).ToList();

            MD5 md5 = MD5.Create();

            for (int i = 0; i < files.Count; i++)
            {
                string file = files[i];

                // hash path
                string relativePath = file.Substring(path.Length + 1);
                byte[] pathBytes = UTF8Encoding.UTF8.GetBytes(relativePath.ToLower());
                md5.TransformBlock(pathBytes, 0, pathBytes.Length, pathBytes, 0);

                // hash contents
                byte[] contentBytes = File.ReadAllBytes(file);
                // The last file's bytes close the hash. An empty folder is closed with zero bytes,
                // giving the MD5 of empty input; either way the result is 32 lowercase hex
                // characters.
                if (i == files.Count - 1)
                    md5.TransformFinalBlock(contentBytes, 0, contentBytes.Length);
                else
                    md5.TransformBlock(contentBytes, 0, contentBytes.Length, contentBytes, 0);
            }
            if (files.Count == 0)
                md5.TransformFinalBlock(new byte[0], 0, 0);

            return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Works like CreateMd5ForFolder but hashes only contents. A rename keeps the hash unless
        /// it changes the sort order.
        /// </summary>
        public static string CreateMd5ForFolderContent(string path)
        {
            // assuming you want to include nested folders
            List<string> files = Directory.GetFiles(path, "*", SearchOption.AllDirectories).OrderBy(p => p).ToList();

            MD5 md5 = MD5.Create();

            for (int i = 0; i < files.Count; i++)
            {
                string file = files[i];

                // hash contents
                byte[] contentBytes = File.ReadAllBytes(file);
                if (i == files.Count - 1)
                    md5.TransformFinalBlock(contentBytes, 0, contentBytes.Length);
                else
                    md5.TransformBlock(contentBytes, 0, contentBytes.Length, contentBytes, 0);
            }
            if (files.Count == 0)
                md5.TransformFinalBlock(new byte[0], 0, 0);

            return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
        }

        public static string CreateMd5ForFile(string file)
        {
            MD5 md5 = MD5.Create();

            // The whole file is read into memory before hashing.
            byte[] contentBytes = File.ReadAllBytes(file);
            md5.TransformFinalBlock(contentBytes, 0, contentBytes.Length);
            return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
        }

        public static bool CheckTLD(string fileName, string tld)
        {
            // tld must include the dot: ".epw" matches "site.EPW", while "epw" never matches.
            if (tld.Equals(Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        public static string GetWeatherPath()
        {
            string WeatherPath = "";
            // A non-empty Data.WeatherFilePath is taken relative to the executable folder;
            // otherwise the engine's DAOPath is used. After slashes are switched, GetFullPath
            // resolves any ".." segments.
            if (Data.WeatherFilePath != "")
            {
                WeatherPath = EngineWrapper.BaseDataRepresentation.GetInstance().ExecutablePath() + "/" + Data.WeatherFilePath;
            }
            else
            {
                WeatherPath = EngineWrapper.BaseDataRepresentation.GetInstance().DAOPath();
            }
            WeatherPath = WeatherPath.Replace("/", "\\");
            return Path.GetFullPath(WeatherPath);
        }

        public static string GetCurrentCachePath()
        {
            return IBSystemUtils.TemporaryComputeDirectory();
        }
    }
}

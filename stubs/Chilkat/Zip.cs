// Stand-in for Chilkat.Zip (the commercial Chilkat zip component, not available here). Only the
// members selsaVel's Report.cs calls. The work is handed to System.IO.Compression: the files the
// AppendFiles patterns match (relative to AppendFromDir) go into a real zip written by
// WriteZipAndClose, entry names keeping the pattern's folder part.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Chilkat
{
    public class Zip
    {
        string zipPath;
        readonly List<string> files = new List<string>();

        /// <summary>Base folder that AppendFiles patterns and entry names are relative to.</summary>
        public string AppendFromDir { get; set; }

        public bool NewZip(string zipPath)
        {
            this.zipPath = LocalPath(zipPath);
            files.Clear();
            return true;
        }

        /// <summary>Adds the files matching a pattern such as "dir\*.csv"; true when the folder exists.</summary>
        public bool AppendFiles(string filePattern, bool recurse)
        {
            string baseDir = LocalPath(AppendFromDir ?? "");
            string pattern = LocalPath(filePattern);
            string dir = Path.Combine(baseDir, Path.GetDirectoryName(pattern));
            if (!Directory.Exists(dir))
                return false;
            foreach (string f in Directory.GetFiles(dir, Path.GetFileName(pattern),
                         recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                if (!files.Contains(f))
                    files.Add(f);
            return true;
        }

        public bool WriteZipAndClose()
        {
            string baseDir = Path.GetFullPath(LocalPath(AppendFromDir ?? "."));
            if (File.Exists(zipPath))
                File.Delete(zipPath);
            using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                foreach (string f in files)
                {
                    string full = Path.GetFullPath(f);
                    string entry = full.StartsWith(baseDir) ? full.Substring(baseDir.Length) : Path.GetFileName(full);
                    zip.CreateEntryFromFile(full, entry.TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'));
                }
            }
            files.Clear();
            return true;
        }

        static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

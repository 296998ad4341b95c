/*
 * Unpacking of the downloaded flash-file package.
 */
using System;
using System.IO;
using System.IO.Compression;

public class DT_ZipUtils
{
    // extracts every entry of zip_file below target_dir, overwriting files that are there;
    // 0 = OK, 1 = error
    public static uint Extract(string zip_file, string target_dir)
    {
        try
        {
            using (ZipArchive archive = ZipFile.OpenRead(zip_file))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(target_dir, entry.FullName);
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
        catch (Exception)
        {
            return 1;
        }
        return 0;
    }
}

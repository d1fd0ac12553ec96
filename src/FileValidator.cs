using System;
using System.IO;
using System.Security.Cryptography;

namespace Crysis_Wars_Launcher
{
    /**
     * One game file of the config: its path relative to the game folder, its size and its MD5
     */
    public class FileValidator
    {
        public String path;
        private long size;
        private String md5;

        public FileValidator(String path, long size, String md5)
        {
            this.path = path;
            this.size = size;
            this.md5 = md5;
        }

        // false when the file is missing or its size or MD5 differs
        public bool isValid()
        {
            FileInfo file = new FileInfo(path);
            if (!file.Exists || file.Length != size)
            {
                return false;
            }

            using (MD5 hasher = MD5.Create())
            using (FileStream stream = file.OpenRead())
            {
                String hash = BitConverter.ToString(hasher.ComputeHash(stream)).Replace("-", "");
                return hash.Equals(md5, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}

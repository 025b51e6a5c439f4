/*
 * Computes the MD5 digest of a file's bytes as hex text, and returns an empty string when the file
 * is missing or cannot be opened or read.
 */
using System;
using System.Security.Cryptography;

using System.IO;


namespace XlClass
{
    public class MyHash
    {
        public static string md5_hash(string path)
        {
            if (!File.Exists(path))
                return string.Empty;

            try
            {
                using (FileStream get_file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MD5CryptoServiceProvider get_md5 = new MD5CryptoServiceProvider();
                    byte[] hash_byte = get_md5.ComputeHash(get_file);
                    // BitConverter writes uppercase hex pairs joined by dashes, and removing the
                    // dashes leaves 32 characters.
                    string result = System.BitConverter.ToString(hash_byte);

                    result = result.Replace("-", "");
                    return result;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
 }

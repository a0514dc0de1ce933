/*
 * Provides small static file helpers: MD5 hex digests of bytes or of a file's contents, directory
 * creation, and whole-file reads and writes as bytes or UTF-8 text. The read helpers return null
 * on any failure and the write helpers log failures, so none of those four throws I/O exceptions
 * to its callers.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace Spark
{
	public static class FileUtil
	{
		public static string GetMD5Hash(byte[] b)
		{
			var hashout = string.Empty;
			var md5Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
			var hash = md5Provider.ComputeHash(b);
			
			foreach (var c in hash)
			{
				// Convert.ToString(c, 16) gives lowercase hex without a leading zero, so 0x0A
				// becomes "a" and is padded to "0a"; the result is always 32 characters.
				hashout += System.Convert.ToString(c, 16).PadLeft(2, '0');
			}
			md5Provider.Clear();
			(md5Provider as System.IDisposable).Dispose();
			return hashout;
		}
		
		public static string GetMD5Hash(string filename)
		{
			var hashout = string.Empty;
			// A missing file yields an empty string instead of an exception.
			if (File.Exists(filename))
			{
				var md5Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
				using (var fs = File.OpenRead(filename))
				{
					var hash = md5Provider.ComputeHash(fs);
					foreach (var c in hash)
					{
						hashout += System.Convert.ToString(c, 16).PadLeft(2, '0');
					}
					md5Provider.Clear();
					(md5Provider as System.IDisposable).Dispose();
				}
			}
			return hashout;
		}
		
		public static void MakeDirs(string fullPath, bool fileIncluded)
		{
			// With fileIncluded, "a/b/c.txt" yields "a/b". A bare file name yields an empty
			// directory, and nothing is created.
			var dirs = fileIncluded ? Path.GetDirectoryName(fullPath) : fullPath;
			if (!string.IsNullOrEmpty(dirs) && !Directory.Exists(dirs))
			{
				Directory.CreateDirectory(dirs);
			}
		}

		public static byte[] ReadBytes(string fileName)
		{
			try
			{
				return File.ReadAllBytes(fileName);
			}
			catch
			{
				return null;
			}
		}

		public static string ReadString(string fileName)
		{
			try
			{
				return File.ReadAllText(fileName, Encoding.UTF8);
			}
			catch
			{
				return null;
			}
		}

		public static void WriteBytes(string fullPath, byte[] bytes)
		{
			try
			{
				if (File.Exists(fullPath))
				{
					File.Delete(fullPath);
				}
				MakeDirs(fullPath, true);
				File.WriteAllBytes(fullPath, bytes);
			}
			catch (System.Exception e)
			{
				Debug.LogWarning(e);
			}
		}

		public static void WriteString(string fullPath, string str)
		{
			try
			{
				if (File.Exists(fullPath))
				{
					File.Delete(fullPath);
				}
				MakeDirs(fullPath, true);
				File.WriteAllBytes(fullPath, Encoding.UTF8.GetBytes(str));
			}
			catch (System.Exception e)
			{
				Debug.LogWarning(e);
			}
		}
	}
}

/*
 * Reads and writes line-based text files through System.IO, returning null or false on failure
 * instead of throwing. The two-argument readers build the path from Application.StartupPath, a
 * backslash, the relative folder, a backslash and the file name, so they need a Windows Forms
 * host; the one-argument Read takes a full path instead. All readers decode with Encoding.Default.
 * The Write overloads put the item count on the first line and then one item per line, so a file
 * read back with Read has the count at index 0 and the items from index 1 on.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RenroNex.Helper
{
    /// <summary>
    /// 文件读写操作
    /// </summary>
    public class FileIO
    {
        #region 判断是文件或文件夹
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static bool IsExit(string fullPath)
        {
            // A null or empty path counts as absent. File.Exists returns false for a directory, so
            // a folder never counts as a file here.
            if (string.IsNullOrEmpty(fullPath)) return false;
            if (!File.Exists(fullPath))//文件不存在
            {
                return false;
            }
            else//文件存在返回true
            {
                return true;
            }
        }
        public static bool IsFolder(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return false;
            // Directory.Exists returns false for a plain file path, so for an existing path
            // IsFolder and IsExit never both return true.
            return Directory.Exists(fullPath);
        }
        #endregion

        #region 读文件
        /// <summary>
        /// 根据FULL_PATH读取文本
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static string[] Read(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return null;
            if (!File.Exists(fullPath))
            {
                return null;
            }
            else
            {
                try
                {
                    // ReadAllLines splits on \r\n, \n or \r and drops the line terminators. An I/O
                    // or access error gives null, the same result as a missing file.
                    return File.ReadAllLines(fullPath, Encoding.Default);
                }
                catch
                {
                    return null;
                }
                finally { }
            }
        }

        /// <summary>
        /// 根据名称、路径读取文本
        /// </summary>
        /// <param name="filePath">相对路径</param>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static string[] Read(string filePath, string fileName)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(fileName)) return null;
            // For a StartupPath of C:\App, a filePath of "data" and a fileName of "a.txt", the
            // full path becomes C:\App\data\a.txt.
            filePath = Application.StartupPath + @"\" + filePath;
            string fullPath = filePath + @"\" + fileName;
            if (!File.Exists(fullPath))
            {
                return null;
            }
            else
            {
                try
                {
                    return File.ReadAllLines(fullPath, Encoding.Default);
                }
                catch
                {
                    return null;
                }
                finally { }
            }
        }

        /// <summary>
        /// 读取文本文件的最后一行
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReadLastLine(string filePath, string fileName)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(fileName)) return null;
            filePath = Application.StartupPath + @"\" + filePath;
            string fullPath = filePath + @"\" + fileName;
            if (!File.Exists(fullPath))
            {
                return null;
            }
            else
            {
                try
                {
                    string[] tmpfile = File.ReadAllLines(fullPath, Encoding.Default);
                    // An empty file gives a zero-length array, which returns null rather than an
                    // empty string.
                    if (tmpfile != null && tmpfile.Length > 0)
                    {
                        return tmpfile[tmpfile.Length - 1];
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
                finally { }
            }
        }
        /// <summary>
        /// 读取文本文件的第一行
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReadTopLine(string filePath, string fileName)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(fileName)) return null;
            filePath = Application.StartupPath + @"\" + filePath;
            string fullPath = filePath + @"\" + fileName;
            if (!File.Exists(fullPath))
            {
                return null;
            }
            else
            {
                try
                {
                    string[] tmpfile = File.ReadAllLines(fullPath, Encoding.Default);
                    if (tmpfile != null)
                    {
                        // An empty file gives a zero-length array, so indexing element 0 throws
                        // and the catch returns null.
                        return tmpfile[0];
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
                finally { }
            }
        }
        #endregion

        #region //文件操作
        /// <summary>
        /// //文件操作：文件写方式
        /// Write the number of items first，then write the item string
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="saveName"></param>
        /// <param name="contentArr"></param>
        public static bool Write(string savePath, string saveName, string[] contentArr)
        {
            if (contentArr == null) return false;
            string fullPath = savePath + "\\" + saveName;
            try
            {
                // The folder is created only when the file is also absent. CreateDirectory also
                // creates any missing parent folders.
                if (!File.Exists(fullPath) && !Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                FileStream fs;
                // FileMode.Create truncates an existing file, so each call replaces the whole
                // content.
                fs = new FileStream(fullPath, FileMode.Create, FileAccess.Write);//创建写入文件
                StreamWriter sw = new StreamWriter(fs);
                int length = contentArr.Length;
                sw.WriteLine(length.ToString());
                for (int i = 0; i < length; i++)
                {
                    sw.WriteLine(contentArr[i]);
                }
                // Closing the writer flushes its buffered text into the file. Without this step,
                // the written lines might never reach the disk.
                sw.Close();
                sw.Dispose();
                fs.Close();
                fs.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 文件操作：文件写方式
        /// Write the number of items first，then write the item string
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="saveName"></param>
        /// <param name="contentArr"></param>
        /// <param name="writeWay">filemode</param>
        public static bool Write(string savePath, string saveName, string[] contentArr, FileMode writeWay)
        {
            if (contentArr == null) return false;
            string fullPath = savePath + "\\" + saveName;
            try
            {
                if (!File.Exists(fullPath) && !Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                FileStream fs;
                // writeWay controls how the file is opened. FileMode.Append adds a new
                // count-and-items block after the existing content. CreateNew returns false if the
                // file already exists. Open writes over the start of the file without truncating
                // it.
                fs = new FileStream(fullPath, writeWay, FileAccess.Write);//创建写入文件
                StreamWriter sw = new StreamWriter(fs);
                int length = contentArr.Length;
                sw.WriteLine(length.ToString());
                for (int i = 0; i < length; i++)
                {
                    sw.WriteLine(contentArr[i]);
                }
                sw.Close();
                sw.Dispose();
                fs.Close();
                fs.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
            }
        }
        #endregion
    }

}

using System.IO;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Small file and folder helpers used by the controllers and pages.
    /// </summary>
    public class FileManagement
    {
        /// <summary>
        /// True when the file name exists in the folder.
        /// </summary>
        public bool IsFileExist(string folder, string fileName)
        {
            return File.Exists(CombinedPathName(folder, fileName));
        }

        /// <summary>
        /// True when the folder exists.
        /// </summary>
        public bool IsFolderExist(string folder)
        {
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder);
        }

        /// <summary>
        /// Creates the folder and any missing parent folders; an existing folder is left as it is.
        /// </summary>
        public void CreateFolder(string folder)
        {
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// The folder and file name joined with the platform's separator.
        /// </summary>
        public string CombinedPathName(string folder, string fileName)
        {
            return Path.Combine(folder ?? string.Empty, fileName ?? string.Empty);
        }

        /// <summary>
        /// Copies sourceFile to destFile. Returns false, copying nothing, when the source file does
        /// not exist (e.g. no template INI beside the install), so the caller can go on and
        /// create the file itself.
        /// </summary>
        public bool CopyFile(string sourceFile, string destFile, bool overwrite)
        {
            if (!File.Exists(sourceFile))
            {
                return false;
            }
            File.Copy(sourceFile, destFile, overwrite);
            return true;
        }

        /// <summary>
        /// True when the file exists but cannot be opened for exclusive read/write access, i.e.
        /// another program (or another handle here) has it open, or it is read-only. A missing
        /// file gives false.
        /// </summary>
        public bool FileIsOpen(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                return true;
            }
        }
    }
}

using System.IO;

namespace Pbbuild
{
    public class FileHelper
    {
        /// <summary>
        /// 目录不存在则创建
        /// </summary>
        /// <param name="path"></param>
        public static void CreateFolderDir(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 文本文件不存在则在目录下创建
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="fileName"></param>
        public static void CreateTextDir(string dir, string fileName)
        {
            if (!File.Exists(dir + fileName)) File.Create(dir + fileName).Close();
        }
    }
}

/*
 * Collects .cs files whose full path contains a given name from a folder tree into the shared
 * static fileList. It then writes a line-by-line copy of each file into a target folder under an
 * RpcModel_ prefix. getFileName scans one folder, getDirectory recurses through every subfolder
 * beneath a folder, and Build consumes the list, so the list must be filled first.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Pbbuild
{
    public class RpcModelBuild
    {
        /// <summary>
        /// Null until assigned; GetBuildCmdStr replaces it before each search.
        /// </summary>
        public static List<string> fileList;

        /// <summary>
        /// 编译Rpc模型
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <param name="dir"></param>
        public static void Build(string sourceDir, string dir)
        {
          
            foreach (string s in fileList)
            {
                // With no separator in the path, index is -1 and the whole string becomes the
                // name.
                int index = s.LastIndexOf(Path.DirectorySeparatorChar);
                // For C:\src\A.cs the separator is at index 6, giving Substring(7, 4), which is
                // A.cs.
                string afterName = s.Substring(index + 1, s.Length - index - 1);//转换后的cs文件名称
                string fileStr = dir + @"\RpcModel_" + afterName;

                string[] lines = File.ReadAllLines(s);


                #region 输出最后的cs文件                
                using (StreamWriter outputFile = new StreamWriter(fileStr,false))
                {
                    foreach (string line in lines)
                        outputFile.WriteLine(line);
                    outputFile.Close();
                }
                #endregion
            }
        }

        /// <summary>
        /// 获取指定文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        public static void getFileName(string path, string name)
        {
            string[] fileNames = System.IO.Directory.GetFiles(path);
            foreach (string fileName in fileNames)
            {
                // Contains tests the whole path, so a match in a folder name also qualifies the
                // file.
                if (fileName.Contains(name) && fileName.EndsWith(".cs")) fileList.Add(fileName);
            }
        }

        /// <summary>
        /// 获取指定目录下的所有指定名称的文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        public static void getDirectory(string path, string name)
        {
            string[] directoryNames = System.IO.Directory.GetDirectories(path);
            // Only subfolders are scanned here, so callers must call getFileName on the root
            // themselves.
            if (directoryNames.Length != 0)
            {
                foreach (string directoryName in directoryNames)
                {
                    getFileName(directoryName, name);
                    getDirectory(directoryName, name);
                }

            }
        }
    }
}

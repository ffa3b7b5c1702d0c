/*
 * Copies a prefixed configuration file from the exe folder into the output folder, then asks
 * FileHelper to create a named file there. Any exception is reported through MessageShow rather
 * than thrown. Path_Dll and the logical filename must be set beforehand.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Pbbuild
{
    /// <summary>
    /// 修改配置文件类
    /// </summary>
    public class ConfigMonitor
    {

        /// <summary>
        /// 修改key/value
        /// </summary>
        /// <param name="newKey"></param>
        /// <param name="newValue"></param>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            //将exe配置文件copy到生成文件 windows开头的xml
            try
            {
                string path = SriptClass.Path_Dll;

                FileHelper.CreateFolderDir(path);

                foreach (string fileStr in Directory.GetFiles(SriptClass.Path_Exe))
                {
                    if (new FileInfo(fileStr).Name.StartsWith(SriptClass.dllPathName))
                    {
                        // The target path is built by concatenation, so Path_Dll needs a trailing
                        // separator; break stops at the first matching file.
                        File.Copy(fileStr, path + new FileInfo(fileStr).Name, true);
                        break;
                    }
                }


                // With a logical filename of X this yields windows__X.cs.
                string filePath = SriptClass.dllPathName + "__" + SriptClass.NodeConfig.LogicalFilename + ".cs";
                FileHelper.CreateTextDir(SriptClass.Path_Dll, filePath);
            }
            catch (Exception ex)
            {
                MessageShow.MessageSend.ShowMsg(ex.Message);
            }

        }


    }
}

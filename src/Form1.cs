/*
 * Windows form that drives the build tool. Its buttons set the shared logical filename and output
 * path, get csc command lines from SriptClass and run them in a hidden cmd process; they also copy
 * or clear folders and prepare the config file. Progress text from any class travels through the
 * static MessageShow event and is appended to the message box on the UI thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Pbbuild
{
    public partial class Form1 : Form
    {
        private delegate void DelShowMg(string msg);

        public Form1()
        {
            InitializeComponent();
            // The event is static, so without the removal in Dispose this subscription would
            // outlive the form.
            MessageShow.EventShowMsg += ShowMsg;
        }

        /// <summary>
        /// 在窗口线程上输出消息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowMsg(string msg)
        {
            // BeginInvoke queues the append on the UI thread, because messages also arrive from
            // the process output reader thread; it requires the window handle to exist.
            BeginInvoke(new DelShowMg(delegate (string m) { textBoxMsg.AppendText(m + Environment.NewLine); }), msg);
        }

        private void buttonBuild_Click(object sender, EventArgs e)
        {
            // Must be set before GetBuildCmdStr, which reads it to find and name the files.
            NodeName.logicalFilename = textBoxName.Text;
            try
            {
                RunCmd(SriptClass.GetBuildCmdStr(textBoxSource.Text, textBoxOutput.Text));
            }
            catch (Exception ex)
            {
                MessageShow.MessageSend.ShowMsg(ex.Message);
            }
        }

        private void buttonGrpc_Click(object sender, EventArgs e)
        {
            RunCmd(SriptClass.GetGrpcShellCmdStr(textBoxOutput.Text));
        }

        private void buttonConfig_Click(object sender, EventArgs e)
        {
            SriptClass.Path_Dll = textBoxOutput.Text;
            NodeName.logicalFilename = textBoxName.Text;
            ConfigMonitor.UpdateAppConfig("logicalFilename", textBoxName.Text);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // CopyFolder returns 1 on success and 0 when it caught an exception.
            MessageShow.MessageSend.ShowMsg(CopyFolder(textBoxSource.Text, textBoxOutput.Text) == 1 ? "复制成功" : "复制失败");
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteFiles(textBoxOutput.Text);
        }

        /// <summary>
        /// Deletes only the folder's direct files, leaving its subfolders; returns true whether or
        /// not the folder existed.
        /// </summary>
        public bool DeleteFiles(string path)
        {
            if (Directory.Exists(path))//判断是否存在
            {
                string[] childFilePaths = Directory.GetFiles(path);//获取所有子文件路径
                foreach (string childFilePath in childFilePaths)
                {
                    File.Delete(childFilePath);
                    ShowMsg("删除：" + childFilePath);
                    MessageShow.MessageSend.ShowMsg("删除：" + childFilePath);
                }

            }
            return true;
        }

        public string RunCmd(string cmd)
        {

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = @"cmd";
                p.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;

                // The command line first changes into the .NET Framework 4 directory, so csc.exe
                // and the relative paths in the generated command are taken from that folder.
                p.StartInfo.Arguments = @"run /min cmd.exe /c cd C:\Windows\Microsoft.NET\Framework64\v4.0.30319 && " + cmd + " && exit";

                p.OutputDataReceived += delegate (object sender, DataReceivedEventArgs e)
                {
                    // Runs on a background thread for each output line; e.Data is null once the
                    // stream ends and is passed on as is.
                    MessageShow.MessageSend.ShowMsg(e.Data); //输出 节点编译信息
                };
                p.Start();
                p.BeginOutputReadLine();

                // WaitForExit blocks the caller, here the UI thread, so the queued messages appear
                // only after the process exits.
                p.WaitForExit();
                p.Close();

                MessageShow.MessageSend.ShowMsg("执行完成");
                // Returns an empty string on success and the exception message on failure.
                return "";
            }
            catch (Exception ex)
            {
                MessageShow.MessageSend.ShowMsg(ex.Message);
                return ex.Message;
            }
        }

        public int CopyFolder(string sourceFolder, string destFolder, bool isrpcModel = false)
        {
            try
            {
                //如果目标路径不存在,则创建目标路径
                if (!isrpcModel && !System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }
                //得到原文件根目录下的所有文件
                string[] files = System.IO.Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = System.IO.Path.GetFileName(file);

                    string dest = System.IO.Path.Combine(destFolder, name);

                    if (isrpcModel)
                    {
                        // In this mode every file is copied onto destFolder itself, so each copy
                        // overwrites the previous one and only the last file remains.
                        dest = destFolder;
                    }

                    System.IO.File.Copy(file, dest, true);//复制文件
                }
                //得到原文件根目录下的所有文件夹
                string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = System.IO.Path.GetFileName(folder);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    // A failing subfolder catches its own exception and returns 0, which is not
                    // checked here, so the outer call can still return 1.
                    CopyFolder(folder, dest, isrpcModel);//构建目标路径,递归复制文件
                }
                return 1;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            MessageShow.EventShowMsg -= ShowMsg;
            base.Dispose(disposing);
        }

    }
}

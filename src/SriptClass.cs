/*
 * Holds the shared paths and names used across the tool and builds the csc command lines that
 * Form1 runs. GetBuildCmdStr first fills RpcModelBuild.fileList from the source tree and writes
 * RpcModel_ copies into the target folder. It then returns a command that compiles those copies
 * with fixed sources into a library. GetGrpcShellCmdStr returns a command that compiles the gRPC
 * service source into GrpcClient.dll. Both commands join folders and file names by plain
 * concatenation.
 */
using System;
using System.Collections.Generic;

namespace Pbbuild
{
    public static class SriptClass
    {
        public static string aaaaa = "你好";

        /// <summary>
        /// exe所在目录
        /// </summary>
        public static string Path_Exe = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 生成目录
        /// </summary>
        public static string Path_Dll;

        /// <summary>
        /// exe目录下配置文件xml的名称开头
        /// </summary>
        public static string dllPathName = "windows";

        /// <summary>
        /// 节点配置
        /// </summary>
        public static class NodeConfig
        {
            /// <summary>
            /// 逻辑文件名，与NodeName.logicalFilename为同一值
            /// </summary>
            public static string LogicalFilename => NodeName.logicalFilename;
        }

        /// <summary>
        /// 获取客户端cs文件编译脚本
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetGrpcShellCmdStr(string path)
        {
            // path is prefixed directly to the first reference and to the output, so it needs a
            // trailing separator; the other references are plain names resolved by the compiler.
            string BuildCmdStr = @"csc.exe /reference:" + path +
               @"Grpc.Core.Ext.dll " +
               @"/reference:grpc_csharp_ext_x64.dll " +
               @"/reference:Grpc.Core.dll " +
               @"/reference:Google.Protobuf.dll " +
               @"/reference:System.Data.dll " +
               @"/reference:System.Configuration.dll " +
               "virtualnetwork/GrpcService/sources/GrpcService.cs " +
               @"/reference:System.Xml.dll " +
               @"/reference:System.dll " +
               @"/reference:System.Net.Sockets.dll" + " " +
               @" /out:" + path +
               @"GrpcClient.dll" +
               @" /debug+" +
               @" /debug:full" +
               @" /target:library";
            return BuildCmdStr;
        }

        /// <summary>
        /// 获取编译脚本
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <param name="tarDir"></param>
        /// <returns></returns>
        public static string GetBuildCmdStr(string sourceDir, string tarDir)
        {
            // A fresh list on each call keeps files from an earlier build out of this one.
            RpcModelBuild.fileList = new List<string>();
            // The root folder is scanned here because getDirectory only visits subfolders.
            RpcModelBuild.getFileName(sourceDir, NodeName.logicalFilename + ".cs"); //逻辑代码文件
            RpcModelBuild.getDirectory(sourceDir, NodeName.logicalFilename + ".cs"); //逻辑代码文件
            // Writes RpcModel_-prefixed copies into tarDir, where the command below reads them.
            RpcModelBuild.Build(sourceDir, tarDir);

            // Each fragment ends with a space so the options stay separated; for example, a
            // logicalFilename of X gives tarDir + "RpcModel_X.cs".
            string BuildCmdStr =
                @"csc.exe "
                + tarDir + @"RpcModel_" + NodeName.logicalFilename + ".cs "
                + tarDir + @"RpcModel_temp.cs "
                + tarDir + @"RpcModel_Enum.cs "
                + "virtualnetwork/GrpcService/project_config.cs "
                + "virtualnetwork/GrpcService/sources/GrpcService.cs "
                + @"/o+ "
                + @"/optimize+ "
                + @"/target:library "
                + @"/out:" + tarDir + @"__" + NodeName.logicalFilename + ".cs "
                + @"/reference:"
                + "Grpc.Core.Ext.dll;"
                + "grpc_csharp_ext_x64.dll;"
                + "Grpc.Core.dll;"
                + "Google.Protobuf.dll;"
                + "System.Data.dll;"
                + "System.Configuration.dll;"
                + "System.Xml.dll;"
                + "System.dll;"
                + "System.Net.Sockets.dll "
                + @"/debug+"
                + @" /debug:full "
                + "/checked- /langversion:default /platform:anycpu /warnaserror-";

            return BuildCmdStr;

        }


    }
}

/*
 * Holds one logical file name in a static field, shared process-wide.
 */
namespace Pbbuild
{
    public class NodeName
    {
        /// <summary>
        /// 节点逻辑文件名
        /// </summary>
        public static string logicalFilename;
    }
}

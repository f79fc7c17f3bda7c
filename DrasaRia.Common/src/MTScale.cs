/*
 * Drives a native scale library through file-based tasks. ScaleCopyFile copies the files in
 * strDllPath into the working directory, CreateDirectory(taskId) prepares Data/<taskId>/Input and
 * Output, and ExecuteTask starts the task from Input/Task.xml and then polls the library until the
 * task reports Complete or Error. ScaleRelease calls the library's Release, and DeleteScale clears
 * the Data folder and the copied files. Every path except strDllPath is relative, so each step
 * depends on the process working directory staying the same.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public class MTScale
    {


        /// <summary>
        /// DLL 文件路径
        /// </summary>
        public static string strDllPath { get; set; }

        [DllImport("MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "ExecuteTaskInFile")]
        public static extern bool ExecuteTaskInFile(string szTaskID, string szInputFile, string szOutputFile, bool bSynch);


        /// <summary>
        /// Returns a pointer to an ANSI string allocated by the library; ExecuteTask copies it into
        /// a managed string and then passes the pointer to Free.
        /// </summary>
        [DllImport("MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "QueryTask")]
        public static extern IntPtr QueryTask(string szInput);

        [DllImport("MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "Free")]
        public static extern void Free(IntPtr p);

        [DllImport("MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "Release")]
        public static extern void Release();

        [DllImport("TransferEth_Ex.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "Transfer_Ethernet_EX")]
        public static extern int Transfer_Ethernet_EX(string cTransScale, int nKey);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// 拷贝方法文件夹
        /// </summary>
        public static void ScaleCopyFile()
        {
            // strDllPath must be set first; a null path makes the DirectoryInfo constructor throw.
            SmartCopyFiles(strDllPath);
        }

        /// <summary>
        /// 释放Scale DLL工具操作
        /// </summary>
        public static void ScaleRelease()
        {
            Release();
        }

        /// <summary>
        /// 清空文件夹和文件
        /// </summary>
        /// <param name="strPath">文件夹名称</param>
        public static void DeleteScale(string strPath,bool isDel)
        {
            // An empty or whitespace path returns before anything, including the Data folder, is
            // touched.
            if (string.IsNullOrWhiteSpace(strPath))
                return;
            // Every entry directly under Data is removed, with subfolders deleted recursively; an
            // entry that fails is skipped and the rest are still tried.
            if (Directory.Exists("Data"))
            {
                DirectoryInfo dataDir = new DirectoryInfo("Data");
                foreach (FileSystemInfo dataFile in dataDir.GetFileSystemInfos())
                {
                    try
                    {
                        if (dataFile is DirectoryInfo)            //判断是否文件夹
                        {
                            DirectoryInfo subdir = new DirectoryInfo(dataFile.FullName);
                            subdir.Delete(true);          //删除子目录和文件
                        }
                        else
                        {
                            File.Delete(dataFile.FullName);      //删除指定文件
                        }
                    }
                    catch
                    {
                    }
                }
            }

            DirectoryInfo info = new DirectoryInfo(strPath);
            FileInfo[] files = info.Exists ? info.GetFiles() : null;
            if (info.Exists && files != null)
            {
                foreach (FileInfo f in files)
                {
                    try
                    {
                        // The bare file name resolves against the working directory, not strPath,
                        // so this deletes the same-named file next to the program; for example
                        // strPath/MTScaleAPI.dll removes ./MTScaleAPI.dll, which is where
                        // SmartCopyFiles puts its copies. The read-only flag is cleared first
                        // because Delete fails on a read-only file.
                        FileInfo file = new FileInfo(f.Name);
                        if (File.Exists(file.FullName))
                        {
                            file.Attributes = FileAttributes.Normal;
                            file.Delete();//删除文件
                        }
                    }
                    catch { }
                }
            }
            // isDel also removes ScaleAddress.ini and TransScale.ini from the working directory;
            // if the first delete throws, the second is not attempted.
            if (isDel)
            {
                try
                {
                    FileInfo file = new FileInfo("ScaleAddress.ini");
                    if (file.Exists)
                    {
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();//删除文件
                    }
                    file = new FileInfo("TransScale.ini");
                    if (file.Exists)
                    {
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();//删除文件
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 创建Scale指定文件夹操作
        /// </summary>
        /// <param name="strTaskId">新增文件夹名称</param>
        public static void CreateDirectory(string strTaskId)
        {
            // Each level is created only when it is missing, so repeated calls do no harm. For
            // taskId "7" the result is Data/7/Input and Data/7/Output, the folders ExecuteTask
            // reads Task.xml from and writes TaskResult.xml to.
            if (!Directory.Exists("Data"))
            {
                Directory.CreateDirectory("Data");
            }
            string strPath = "Data/" + strTaskId + "/" + "Input";
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            string strOutPath = "Data/" + strTaskId + "/" + "Output";
            if (!Directory.Exists(strOutPath))
            {
                Directory.CreateDirectory(strOutPath);
            }
        }

        /// <summary>
        /// 文件拷贝
        /// </summary>
        /// <param name="file1">目标文件可以是相对路径</param>
        /// <param name="file2">源目标文件，不能是相对路径</param>
        public static bool SmartCopyFile(string file1, string file2)
        {

            // file1 is the destination and file2 the source. The copy runs only when the source
            // exists and the destination is missing or differs in length or last-write time, and
            // true is returned only then; for example a 1000-byte source over a 900-byte
            // destination gives true, while a missing source or a matching pair gives false.
            FileInfo f1 = new FileInfo(file1);
            FileInfo f2 = new FileInfo(file2);

            //如果没有源文件则返还false
            if (f2.Exists)
            {
                //比较两个文件的大小、最后修改时间
                if (!f1.Exists || (f1.Length != f2.Length) || (f1.LastWriteTime != f2.LastWriteTime))
                {
                    //拷贝文件
                    f2.CopyTo(f1.FullName, true);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="path"></param>
        public static void SmartCopyFiles(string path)
        {
            // Only files directly in path are taken, with no subfolders, and each is copied under
            // its bare name into the working directory; a missing folder copies nothing.
            DirectoryInfo info = new DirectoryInfo(path);
            FileInfo[] files = info.Exists ? info.GetFiles() : null;
            if (info.Exists && files != null)
            {
                foreach (FileInfo f in files)
                {
                    SmartCopyFile(f.Name, f.FullName);
                }
            }
        }

        /// <summary>
        /// 复制文件夹方法
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        public static void CopyDir(string srcPath, string aimPath)
        {
            // Existing files are overwritten. An exception ends the copy of the folder whose call
            // raised it, but a failure inside a subfolder is caught in that recursive call, so the
            // parent goes on with its next entry. An empty aimPath throws on indexing, and nothing
            // is copied.
            try
            {
                // 检查目标目录是否以目录分割字符结束如果不是则添加之
                if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    aimPath += System.IO.Path.DirectorySeparatorChar;
                // 判断目标目录是否存在如果不存在则新建之
                if (!System.IO.Directory.Exists(aimPath))
                    System.IO.Directory.CreateDirectory(aimPath);
                // 得到源目录的文件列表，该里面是包含文件以及目录路径的一个数组
                string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);
                //遍历所有的文件和目录
                foreach (string file in fileList)
                {
                    //先当作目录处理如果存在这个目录就递归Copy该目录下面的文件

                    if (System.IO.Directory.Exists(file))
                        CopyDir(file, aimPath + System.IO.Path.GetFileName(file));
                    //否则直接Copy文件
                    else
                        System.IO.File.Copy(file, aimPath + System.IO.Path.GetFileName(file), true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据入参指定任务执行
        /// </summary>
        /// <param name="szTaskID">XML转换后指定ID</param>
        /// <param name="szInputFile">下传文件</param>
        /// <param name="szOutputFile">返回文件</param>
        /// <param name="bSynch">任务状态</param>
        public static string ExecuteTask(string szTaskID, string szInputFile, string szOutputFile, bool bSynch)
        {
            #region 参数设置

            // Paths follow the fixed layout CreateDirectory builds: for task "7",
            // Data/7/Input/Task.xml and Data/7/Output/TaskResult.xml.
            szInputFile = "Data/" + szTaskID + "/Input/Task.xml";
            szOutputFile = "Data/" + szTaskID + "/Output/TaskResult.xml";

            #endregion

            string strReturnStatus = "";
            bool rev = false;

            #region 当前XML参数是否正确

            rev = ExecuteTaskInFile(szTaskID, szInputFile, szOutputFile, true);
            // A failed start returns at once as "Error:UnexpectedStopError", built from the two
            // enum names, without polling.
            if (!rev)
            {
                return TldTaskStatus.Error.ToString() + ":" + TldReturnCode.UnexpectedStopError.ToString();
            }

            #endregion

            string strTask = "<MTTask><TaskID>" + szTaskID + "</TaskID><TaskType>98</TaskType></MTTask>";
            // Polls with no delay and no limit, sending the same query on every pass; the loop
            // ends only when TaskStatus reads Complete or Error, ignoring case. A missing root, a
            // missing TaskStatus or any other status text simply queries again.
            while (true)
            {
                string strFeedback = "";
                XmlDocument xml = new XmlDocument();

                IntPtr p = QueryTask(strTask);
                strFeedback = Marshal.PtrToStringAnsi(p);
                Free(p);
                bool rss = FreeLibrary(p);

                xml.LoadXml(strFeedback);
                string strTaskStatus = "";
                string strReturnCode = "";
                XmlNode rootNode = xml.SelectSingleNode("MTTaskResult");
                if (rootNode != null)
                {
                    if (rootNode.SelectSingleNode("TaskStatus") != null)
                    {
                        if (rootNode.SelectSingleNode("TaskStatus").InnerText.Equals("Complete", StringComparison.OrdinalIgnoreCase))
                        {
                            strTaskStatus = TldTaskStatus.Complete.ToString();
                            // Success gives "Complete:" followed by the fixed success text.
                            strReturnStatus = strTaskStatus + ":下载成功";
                            break;
                        }
                        else if (rootNode.SelectSingleNode("TaskStatus").InnerText.Equals("Error", StringComparison.OrdinalIgnoreCase))
                        {
                            strReturnCode = rootNode.SelectSingleNode("ReturnCode").InnerText;
                            strTaskStatus = TldTaskStatus.Error.ToString() + ":";
                            if (!string.IsNullOrEmpty(strReturnCode))
                            {
                                // The ReturnCode text must be a TldReturnCode member name or
                                // number, or Enum.Parse throws; its Description, or else its name,
                                // follows "Error:". An empty code gives "Error:下载失败", and a
                                // missing ReturnCode node throws.
                                strTaskStatus += GetEnumDescription((TldReturnCode)Enum.Parse(typeof(TldReturnCode), strReturnCode));
                            }
                            else
                            {
                                strTaskStatus += "下载失败";
                            }
                            strReturnStatus = strTaskStatus;
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return strReturnStatus;

        }

        /// <summary>
        /// 获取Description属性内容
        /// </summary>
        /// <param name="enumValue"></param>
        public static string GetEnumDescription(Enum enumValue)
        {
            // Works only for a single named member, because ToString's name is used to look up the
            // field; an undefined number or combined flags find no field, so field is null and the
            // next line throws.
            string enumName = enumValue.ToString();
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(enumName);
            var objs = field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);    //获取描述属性
            if (objs.Length == 0)    //当描述属性没有时，直接返回名称
                return enumName;
            var attribute = (System.ComponentModel.DescriptionAttribute)objs[0];
            return attribute.Description;

        }
    }
}

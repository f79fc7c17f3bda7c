using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 文件标志类
    /// 参考：https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-createfilea
    /// </summary>
    internal static class FLAGSANDATTRIBUTES
    {
        /// <summary>
        /// 操作系统不会写入缓存或通过中间缓存，而是直接写入文件。
        /// 操作系统可以保留数据副本以在内存中进行快速访问，但是将任何修改写入磁盘会导致写入操作通过返回。
        /// 对性能的影响取决于使用的硬盘控制器以及具体情况。
        /// </summary>
        public const UInt32 FILE_FLAG_WRITE_THROUGH = 0x80000000;

        /// <summary>
        /// 操作系统不会写入缓存或通过中间缓存，而是直接写入文件。
        /// 操作系统可以保留数据副本以在内存中进行快速访问，但是将任何修改写入磁盘会导致写入操作通过返回。
        /// 对性能的影响取决于使用的硬盘控制器以及具体情况。
        /// </summary>
        public const UInt32 FILE_FLAG_OVERLAPPED = 0x40000000; 

        /// <summary>
        /// 文件或设备请求两个缓存，即系统内部文件缓存和设备的特定于卷的内部缓存。
        /// 此标志未设置FILE_ATTRIBUTE_TEMPORARY属性时无效。
        /// 如果没有另外指定，则可以假定数据将是顺序的，即，从第一个字节开始。
        /// 尽管建议使用此标志，但是读取不会中断顺序性。
        /// 这仅在频繁访问小于系统缓存的大块的文件时加快了缓存。
        /// 此标志不会影响超大文件的读取。
        /// </summary>
        public const UInt32 FILE_FLAG_NO_BUFFERING = 0x20000000;

        /// <summary>
        /// 文件或设备不会被请求内核文件级缓存。但是，可以应用特定于设备的缓存，以防留有任何数据。
        /// 应用程序必须满足某些对存储和访问内存的要求才能使用此标志。
        /// </summary>
        public const UInt32 FILE_FLAG_RANDOM_ACCESS = 0x10000000;

        /// <summary>
        /// 文件或设备将被顺序访问。这样System可以直接访问缓存，并同时执行预读和写，以提高顺序I / O的性能。
        /// 使用预读缓存可提高连续数据的性能。如果在这里的时间之后应用程序不移动文件指针，那么缓存中的预读数据的好处将丢失并且性能降低。
        /// 某个媒体类型上的顺序访问实际上可能比任何其他模式都慢。对于CD-ROM驱动器和DVD-ROM驱动器，从内存读取数据比从磁盘读取数据要大。
        /// </summary>
        public const UInt32 FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000;

        /// <summary>
        /// 文件将在关闭最后一个句柄时立即删除。如果所有句柄被关闭，则该文件被删除。
        /// 需要DELETE访问。
        /// </summary>
        public const UInt32 FILE_FLAG_DELETE_ON_CLOSE = 0x04000000;

        /// <summary>
        /// 指示文件是目录的标志。目录的句柄可以传递给某些功能而不是文件句柄。尚未使用此标志设置的函数将失败，并显示ERROR_ACCESS_DENIED。
        /// 唯一的功能映射是：
        /// FindFirstChangeNotification
        /// ReadDirectoryChangesW
        /// CreateFile，启用FILE_FLAG_OVERLAPPED标志时，文件系统将对未缓存和缓存的数据使用异步I / O。使用此标志打开的文件必须为ReadFile和WriteFile函数指定重叠结构。
        /// GetOverlappedResult，所以要关闭文件，需要使用CloseHandle功能。
        /// 在将功能与此功能一起使用时必须很小心，因为它们可能在尚未完全处理之前就返回。大多数开发代码对文件句柄的依赖是同步的，并且可能会遇到意外行为。
        /// </summary>
        public const UInt32 FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        /// <summary>
        /// 使用POSIX规则在NTFS文件系统上访问文件。
        /// </summary>
        public const UInt32 FILE_FLAG_POSIX_SEMANTICS = 0x01000000;

        /// <summary>
        /// 不遍历重解析点的标志。
        /// 通常，打开链接而不是目标的I / O系统遍历链接，并尝试打开目标。
        /// 如果该文件是一个重解析点，则这还包括重解析点应该通过传递文件的标识符来打开。
        /// 返回的句柄被授予对链接的访问。
        /// </summary>
        public const UInt32 FILE_FLAG_OPEN_REPARSE_POINT = 0x00200000;

        /// <summary>
        /// 不检索数据的打开标志。文件内容不会被复制到本地存储。
        /// </summary>
        public const UInt32 FILE_FLAG_OPEN_NO_RECALL = 0x00100000;

        /// <summary>
        /// 应用程序打算对命名管道服务器进行第一个实例化。如果设置了此标志和指定的命名管道的实例已经存在，则函数将失败，GetLastError函数返回ERROR_ACCESS_DENIED。
        /// 如果随后的CreateNamedPipe调用指定了具有相同管道名称的命名管道，则设置此标志与FILE_ flag_write_through的结果不确定。
        /// </summary>
        public const UInt32 FILE_FLAG_FIRST_PIPE_INSTANCE = 0x00080000;
    }
}

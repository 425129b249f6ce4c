/*
 * Describes one host report file, either system information or install, with its path, size,
 * status, workstation and generation time, and derives display text from these. Each display
 * getter works on the raw values at read time: the path is escaped or cut down to its file name,
 * the size is shown in whole kilobytes, and the time is formatted with DateTimeFormat. FileName
 * must be set before either path getter runs.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates Proxy System Information
    /// </summary>
    public class ProxySysInfo : ProxyWebBase
    {
        /// <summary>
        /// File Name along with path
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// File Name Encoded
        /// </summary>
        public string FileNameEncoded
        {
            get
            {
                // Doubles every backslash, so C:\r\a.txt becomes C:\\r\\a.txt; a null FileName
                // throws.
                return FileName.Replace( "\\", "\\\\" );
            }
        }

        /// <summary>
        /// Filename excluding path
        /// </summary>
        public string FileNameOnly
        {
            get
            {
                return ExtractFileName();
            }
        }

        private string ExtractFileName()
        {
            string[] splitFilename = FileName.Split( '\\' );
            // The last split piece is the name: "C:\logs\a.txt" gives "a.txt", a name with no
            // backslash is returned whole, and a trailing backslash gives an empty string.
            return splitFilename[ splitFilename.Length - 1 ];
        }

        /// <summary>
        /// Report type (sysinfo or install)
        /// </summary>
        public HostReportType ReportType { get; set; }

        /// <summary>
        /// Report Type 
        /// </summary>
        public string ReportTypeDIsplay
        {
            get
            {
                // Every report type other than SysInfo is shown as Install.
                if (ReportType == HostReportType.SysInfo)
                    return "Sys Info";
                else
                    return "Install";
            }
        }

        /// <summary>
        /// File size in bytes
        /// </summary>
        public long SizeBytes { get; set; }

        /// <summary>
        /// File size
        /// </summary>
        public string SizeDisplay
        {
            get
            {
                // The cast to UInt32 happens before the division, so in the default unchecked
                // context only the low 32 bits of SizeBytes are used. Integer division then rounds
                // down, so 2047 bytes shows "1 KB" and 1023 bytes shows "0 KB".
                return ( ( UInt32 )this.SizeBytes / 1024 ).ToString() + " KB";
            }
        }

        /// <summary>
        /// Status
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Workstation id
        /// </summary>
        public string WorkstationId { get; set; }

        /// <summary>
        /// Time when the report was generated
        /// </summary>
        public DateTime Generated { get; set; }

        /// <summary>
        /// Time when the report was generated
        /// </summary>
        public string GeneratedDisplay
        {
            get
            {
                return ProxyUtils.ToDateTimeString( Generated, DateTimeFormat );
            }
        }

        /// <summary>
        /// Date time display format
        /// </summary>
        public string DateTimeFormat { get; set; }
    }
}

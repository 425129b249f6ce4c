namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates Auto Rec permissions
    /// </summary>
    public class AutoRecPermissionText : AccountPermissionText
    {
        /// <summary>
        /// Auto Rec permissions
        /// </summary>
        public string AutoRecordingPermission { get; set; }
    }
}

using System.Runtime.Serialization;

namespace Proxy.Entity.Security
{
	/// <summary>
	/// ProxySecurity abstract class to define a group security
	/// </summary>
	[DataContract]
    public abstract class ProxySecurity : ProxyBase
	{
		/// <summary>
		/// MaxAccess
		/// </summary>
		[DataMember]
		public int MaxAccess { get; set; }
	}
  
}

/*
 * Plain list of parsed domain authorities.
 */
using System.Collections.Generic;

namespace Proxy.Entity.Web
{
	public class DomainInfoCollection : List<DomainInfo>
	{
	}
}

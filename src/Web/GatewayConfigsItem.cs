/*
 * Host setting holding a list of gateway configs, with a merge that appends incoming configs whose
 * GatewayKey is not already present in Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Proxy.Entity.Common;

namespace Proxy.Entity.Web
{
	public class GatewayConfigsItem : HostSettingItemBase
	{
		public GatewayConfigCollection Value
		{
			get;
			set;
		}
		private HashSet<string> GatewayConfigKeys
		{
			get
			{
				HashSet<string> hashSet = new HashSet<string>();
				foreach (GatewayConfig current in this.Value)
				{
					if (!hashSet.Contains(current.GatewayKey))
					{
						hashSet.Add(current.GatewayKey);
					}
				}
				return hashSet;
			}
		}
		public void MergedConfigs(GatewayConfigCollection cfg)
		{
			// Existing keys are captured once before the loop, so two incoming configs sharing a
			// new key are both appended.
			HashSet<string> gatewayConfigKeys = this.GatewayConfigKeys;
			GatewayConfigCollection value = this.Value;
			foreach (GatewayConfig current in cfg)
			{
				if (!gatewayConfigKeys.Contains(current.GatewayKey))
				{
					value.Add(current);
				}
			}
			this.Value = value;
		}
		public int ConfigCount
		{
			get
			{
				// Counts by enumerating Value, which must be non-null.
				return this.Value.Count<GatewayConfig>();
			}
		}
	}
}

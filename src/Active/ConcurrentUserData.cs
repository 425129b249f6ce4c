/*
 * Records one concurrent user as public fields: gateway, address, user, category, license count,
 * start time, token id and service values, plus an optional workstation id and an input-control
 * flag.
 */
using System;

namespace Proxy.Entity.Active
{
    public class ConcurrentUserData : ProxyBase
    {
        public Guid ConcurrentId;
        public Guid GatewayId;
        public string IpAddress;
        public string AuthenticatedUser;
        public Proxy.Common.Enums.UserCategoryEnum UserCategory;
        public int LicenseCount;
        public DateTime StartTime;
        public Guid? WorkstationId;
        public int TokenId;
        public int GatewayDataServices;
        public int MasterConnectionServices;
        public bool HasInputControl;
    }
}

/*
 * Unit tests pin down how the security rights entities report their masks, resource keys, ACE
 * texts and identity strings when built from an ACE or from constructor arguments. They also cover
 * how the container security classes expose per-area masks and display texts. Each test builds its
 * objects directly and asserts on their properties, and the only thing the tests share is the
 * Parent guid. One test round-trips a RemoteHostSecurity through DataContractSerializer to check
 * that a deny entry survives serialization.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using Proxy.Common.Enums;
using Proxy.Entity.Security;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class SecurityRightsTests
    {
        /// <summary>
        /// Fixed parent id, so that UniqueIdExt can be compared against the braced string form of
        /// this guid.
        /// </summary>
        private static readonly Guid Parent = new Guid("11111111-2222-3333-4444-555555555555");

        [Fact]
        public void RightsBuiltFromAnAceCarryItsAccountAndKeys()
        {
            // Every ACE field is set, so the assertions show which of them GroupRights carries
            // over.
            var ace = new SecurityAce
            {
                AccessMask = 0x13, IdentityId = 7, AccountName = "Sales", AccountId = "S-1-5-21-7", AccountAuthority = "CORP",
                AccountType = ProxyAccountType.Group, IsInherited = true, ParentId = Parent, ParentName = "All Hosts",
                PropagatinType = PropagationType.ThisGroupAndSubGroups
            };

            // Specific rights are attached after construction, and only the selected ones feed
            // ComputedAccessMask.
            var rights = new GroupRights(ace)
            {
                SpecificRights = new AccessRightCollecton
                {
                    new AccessRight { RightName = "View", BitMask = 0x1, IsSelected = true },
                    new AccessRight { RightName = "Edit", BitMask = 0x2, IsSelected = false },
                    new AccessRight { RightName = "Delete", BitMask = 0x8, IsSelected = true }
                }
            };

            // AccessMask keeps the ACE's raw 0x13 and is not recomputed from the specific rights.
            Assert.Equal(0x13, rights.AccessMask);
            // Only View (0x1) and Delete (0x8) are selected, so 0x1 | 0x8 gives 0x9, and Edit's
            // 0x2 is left out.
            Assert.Equal(0x9, rights.ComputedAccessMask);
            Assert.Equal(PropagationType.ThisGroupAndSubGroups, rights.PropagationType);
            Assert.Equal("GroupRights", rights.SpecificRightsKey);
            Assert.Equal("GroupRightsGeneral", rights.GeneralRightsKey);
            Assert.Equal("Allow", rights.AceTypeText);
            // UniqueId joins IsInherited and AccountId with a pipe. UniqueIdExt appends the parent
            // guid in braces, and UniqueIdWithACE appends the ACE text. That text is Allow here
            // even though the ACE above sets no ACE type.
            Assert.Equal("True|S-1-5-21-7", rights.UniqueId);
            Assert.Equal("True|S-1-5-21-7|{11111111-2222-3333-4444-555555555555}", rights.UniqueIdExt);
            Assert.Equal("True|S-1-5-21-7|Allow", rights.UniqueIdWithACE);
            Assert.Equal("CORP", rights.AccountAuthority);
        }

        [Fact]
        public void EachRightsKindNamesItsKey()
        {
            // Each rights class maps to a fixed key, and some keys differ from the class name:
            // SessionRights gives SessionSecurity, and WksHostRights shares HostRights.
            // GeneralRightsKey is the specific key with General appended, as for GroupRights
            // above.
            Assert.Equal("GatewayOperationRights", new GatewayOperationRights(1, 2, "a", "S-1", "D", ProxyAccountType.User).SpecificRightsKey);
            Assert.Equal("GatewayDataRights", new GatewayDataRights().SpecificRightsKey);
            Assert.Equal("GatewaySettingsRightsGeneral", new GatewaySettingsRights(new SecurityAce()).GeneralRightsKey);
            Assert.Equal("SessionSecurity", new SessionRights().SpecificRightsKey);
            Assert.Equal("HostSessionRights", new WksSessionRights().SpecificRightsKey);
            Assert.Equal("HostRights", new WksHostRights().SpecificRightsKey);
            Assert.Equal("HostRights", new HostRights().SpecificRightsKey);
            Assert.Equal("TSUserRights", new TSUsersRights().SpecificRightsKey);
            Assert.Equal("HostSettingsRights", new HostSettingsRights().SpecificRightsKey);
            Assert.Equal("HostServiceRights", new HostServiceRights().SpecificRightsKey);
            Assert.Equal("HostAdminRights", new HostAdminRights().SpecificRightsKey);
        }

        [Fact]
        public void ConstructorsSetTheStateAndAceType()
        {
            // The parameterless constructor marks the object New with a zero mask.
            var fresh = new HostRights();
            Assert.Equal(DataState.New, fresh.CurrentState);
            Assert.Equal(0, fresh.AccessMask);
            // ResetAccessMaskToNew sets the mask to 1, not back to 0.
            fresh.ResetAccessMaskToNew();
            Assert.Equal(1, fresh.AccessMask);

            // This constructor marks the object Unchanged and carries the ACE type and entry id.
            // No authority is passed, so AccountAuthority reads as an empty string rather than
            // null.
            var denied = new HostAdminRights(0x4, 3, "Bob", "S-1-9", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null, AceType.AccessDenied, "entry-1");
            Assert.Equal(DataState.Unchanged, denied.CurrentState);
            Assert.Equal("Deny", denied.AceTypeText);
            Assert.Equal("False|S-1-9|Deny", denied.UniqueIdWithACE);
            Assert.Equal("entry-1", denied.EntryId);
            Assert.Equal(string.Empty, denied.AccountAuthority);

            // SystemAudit has neither Allow nor Deny text, so AceTypeText is empty.
            var audit = new TSUsersRights(0, 1, "x", "S", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null, AceType.SystemAudit, null);
            Assert.Equal(string.Empty, audit.AceTypeText);
            // An empty specific rights collection yields a computed mask of 0.
            Assert.Equal(0, new GroupRights { SpecificRights = new AccessRightCollecton() }.ComputedAccessMask);
        }

        [Fact]
        public void HostRightsKeepTheirDenyEntriesThroughTheDataContract()
        {
            // A deny entry is used so the round trip can show that both the ACE type and EntryId
            // survive the data contract.
            var security = new RemoteHostSecurity
            {
                MaxAccess = 7,
                HostAdminRights = new HostAdminRightsCollection { new HostAdminRights(0x4, 3, "Bob", "S-1-9", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null, AceType.AccessDenied, "entry-1") }
            };
            var serializer = new DataContractSerializer(typeof(RemoteHostSecurity));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, security);
            // The stream is rewound so that ReadObject starts at the beginning of what WriteObject
            // wrote.
            stream.Position = 0;

            var copy = (RemoteHostSecurity)serializer.ReadObject(stream);
            Assert.Equal(7, copy.MaxAccess);
            Assert.Equal("Deny", copy.HostAdminRights.Single().AceTypeText);
            Assert.Equal("entry-1", copy.HostAdminRights.Single().EntryId);
            // The copy is disposable and is disposed once the checks are done.
            copy.Dispose();
        }

        [Fact]
        public void AceTypeTextsAndControlType()
        {
            // AccessControlType and AceType track each other, and setting either one updates the
            // other.
            var ace = new NewAce { AccessControlType = AccessControlType.Deny };
            Assert.Equal(AceType.AccessDenied, ace.AceType);
            Assert.Equal("Deny", ace.AceTypeText);
            ace.AceType = AceType.AccessAllowed;
            Assert.Equal(AccessControlType.Allow, ace.AccessControlType);
            Assert.Equal("Allow", ace.AceTypeText);
            // SystemAlarm has no text, yet it reads back as Deny through AccessControlType.
            ace.AceType = AceType.SystemAlarm;
            Assert.Equal(string.Empty, ace.AceTypeText);
            Assert.Equal(AccessControlType.Deny, ace.AccessControlType);

            // AccountPermissionText follows the same text rule: Allow, Deny, or empty for any
            // other type.
            Assert.Equal("Allow", new AccountPermissionText { AceType = AceType.AccessAllowed }.AceTypeText);
            Assert.Equal("Deny", new AccountPermissionText { AceType = AceType.AccessDenied }.AceTypeText);
            Assert.Equal(string.Empty, new AccountPermissionText { AceType = AceType.SystemAudit }.AceTypeText);
        }

        [Fact]
        public void AccessMasksAreZeroWhenTheRightsAreMissing()
        {
            // Each mask property returns the AccessMask of its rights object. Properties whose
            // rights object was never set return 0.
            var group = new ProxyGroupSecurity { GroupRights = new GroupRights(5, 1, "a", "S", "D", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null) };
            Assert.Equal(5, group.GroupAccesMask);
            Assert.Equal(0, group.HostAccesMask);
            Assert.Equal(0, group.SessionAccesMask);

            var host = new ProxyHostSecurity { SessionRights = new WksSessionRights(6, 1, "a", "S", "D", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null) };
            Assert.Equal(6, host.SessionAccesMask);
            Assert.Equal(0, host.HostAccesMask);

            var remote = new ProxyRemoteHostSecurity { HostServiceRights = new HostServiceRights(8, 1, "a", "S", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null, AceType.AccessAllowed, null) };
            Assert.Equal(8, remote.ServicesAccesMask);
            Assert.Equal(0, remote.SettingsAccesMask);
            Assert.Equal(0, remote.AdminAccesMask);

            // With no TSUsersRights set the mask is 0, and with one set it is that object's mask.
            Assert.Equal(0, new ProxyTSUsersSecurity().TSUsersAccessMask);
            Assert.Equal(3, new ProxyTSUsersSecurity { TSUsersRights = new TSUsersRights(3, 1, "a", "S", ProxyAccountType.User, false, Guid.Empty, null, PropagationType.Null, AceType.AccessAllowed, null) }.TSUsersAccessMask);
        }

        [Fact]
        public void PropagationChoicesAndAccountTypeTexts()
        {
            // PropagationTypeList offers exactly two choices, values 1 and 2, each paired with its
            // text.
            Assert.Equal(new[] { "1:This Group Only", "2:This Group and Sub Groups" },
                new ProxyGroupSecurity().PropagationTypeList.Select(i => i.Value + ":" + i.Text));

            // The loop covers the named account types plus the cast value 9.
            foreach (var type in new[] { ProxyAccountType.Invalid, ProxyAccountType.User, ProxyAccountType.Group, ProxyAccountType.Unknown, (ProxyAccountType)9 })
            {
                // The cast value 9 must display as Unknown rather than its ToString form, while
                // the other types display as their enum name.
                string expected = type == (ProxyAccountType)9 ? "Unknown" : type.ToString();
                // Three separate classes share this display rule, so each one is checked against
                // the same expected text.
                Assert.Equal(expected, new Proxy.Entity.Web.ProxySecurity { AccountType = type }.AccountTypeDisplay);
                Assert.Equal(expected, new GatewayAccount { AccountType = type }.AccountTypeString);
                Assert.Equal(expected, new UserCategoryData { AccountType = type }.AccountTypeDislay);
            }
        }
    }
}

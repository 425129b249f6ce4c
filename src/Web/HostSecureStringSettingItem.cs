/*
 * Holds a secret setting in a SecureString. SetValue copies the characters in and sets ValueSet.
 * Value copies them back out through an unmanaged BSTR, which is zeroed and freed. The constructor
 * leaves InternalValue null, so SetValue must run before Value is read, and ValueSet tells callers
 * whether it has.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Proxy.Entity.Web
{
    public class HostSecureStringSettingItem : HostSettingItemBase
    {
        public HostSecureStringSettingItem(string name, HostSettingGroup group)
        {
            Name = name;
            Group = group;
            ValueSet = false;
        }


        public void SetValue(string value)
        {

            SecureString password = new SecureString();
            // A null value throws here before any state changes. Each call replaces the stored
            // SecureString with a new one.
            foreach (char c in value.ToCharArray())
            {
                password.AppendChar(c);
            }
            this.InternalValue = password;
            ValueSet = true;
        }

        private SecureString InternalValue { get; set; }

        public string Value
        {
            get
            {
                return ReadSecureStringValue();
            }
        }

        private string ReadSecureStringValue()
        {
            IntPtr bstrPtr = Marshal.SecureStringToBSTR(InternalValue);
            string text = Marshal.PtrToStringBSTR(bstrPtr);
            // The unmanaged copy is cleared before it is freed. The returned managed string is a
            // separate copy and remains in memory.
            Marshal.ZeroFreeBSTR(bstrPtr);
            return text;
        }


        public bool ValueSet { get; set; }
    }
}

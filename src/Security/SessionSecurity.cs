namespace Proxy.Entity.Security
{
    /// <summary>
    /// SessionSecurity class to define session rights
    /// </summary>	
    public class SessionSecurity
    {
        #region Properties

        /// <summary>
        /// EffectiveAccessMask
        /// </summary>
        public int EffectiveAccessMask { get; set; }

        /// <summary>
        /// EffectiveSpecificRightsBase
        /// </summary>
        public AccessRightCollecton EffectiveSpecificRightsBase { get; set; }

        /// <summary>
        /// EffectiveGeneralRightsBase
        /// </summary>
        public AccessRightCollecton EffectiveGeneralRightsBase { get; set; }

        #endregion

        #region Constructors

        public SessionSecurity(int effectiveAccessMask)
        {
            this.EffectiveAccessMask = effectiveAccessMask;
        }
        
        #endregion
    }
}

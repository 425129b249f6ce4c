namespace Proxy.Entity.Web
{
	/// <summary>
	/// TimeZoneData
	/// </summary>
	public class TimeZoneData : ProxyWebBase
	{
        /// <summary>
        /// Gets or sets Sunday
        /// </summary>
        public string[] Sunday { get; set; }

		/// <summary>
		/// Gets or sets Monday
		/// </summary>
		public string[] Monday {  get; set; }

		/// <summary>
		/// Gets or sets Tuesday
		/// </summary>
		public string[] Tuesday {  get; set; }

		/// <summary>
		/// Gets or sets Wedneday
		/// </summary>
		public string[] Wednesday {  get; set; }

		/// <summary>
		/// Gets or sets Thursday
		/// </summary>
		public string[] Thursday {  get; set; }

		/// <summary>
		/// Gets or sets Friday
		/// </summary>
		public string[] Friday {  get; set; }

		/// <summary>
		/// Gets or sets Saturday
		/// </summary>
		public string[] Saturday {  get; set; }
	}
}

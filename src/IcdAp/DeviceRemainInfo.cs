using IcdInfo;					// CT_DISC_TYPE

namespace IcdAp
{
	/// <summary> IADﬁÃ Mem’l ÁÈÓÁ </summary>
	internal class DeviceRemainInfo
	{
		/// <summary>
		/// These fields start at zero and null and are only set by the caller.
		/// </summary>
		public double	m_dRemainDisk;
		public string	m_strRemainST;
		public string	m_strRemainSTLP;
		public string	m_strRemainSP;
		public string	m_strRemainLP;

		public DeviceRemainInfo()
		{
		}
	}

}

/*
 * Enumerates four good types, valued 1 through 4.
 */
using System.Media;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
	public enum GoodType
	{
		/// <summary>
		/// Starting at 1 leaves the default value 0 without a member.
		/// </summary>
		TH = 1,
		BS,
		DH,
		JH
	}
}

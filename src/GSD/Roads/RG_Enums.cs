using System;
namespace GSD.Roads
{
	/// <summary>
	/// Type of the axis
	/// </summary>
	public enum AxisTypeEnum
	{
		X, Y, Z
	};

	/// <summary>
	/// Center divider type
	/// </summary>
	public enum CenterDividerTypeEnum
	{
		/// <summary>
		/// None is first, so a default value of this enum means no divider.
		/// </summary>
		None,
		K_Rail,
		KRail_Blinds,
		Wire,
		Markers
	};

	/// <summary>
	/// EndCap type
	/// </summary>
	public enum EndCapTypeEnum
	{
		/// <summary>
		/// None is first, so a default value of this enum means no end cap.
		/// </summary>
		None,
		WBeam,
		Barrels3Static,
		Barrels3Rigid,
		Barrels7Static,
		Barrels7Rigid
	}
}

/*
 * Declares the shared enums for building info fields, payment currencies and building commands.
 */
using UnityEngine;
using BE;

/// <summary>
/// Defines
/// </summary>

namespace BE
{
	public enum BDInfo
	{
		None = -1,
		CapacityFunds = 0,
		CapacityBuildMaterial,
		Capacity,
		ProductionRate,
		HitPoint,
		StorageCapacity,
	}
	
	public enum PayType
	{
		None = -1,
		Funds = 0,
		BuildMaterial,
		Gem,
		/// <summary>
		/// Max equals 3, the count of currencies from Funds through Gem.
		/// </summary>
		Max
	}
	
	public enum CommandType
	{
		None = 0,
		Create,
		CreateCancel,
		Info,
		Upgrade,
		UpgradeCancel,
		UpgradeFinish,
		Boost,
		BoostAll,
		Training,
		Research,
		Rotate,
		Delete,
	}
}

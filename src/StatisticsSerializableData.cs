using System;

/// <summary>
/// The player's statistics as PlayerStatistics saves them.
/// </summary>
[Serializable]
public class StatisticsSerializableData
{
}

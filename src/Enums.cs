public enum DeviceAspectRatio { ratio_18x9, ratio_16x9, ratio_71x40, ratio_17x10, ratio_5x3, ratio_16x10, ratio_3x2, ratio_4x3, ratio_5x4 }

/// <summary>
/// The names are the scenes' names.
/// </summary>
public enum Scenes { CoinsStore, CharactersStore }

public enum GameMode { }

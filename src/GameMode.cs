/// <summary>
/// Game modes; GameConstants starts in CareerMode.
/// </summary>
public enum GameMode {
	CareerMode
}

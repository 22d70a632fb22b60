/// <summary>
/// Names the six match-scene buttons that the pause script tells apart.
/// </summary>
public enum statuss { Resume, Pause, Mainmenu, Next, Next_half, Replay }

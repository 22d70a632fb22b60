/// <summary>
/// Names the four arrow buttons that step the player's or the opponent's flag forward or back.
/// </summary>
public enum Arrow_ { next_player, back_player, next_oplayer, back_oplayer }

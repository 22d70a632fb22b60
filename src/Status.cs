/// <summary>
/// Names the ten main-menu buttons; each value gives one mainmenu script its role.
/// </summary>
public enum Status { Play_quick_match, Quick_Match, Play_tounament, Tournament, Back, New_tounament, Setting, Rating, MoreGames, Helps }

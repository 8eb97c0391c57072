/// <summary>
/// Holds constant identifier strings for seven achievements and one leaderboard, so callers use
/// field names instead of repeating literals; const values are copied into calling assemblies, so
/// changing one requires recompiling them.
/// </summary>
public static class GPGSIds {
  public const string achievement_here_comes_the_vampire = "ACHIEVEMENT_ID_HERE_COMES_THE_VAMPIRE";
  public const string achievement_get_shaky = "ACHIEVEMENT_ID_GET_SHAKY";
  public const string achievement_lost_my_head = "ACHIEVEMENT_ID_LOST_MY_HEAD";
  public const string achievement_schoolmaster = "ACHIEVEMENT_ID_SCHOOLMASTER";
  public const string achievement_dead_alive = "ACHIEVEMENT_ID_DEAD_ALIVE";
  /// <summary>
  /// This is the only leaderboard identifier here.
  /// </summary>
  public const string leaderboard_matches_played = "LEADERBOARD_ID_MATCHES_PLAYED";
  public const string achievement_cant_see_a_thing = "ACHIEVEMENT_ID_CANT_SEE_A_THING";
  public const string achievement_scary_shadows = "ACHIEVEMENT_ID_SCARY_SHADOWS";
}

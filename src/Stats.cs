/*
 * Holds the player's saved progress and settings, which Player.Map loads through FileManager. It
 * also holds a table of string identifiers for 14 achievements and 5 leaderboards. The field
 * initializers set the defaults a new object starts with.
 */
using UnityEngine.SocialPlatforms;

public class Stats
{ 
    /// <summary>
    /// The members take the values 0 and 1, which an int such as currentLeanguage can hold.
    /// </summary>
    public enum language
    {
        rus,
        en
    }

    public int currentMap;
    public int currentSkin;
    /// <summary>
    /// Of these five slots, only the first starts enabled.
    /// </summary>
    public bool[] isPlayerEnable = { true, false, false, false, false };
    /// <summary>
    /// This has 14 slots, as many as the achievement constants in GPGSIds, though nothing here
    /// links a slot to a constant.
    /// </summary>
    public bool[] unlockAchievement = new bool[14];

    public int allDistance;

    public int coinsAmount;

    public int deathCount;

    public bool isFirstTime = true;

    /// <summary>
    /// The best distance is kept as text and the best score as numbers, and each of the five
    /// entries starts at zero.
    /// </summary>
    public string[] bestDistance = { "0", "0", "0", "0", "0" };

    public int[] bestScore = { 0, 0, 0, 0, 0 };

    public bool soundOn = true;

    public int currentLeanguage;
}

/// <summary>
/// This class holds only constants, which other code passes as leaderboard and achievement
/// identifiers.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_leaderboard_4 = "LEADERBOARD_ID_4";
    public const string achievement_collect_5000_crystals = "ACHIEVEMENT_ID_COLLECT_5000_CRYSTALS";
    public const string leaderboard_leaderboard_3 = "LEADERBOARD_ID_3";
    public const string achievement_collect_15000_crystals = "ACHIEVEMENT_ID_COLLECT_15000_CRYSTALS";
    public const string achievement_collect_1000_crystals = "ACHIEVEMENT_ID_COLLECT_1000_CRYSTALS";
    public const string achievement_walk_100m = "ACHIEVEMENT_ID_WALK_100M";
    public const string achievement_walk_250m = "ACHIEVEMENT_ID_WALK_250M";
    public const string achievement_collect_25000_crystals = "ACHIEVEMENT_ID_COLLECT_25000_CRYSTALS";
    public const string achievement_walk_50m = "ACHIEVEMENT_ID_WALK_50M";
    public const string achievement_collect_500_crystals = "ACHIEVEMENT_ID_COLLECT_500_CRYSTALS";
    public const string achievement_walk_10m = "ACHIEVEMENT_ID_WALK_10M";
    public const string achievement_collect_10000_crystals = "ACHIEVEMENT_ID_COLLECT_10000_CRYSTALS";
    public const string achievement_walk_25m = "ACHIEVEMENT_ID_WALK_25M";
    public const string leaderboard_leaderboard_1 = "LEADERBOARD_ID_1";
    public const string leaderboard_leaderboard_2 = "LEADERBOARD_ID_2";
    public const string achievement_collect_2500_crystals = "ACHIEVEMENT_ID_COLLECT_2500_CRYSTALS";
    public const string achievement_walk_500m = "ACHIEVEMENT_ID_WALK_500M";
    public const string leaderboard_leaderboard_5 = "LEADERBOARD_ID_5";
    public const string achievement_collect_100_crystals = "ACHIEVEMENT_ID_COLLECT_100_CRYSTALS";
}

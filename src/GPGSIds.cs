/*
 * Collects Google Play Games identifiers as named string constants: ten achievements and one
 * leaderboard.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string achievement_platinum = "YOUR_ACHIEVEMENT_PLATINUM_ID";
    /// <summary>
    /// The only leaderboard identifier here. The rest are achievements.
    /// </summary>
    public const string leaderboard_stay_on_top = "YOUR_LEADERBOARD_STAY_ON_TOP_ID";
    public const string achievement_copper = "YOUR_ACHIEVEMENT_COPPER_ID";
    public const string achievement_stone = "YOUR_ACHIEVEMENT_STONE_ID";
    public const string achievement_grass = "YOUR_ACHIEVEMENT_GRASS_ID";
    public const string achievement_gold = "YOUR_ACHIEVEMENT_GOLD_ID";
    public const string achievement_tin = "YOUR_ACHIEVEMENT_TIN_ID";
    public const string achievement_bronze = "YOUR_ACHIEVEMENT_BRONZE_ID";
    public const string achievement_silver = "YOUR_ACHIEVEMENT_SILVER_ID";
    public const string achievement_diamond = "YOUR_ACHIEVEMENT_DIAMOND_ID";
    /// <summary>
    /// These are const fields, so their values are copied into calling code at compile time.
    /// Changing one means recompiling every assembly that uses it.
    /// </summary>
    public const string achievement_dirt = "YOUR_ACHIEVEMENT_DIRT_ID";
}

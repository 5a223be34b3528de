/*
 * Holds PlayerPrefs key prefixes and store links, plus static helpers that save star counts and
 * unlock flags per level by appending the level number to a key prefix.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms; 

public class Constant : MonoBehaviour {
    public static string URL_MORE = "https://play.google.com/store/apps/developer?id=Sample+Publisher";
    public static string KEY_SOUND = "SOUND";
    public static string URL_RATE = "https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier;
    public static string KEY_STAR_LEVEL = "KEY_STAR_LEVEL_";
    public static string KEY_LEVEL_UNLOCK = "KEY_LEVEL_UNLOCK_";
    public static string KEY_IS_LEVEL_UNLOCK = "KEY_IS_LEVEL_UNLOCK";

    public static int MAX_HASITEM = 10;
    public static void setStarForLevel(int star, int level)
    {
        PlayerPrefs.SetInt(KEY_STAR_LEVEL + level, star);
    }

    /// <summary>
    /// Overwrites the single KEY_LEVEL_UNLOCK value with this level and also sets a per-level flag;
    /// for level 3 the flag key is KEY_IS_LEVEL_UNLOCK3.
    /// </summary>
    public static void setLevelUnLock(int level)
    {
        PlayerPrefs.SetInt(KEY_LEVEL_UNLOCK, level);
        PlayerPrefs.SetInt(KEY_IS_LEVEL_UNLOCK + level, 1);
    }

    public static bool isLevelUnlock(int level)
    {
        if (PlayerPrefs.GetInt(KEY_IS_LEVEL_UNLOCK + level, 0) == 0)
        {
            return false;
        }
        return true;
    }
}

using UnityEngine;

/// <summary>
/// Settings kept between scenes in static fields. difficulty 0 to 2 sets the search depth in
/// Minimax.
/// </summary>
public class GameVars
{
    public static bool redStart;
    public static int difficulty;
    public static bool aiOn;

    public static void setAi(bool entry)
    {
        aiOn = entry;
    }


    public static void setDiff(int entry)
    {
        difficulty = entry;
    }

    public static int getDiff()
    {
        return difficulty;
    }

    public static void setRedStart(bool entry)
    {
        redStart = entry;
    }
    public static bool getRedStart()
    {
        return redStart;
    }
}

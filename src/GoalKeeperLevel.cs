using UnityEngine;

/// <summary>
/// Keeps the goalkeeper's level, which the scripts raise with each win (2, 3, 5, 8, 11, 14).
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
    public static GoalKeeperLevel share;

    public int level;

    private void Awake()
    {
        share = this;
    }

    public void setLevel(int _level)
    {
        level = _level;
    }
}

using UnityEngine;

/// <summary>
/// The opponent's kicker. Each shot counts one B ball and shows it on B's markers.
/// </summary>
public class ShootAI : MonoBehaviour
{
    public static ShootAI shareAI;

    private void Awake()
    {
        shareAI = this;
    }

    public void shoot()
    {
        bool isGoal = Random.Range(0, 2) == 0;
        gameManager.share.ShowLife(false, gameManager.share.B_ballCount, isGoal);
        gameManager.share.B_ballCount++;
        if (isGoal)
        {
            gameManager.share.B_ballGoalCount++;
        }
    }
}

using UnityEngine;

/// <summary>
/// The kicker's ball, on this object's transform. IsWallKick places a wall in front of each kick.
/// </summary>
public class DemoShoot : MonoBehaviour
{
    public static DemoShoot share;

    public bool IsWallKick;

    private Vector3 kickPosition;

    private void Awake()
    {
        share = this;
        kickPosition = transform.position;
    }

    /// <summary>
    /// Puts the ball back for a new kick: at a new random spot inside Shoot.share's area when
    /// isNewPosition is true, else where the last kick was taken.
    /// </summary>
    public void Reset(bool isNewPosition)
    {
        if (isNewPosition)
        {
            kickPosition = new Vector3(Random.Range(Shoot.share._distanceMinX, Shoot.share._distanceMaxX), kickPosition.y, Random.Range(Shoot.share._distanceMinZ, Shoot.share._distanceMaxZ));
        }
        transform.position = kickPosition;
    }
}

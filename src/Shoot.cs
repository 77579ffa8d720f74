using UnityEngine;

/// <summary>
/// The player's kick: the area the ball is placed in (X from _distanceMinX to _distanceMaxX, Z from
/// _distanceMinZ to _distanceMaxZ) and _isShooting, which the round banner closes and opens.
/// </summary>
public class Shoot : MonoBehaviour
{
    public static Shoot share;

    public float _distanceMinX = -18f;

    public float _distanceMaxX = 18f;

    public float _distanceMinZ = 20f;

    public float _distanceMaxZ = 30f;

    public bool _isShooting;

    private void Awake()
    {
        share = this;
    }
}

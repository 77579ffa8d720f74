using UnityEngine;

/// <summary>
/// The front-camera toggle: when on, the front camera's object is shown and the back camera's
/// hidden; when off, the other way round.
/// </summary>
public class SwitchCamera : MonoBehaviour
{
    public static SwitchCamera share;

    public GameObject frontCamera;

    public GameObject backCamera;

    private void Awake()
    {
        share = this;
    }

    public void onValueChange_FrontCamera(bool isOn)
    {
        frontCamera.SetActive(isOn);
        backCamera.SetActive(!isOn);
    }
}

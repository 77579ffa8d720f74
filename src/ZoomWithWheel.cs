/*
 * Keeps the object's height equal to the shared HGA_Main.Zoom, which the scroll wheel changes and
 * clamps between ZoomMin and zoomMax.
 */
using UnityEngine;

public class ZoomWithWheel : MonoBehaviour
{
    private float scrollSpeed = 0.2f;

    private void Start()
    {
        transform.position = new Vector3(transform.position.x, HGA_Main.Zoom, transform.position.z);
    }

    private void Update()
    {
        if (Input.GetAxis("Mouse ScrollWheel") != 0)
        {
            // Scrolling forward gives a positive axis and lowers Zoom: an axis of 0.1 moves it
            // down by 0.02.
            HGA_Main.Zoom -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;

            if (HGA_Main.Zoom < HGA_Main.ZoomMin)
                HGA_Main.Zoom = HGA_Main.ZoomMin;

            if (HGA_Main.Zoom > HGA_Main.zoomMax)
                HGA_Main.Zoom = HGA_Main.zoomMax;

            transform.position = new Vector3(transform.position.x, HGA_Main.Zoom, transform.position.z);
        }
    }
}

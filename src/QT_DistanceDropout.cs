using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Each physics step, turns the Renderer off at or beyond DistanceFromCamera and turns it on when
/// closer. The object must have a Renderer.
/// </summary>
public class QT_DistanceDropout : MonoBehaviour
{

    // Public Variables
    public Camera CustomCamera; //Allows for a camera to be assigned as the viewing point for distance calculation.
    public float DistanceFromCamera = 25; //Number indicating how far away can the object get before it gets culled.

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        if (CustomCamera)
        { //If there is a defined custom camera parameter
            // Uses >=, so at exactly 25 units with the default setting the object is hidden.
            if (Vector3.Distance(CustomCamera.transform.position, transform.position) >= DistanceFromCamera) //If the distance from the GameObject to the Camera is equal or higher to the defined DistanceFromCamera
            {
                gameObject.GetComponent<Renderer>().enabled = false; //Turn off the Renderer of the GameObject
            }
            else
            {
                gameObject.GetComponent<Renderer>().enabled = true; //Turn on the Renderer of the GameObject
            }
        }
        else
        { //If the Camera.main parameter is used as a reference
            // Measures from the main camera whenever CustomCamera is unassigned.
            if (Vector3.Distance(Camera.main.transform.position, transform.position) >= DistanceFromCamera) //If the distance from the GameObject to the Camera is equal or higher to the defined DistanceFromCamera
            {
                gameObject.GetComponent<Renderer>().enabled = false; //Turn off the Renderer of the GameObject
            }
            else
            {
                gameObject.GetComponent<Renderer>().enabled = true; //Turn on the Renderer of the GameObject
            }
        }
    }
}

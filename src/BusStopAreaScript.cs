using UnityEngine;

/// <summary>
/// The area of a bus stop, on a child of its BusStopScript: the bus driving into it starts the stop.
/// </summary>
public class BusStopAreaScript : MonoBehaviour
{
    public void Activate()
    {
        gameObject.SetActive(true);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        transform.parent.GetComponent<BusStopScript>().StopDetected(this);
    }
}

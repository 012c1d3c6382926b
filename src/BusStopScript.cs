/*
 * Runs a bus stop's arrival sequence. When the detection area reports the bus, StopDetected hides
 * the player camera and canvas from the start point's StartPointScript, takes control away from
 * the bus, shows this stop's own animation camera and turns on every child Animator. Four seconds
 * later ResetAnimation gives the view and control back, and ten seconds after that
 * DestroyAnimation resets the animators and hides the animation object. EnableAnimation picks that
 * object and stores its name in animationName, which DestroyAnimation reads later.
 */
using UnityEngine;

public class BusStopScript : MonoBehaviour
{
    internal GameObject startPoint;
    public int animationNumber;
    public string animationTag;
    internal string animationName;
    internal int id;
    internal BusStopAreaScript area;
    /// <summary>
    /// When false, StopDetected returns at once and none of the sequence runs.
    /// </summary>
    internal bool enabled = true;

    private bool destroyed;

    // Start is called before the first frame update
    void Start()
    {
        // The detection area is found among the children and switched off right away.
        area = GetComponentInChildren<BusStopAreaScript>();
        area.Deactivate();
    }

    public void StopDetected(BusStopAreaScript area)
    {
        if (!enabled)
            return;
        // The start point's StartPointScript holds the player camera, canvas and bus that are
        // switched off here and switched back on in ResetAnimation.
        StartPointScript sps = startPoint.GetComponent<StartPointScript>();
        sps.camera.SetActive(false);
        sps.canvas.SetActive(false);
        sps.bus.GetComponent<RCC_CarControllerV3>().canControl = false;

        transform.Find("AnimationCamera").gameObject.SetActive(true);
        Transform[] allChildren = GetComponentsInChildren<Transform>();
        foreach(Transform child in allChildren)
        {
            Animator a = child.GetComponent<Animator>();
            if(a != null)
            {
                a.enabled = true;
            }
        }
        // Player view and bus control come back 4 seconds after detection.
        Invoke("ResetAnimation", 4.0f);

        // NextStop runs right away, while the timed animation steps go on by themselves.
        startPoint.GetComponent<StartPointScript>().NextStop(this, area);
    }

    public void ResetAnimation()
    {
        transform.Find("AnimationCamera").gameObject.SetActive(false);
        
        StartPointScript sps = startPoint.GetComponent<StartPointScript>();
        sps.camera.SetActive(true);
        sps.canvas.SetActive(true);
        sps.bus.GetComponent<RCC_CarControllerV3>().canControl = true;

        // This runs 14 seconds after detection in all.
        Invoke("DestroyAnimation", 10.0f);
    }

    public void DestroyAnimation()
    {
        Transform[] allChildren = GetComponentsInChildren<Transform>();
        foreach (Transform child in allChildren)
        {
            Animator a = child.GetComponent<Animator>();
            if (a != null)
            {
                // Rebind puts each animator back to its starting state so the next arrival plays
                // from the beginning.
                a.Rebind();
            }
        }
        transform.Find(animationName).gameObject.SetActive(false);
    }

    public void EnableAnimation()
    {
        // Random.Range with ints leaves out its upper bound, so the result runs from 1 to
        // animationNumber; for example, tag "Stop" with animationNumber 3 gives "Stop1", "Stop2"
        // or "Stop3".
        animationName = animationTag + (Random.Range(0, animationNumber) + 1);
        transform.Find(animationName).gameObject.SetActive(true);
    }
}

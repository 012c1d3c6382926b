/*
 * Plays the attached AudioSource while the pointer is held down on this element and stops it on
 * release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Korna : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private AudioSource ses;

    public void OnPointerDown(PointerEventData eventData)
    {
        ses.Play();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        ses.Stop();
    }

    public void Start()
    {
        ses = GetComponent<AudioSource>();
    }
}

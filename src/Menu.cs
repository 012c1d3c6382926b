/*
 * Exposes three Animator boolean parameters as properties, so setting one drives the menu's
 * animation transitions. Awake also zeroes the RectTransform offsets so the panel fills its
 * anchors.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    private Animator animator;

    public void Awake(){
        animator = this.GetComponent<Animator>();
        RectTransform t = this.GetComponent<RectTransform>();
        t.offsetMax = t.offsetMin = new Vector2 (0, 0);
    }
    
	public bool IsGarajOpen
    {
 
        get { return animator.GetBool ("IsGarajOpen"); }
 
        set { animator.SetBool ("IsGarajOpen", value); }
 
    }
    public bool IsMainMenuOpen
 
    {
 		
        get { return animator.GetBool ("IsMainMenuOpen"); }
 
        set { animator.SetBool ("IsMainMenuOpen", value); }
    }
 
	public bool IsLevelMenuOpen
 
    {
 		
        // The Animator parameter read and written here is named IsLevelOpen.
        get { return animator.GetBool ("IsLevelOpen"); }
 
        set { animator.SetBool ("IsLevelOpen", value); }
    }
}

// Stand-in for the Realistic Car Controller asset's car: only canControl; driving is not rebuilt.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
}

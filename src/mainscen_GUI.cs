/*
 * Declares an empty Unity component that adds no fields or per-frame behaviour.
 */
using UnityEngine;

public class mainscen_GUI : MonoBehaviour {
}

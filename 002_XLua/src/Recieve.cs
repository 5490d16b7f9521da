/*
 * Empty Unity component with no fields or methods.
 */
using UnityEngine;

public class Recieve : MonoBehaviour {

}

using UnityEngine;

/// <summary>
/// Marks the car that the player drives: the object tagged "Car" that Objectives finds.
/// </summary>
public class CarDriving : MonoBehaviour
{
}

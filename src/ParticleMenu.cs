/*
 * Declares no members, so the engine never calls anything on it.
 */
using UnityEngine;

public class ParticleMenu : MonoBehaviour
{
}

/*
 * An empty component; the driver counts its live instances and removes one for each kill command.
 */
using UnityEngine;

public class ZombiesAi : MonoBehaviour
{
}
